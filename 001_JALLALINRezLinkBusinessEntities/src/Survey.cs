/*
 * Describes a survey by ID, type, title and description, along with its action types and
 * questions. Unlike the field-backed entities, every property reads and writes through the
 * inherited GetValue<T> and SetValue, using a string key that currently equals the property name.
 * The keys are literals, so renaming a property does not rename its key.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot(ElementName = "Survey")]
    public class Survey : ObservableBusinessEntity
    {
        #region Properties
        [DataMember, XmlAttribute()]
        public int SurveyID
        {
            get { return GetValue<int>("SurveyID"); }
            set { SetValue(value, "SurveyID"); }
        }

        [DataMember, XmlAttribute()]
        public string SurveyType
        {
            get { return GetValue<string>("SurveyType"); }
            set { SetValue(value, "SurveyType"); }
        }

        [DataMember, XmlAttribute()]
        public string SurveyTitle
        {
            get { return GetValue<string>("SurveyTitle"); }
            set { SetValue(value, "SurveyTitle"); }
        }

        [DataMember, XmlAttribute()]
        public string SurveyDescription
        {
            get { return GetValue<string>("SurveyDescription"); }
            set { SetValue(value, "SurveyDescription"); }
        }

        /// <summary>
        /// XmlArrayItem keeps a wrapper element named after this property, with one child element
        /// per SurveyActionType.
        /// </summary>
        [DataMember, XmlArrayItem()]
        public SurveyActionTypeCollection SurveyActionTypeCollection
        {
            get { return GetValue<SurveyActionTypeCollection>("SurveyActionTypeCollection"); }
            set { SetValue(value, "SurveyActionTypeCollection"); }
        }

        /// <summary>
        /// Questions nest the same way; each SurveyQuestion carries its own SurveyID, and nothing
        /// here checks that it matches this survey's ID.
        /// </summary>
        [DataMember, XmlArrayItem()]
        public SurveyQuestionCollection SurveyQuestionCollection
        {
            get { return GetValue<SurveyQuestionCollection>("SurveyQuestionCollection"); }
            set { SetValue(value, "SurveyQuestionCollection"); }
        }
        #endregion
    }
}
