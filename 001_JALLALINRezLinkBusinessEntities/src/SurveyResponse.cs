/*
 * Carries one completed survey for a reservation. It holds survey and reservation identifiers,
 * company, market and contact details, associate identifiers, action type, source system, pick-up
 * time and the list of question answers. Values live behind the inherited GetValue and SetValue,
 * keyed by property name. Scalars serialize as XML attributes, while the answers are written
 * inline as repeated elements. The class also declares IHasResID.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot("SurveyResponse")]
    public class SurveyResponse : ObservableBusinessEntity, IHasResID
    {
        #region Properties
        [DataMember, XmlAttribute()]
        public int SurveyID
        {
            get { return GetValue<int>("SurveyID"); }
            set { SetValue(value, "SurveyID"); }
        }

        [DataMember, XmlAttribute()]
        public int ReservationID
        {
            get { return GetValue<int>("ReservationID"); }
            set { SetValue(value, "ReservationID"); }
        }

        /// <summary>
        /// Secure IDs are kept as strings next to the numeric IDs; nothing here keeps the two in
        /// step, and the same holds for the associate and contact pairs.
        /// </summary>
        [DataMember, XmlAttribute()]
        public string ReservationSecureID
        {
            get { return GetValue<string>("ReservationSecureID"); }
            set { SetValue(value, "ReservationSecureID"); }
        }

        [DataMember, XmlAttribute()]
        public string ReservationNumber
        {
            get { return GetValue<string>("ReservationNumber"); }
            set { SetValue(value, "ReservationNumber"); }
        }

        [DataMember, XmlAttribute()]
        public string CompanyName
        {
            get { return GetValue<string>("CompanyName"); }
            set { SetValue(value, "CompanyName"); }
        }

        [DataMember, XmlAttribute()]
        public string Market
        {
            get { return GetValue<string>("Market"); }
            set { SetValue(value, "Market"); }
        }

        [DataMember, XmlAttribute()]
        public string ContactName
        {
            get { return GetValue<string>("ContactName"); }
            set { SetValue(value, "ContactName"); }
        }

        [DataMember, XmlAttribute()]
        public int AssociateID
        {
            get { return GetValue<int>("AssociateID"); }
            set { SetValue(value, "AssociateID"); }
        }

        [DataMember, XmlAttribute()]
        public string AssociateSecureID
        {
            get { return GetValue<string>("AssociateSecureID"); }
            set { SetValue(value, "AssociateSecureID"); }
        }

        [DataMember, XmlAttribute()]
        public int ContactID
        {
            get { return GetValue<int>("ContactID"); }
            set { SetValue(value, "ContactID"); }
        }

        [DataMember, XmlAttribute()]
        public string ContactSecureID
        {
            get { return GetValue<string>("ContactSecureID"); }
            set { SetValue(value, "ContactSecureID"); }
        }

        [DataMember, XmlAttribute()]
        public string ActionType
        {
            get { return GetValue<string>("ActionType"); }
            set { SetValue(value, "ActionType"); }
        }

        [DataMember, XmlAttribute()]
        public string SourceSystem
        {
            get { return GetValue<string>("SourceSystem"); }
            set { SetValue(value, "SourceSystem"); }
        }

        /// <summary>
        /// Written as an XML attribute in xs:dateTime form.
        /// </summary>
        [DataMember, XmlAttribute()]
        public DateTime PickUpDateTime
        {
            get { return GetValue<DateTime>("PickUpDateTime"); }
            set { SetValue(value, "PickUpDateTime"); }
        }

        /// <summary>
        /// XmlElement on a collection drops the wrapper: each answer becomes an element named after
        /// this property, placed directly inside SurveyResponse.
        /// </summary>
        [DataMember, XmlElement()]
        public SurveyQuestionResponseCollection SurveyQuestionsResponse
        {
            // The key and the property name are both SurveyQuestionsResponse, which is also the
            // element name each answer gets in XML.
            get { return GetValue<SurveyQuestionResponseCollection>("SurveyQuestionsResponse"); }
            set { SetValue(value, "SurveyQuestionsResponse"); }
        }
        #endregion

        /// <summary>
        /// Serializes this response under root element SurveyResponse, including the inline
        /// answers.
        /// </summary>
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
