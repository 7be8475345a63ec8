/*
 * Holds the details of up to two credit cards, each with an ID, number, holder name, expiry month
 * and year, and amount. Every property is marked both as an XML attribute under a
 * CreditCardDetails root and as a data member, so the object can go through XmlSerializer or a
 * data contract serializer. The properties are plain auto-properties with no change notification.
 */
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "CreditCardDetails")]
    [DataContract]
    public class CreditCardDetails
    {
        [XmlAttribute]
        [DataMember]
        public int CreditCard1ID { get; set; }
        [XmlAttribute]
        [DataMember]
        public string CreditCard1No { get; set; }
        [XmlAttribute]
        [DataMember]
        public string CreditCard1_CardHolderName { get; set; }
        [XmlAttribute]
        [DataMember]
        public int CreditCard1_ExprMonth { get; set; }
        [XmlAttribute]
        [DataMember]
        public int CreditCard1_ExprYear { get; set; }
        [XmlAttribute]
        [DataMember]
        public decimal CreditCard1Amount { get; set; }

        /// <summary>
        /// The second card's fields repeat the first card's layout. Attribute names come straight
        /// from the property names, so this card's number is serialized as
        /// CreditCard2_CreditCard2No.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int CreditCard2ID { get; set; }
        [XmlAttribute]
        [DataMember]
        public string CreditCard2_CreditCard2No { get; set; }
        [XmlAttribute]
        [DataMember]
        public string CreditCard2_CardHolderName { get; set; }
        [XmlAttribute]
        [DataMember]
        public int CreditCard2_ExprMonth { get; set; }
        [XmlAttribute]
        [DataMember]
        public int CreditCard2_ExprYear { get; set; }
        [XmlAttribute]
        [DataMember]
        public decimal CreditCard2Amount { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and declaring it keeps one even
        /// if other constructors are added.
        /// </summary>
        public CreditCardDetails() { }
    }
}
