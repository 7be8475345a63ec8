/*
 * Holds one answer to a survey question, with its question ID and text, a boolean response,
 * comments and an active flag, plus a list type for a set of such answers. The answer class is
 * named SurveyQuestionsResponse to match its XML root. The list's root is
 * SurveyQuestionResponseCollection. Both types offer ToXmlString, which serializes the instance
 * and returns the text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot("SurveyQuestionsResponse")]
    public class SurveyQuestionsResponse : ObservableBusinessEntity
    {
        #region Properties
        [DataMember, XmlAttribute()]
        public int QuestionID
        {
            get { return GetValue<int>("QuestionID"); }
            set { SetValue(value, "QuestionID"); }
        }
        [DataMember, XmlAttribute()]
        public string QuestionText
        {
            get { return GetValue<string>("QuestionText"); }
            set { SetValue(value, "QuestionText"); }
        }
        /// <summary>
        /// A bool, so the answer itself is only true or false; any written remarks go in Comments.
        /// </summary>
        [DataMember, XmlAttribute()]
        public bool Response
        {
            get { return GetValue<bool>("Response"); }
            set { SetValue(value, "Response"); }
        }
        [DataMember, XmlAttribute()]
        public string Comments
        {
            get { return GetValue<string>("Comments"); }
            set { SetValue(value, "Comments"); }
        }
        [DataMember, XmlAttribute()]
        public bool ActiveFlag
        {
            get { return GetValue<bool>("ActiveFlag"); }
            set { SetValue(value, "ActiveFlag"); }
        }
        #endregion

        /// <summary>
        /// Serializes this single answer on its own, with SurveyQuestionsResponse as the root
        /// element.
        /// </summary>
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }


    [Serializable, CollectionDataContract()]
    [XmlRoot(ElementName="SurveyQuestionResponseCollection")]
    public class SurveyQuestionResponseCollection : System.Collections.ObjectModel.Collection<SurveyQuestionsResponse>
    {
        /// <summary>
        /// Serializes every answer in the list under one SurveyQuestionResponseCollection root.
        /// </summary>
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
