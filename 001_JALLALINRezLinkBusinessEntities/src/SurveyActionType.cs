/*
 * Pairs a SurveyID with an action type string, stored through the inherited GetValue and SetValue
 * under keys equal to the property names, and serialized as XML attributes under root element
 * SurveyActionType.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot(ElementName = "SurveyActionType")]
    public class SurveyActionType : ObservableBusinessEntity
    {
        #region Properties
        [DataMember, XmlAttribute()]
        public int SurveyID
        {
            get { return GetValue<int>("SurveyID"); }
            set { SetValue(value, "SurveyID"); }
        }

        [DataMember, XmlAttribute()]
        public string ActionType
        {
            get { return GetValue<string>("ActionType"); }
            set { SetValue(value, "ActionType"); }
        }
        #endregion
    }
}
