/*
 * Describes one survey question: its survey and question IDs, its text, an AppliesTo string, and
 * flags for whether an answer is required and whether the answer is text. Values are kept through
 * the inherited GetValue and SetValue, keyed by property name. They are written as XML attributes
 * under root element SurveyQuestion.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot(ElementName = "SurveyQuestion")]
    public class SurveyQuestion : ObservableBusinessEntity
    {
        #region Properties
        [DataMember, XmlAttribute()]
        public int SurveyID
        {
            get { return GetValue<int>("SurveyID"); }
            set { SetValue(value, "SurveyID"); }
        }

        [DataMember, XmlAttribute()]
        public int QuestionID
        {
            get { return GetValue<int>("QuestionID"); }
            set { SetValue(value, "QuestionID"); }
        }

        [DataMember, XmlAttribute()]
        public string Question
        {
            get { return GetValue<string>("Question"); }
            set { SetValue(value, "Question"); }
        }

        /// <summary>
        /// Free text; nothing here restricts it to a fixed set of values.
        /// </summary>
        [DataMember, XmlAttribute()]
        public string AppliesTo
        {
            get { return GetValue<string>("AppliesTo"); }
            set { SetValue(value, "AppliesTo"); }
        }

        /// <summary>
        /// Only a flag carried as data; nothing in this class enforces that an answer is given.
        /// </summary>
        [DataMember, XmlAttribute()]
        public bool IsRequired
        {
            get { return GetValue<bool>("IsRequired"); }
            set { SetValue(value, "IsRequired"); }
        }

        [DataMember, XmlAttribute()]
        public bool IsTextResponse
        {
            get { return GetValue<bool>("IsTextResponse"); }
            set { SetValue(value, "IsTextResponse"); }
        }
        #endregion
    }
}
