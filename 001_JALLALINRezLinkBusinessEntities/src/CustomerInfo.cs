/*
 * Holds one customer record as a flat set of public properties that is read and written as XML
 * under the root element taUpdateCreateCustomerRcd and is also exposed as a data contract. Every
 * property carries XmlElement with an unqualified form, so each becomes a child element named
 * after the property with no namespace prefix, and DataMember, so DataContractSerializer includes
 * it as well. The DefaultValue attributes decide which values XmlSerializer leaves out: a string
 * equal to "" or a short equal to the stated number is not written, while properties without
 * DefaultValue are written whenever they are non-null. Only CreateAddress and UpdateIfExists start
 * out non-zero, and ToXmlString hands the finished object to a shared serialization helper.
 */
using JALLALIN.RezLink;
using JALLALIN.RezLink.Serialization;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities {
    /// <summary>
    /// Serializable lets runtime serialization capture the auto-property backing fields.
    /// DataContract switches DataContractSerializer to opt-in mode, so only members marked
    /// DataMember travel. XmlRoot fixes the outer element name apart from the class name, so
    /// renaming the class leaves the XML unchanged.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    [XmlRootAttribute("taUpdateCreateCustomerRcd")]
    public class CustomerInfo : BaseBusinessEntity {

        /// <summary>
        /// DefaultValue("") does not set the property, which stays null until assigned;
        /// XmlSerializer uses it only to skip the element when the value equals "", and a null
        /// string is skipped anyway. So ADDRESS1 = "" and ADDRESS1 = null both yield no ADDRESS1
        /// element, and reading that XML back gives null rather than "". The same holds for every
        /// string below marked this way.
        /// </summary>
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string ADDRESS1 { get; set; }
        /// <summary>
        /// The explicit ElementName equals the property name, so the output matches properties that
        /// omit it; if the property were renamed, the XML element would keep this name while the
        /// data contract member would take the new one.
        /// </summary>
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ADDRESS2")]
        [DataMember]
        public string ADDRESS2 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ADDRESS3")]
        [DataMember]
        public string ADDRESS3 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "ADRSCODE")]
        [DataMember]
        public string ADRSCODE { get; set; }
        /// <summary>
        /// A short with no DefaultValue is written by XmlSerializer on every call, even at 0, so
        /// BALNCTYP = 0 still produces an element holding 0; if the element is missing on read, the
        /// property stays 0.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "BALNCTYP")]
        [DataMember]
        public short BALNCTYP { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string BANKNAME { get; set; }

        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string BccEmail_Recipient { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string BNKBRNCH { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CcEmail_Recipient { get; set; }

        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CCode { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CCRDXPDT { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CHEKBKID { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CITY { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CNTCPRSN { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string COMMENT1 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string COMMENT2 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string COUNTRY { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CRCARDID { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CRCRDNUM { get; set; }

        /// <summary>
        /// CreateAddress starts at 1 and its DefaultValue is also 1, so XmlSerializer writes the
        /// element only when the value differs, e.g. 0; when the element is absent on read, the
        /// initializer keeps 1, so a write-then-read round trip gives the same value. Changing the
        /// initializer or the attribute alone breaks that: with DefaultValue 1 but no initializer,
        /// a value of 1 would be omitted and read back as 0. DataContractSerializer runs no
        /// initializers on read, but DataMember keeps EmitDefaultValue true, so its output always
        /// carries the value.
        /// </summary>
        [DefaultValue(typeof(short), "1")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short CreateAddress { get; set; } = 1;


        /// <summary>
        /// Decimals here have no DefaultValue, so XmlSerializer writes them on every call, 0
        /// included: CRLMTAMT = 0 produces an element holding 0.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal CRLMTAMT { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal CRLMTPAM { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short CRLMTPER { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string CURNCYID { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string CUSTCLAS { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal CUSTDISC { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CUSTNAME { get; set; }
        /// <summary>
        /// Unlike most strings here, CUSTNMBR has no DefaultValue(""), so an empty string is
        /// written as an empty element rather than dropped. Only null leaves it out.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string CUSTNMBR { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short CUSTPRIORITY { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short DEFCACTY { get; set; }

        /// <summary>
        /// DataContractSerializer orders members that have no Order by name, so where CRLMTTYP is
        /// declared has no effect on its output.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short CRLMTTYP { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short DISGRPER { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short DUEGRPER { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string FAX { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal FINCHDLR { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short FNCHATYP { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal FNCHPCNT { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string GPSFOINTEGRATIONID { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short HOLD { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short INACTIVE { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short INCLUDEINDP { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INTEGRATIONID { get; set; }
        /// <summary>
        /// DefaultValue 0 matches the short's own default, so INTEGRATIONSOURCE is omitted while it
        /// is 0 and reads back as 0 when absent. By contrast, shorts such as HOLD have no
        /// DefaultValue and are written even at 0.
        /// </summary>
        [DefaultValue(typeof(short), "0")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short INTEGRATIONSOURCE { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short KPCALHST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short KPDSTHST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short KPERHIST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short KPTRXHST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal MINPYDLR { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal MINPYPCT { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short MINPYTYP { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short MXWOFTYP { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public decimal MXWROFAM { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string NOTETEXT { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short ORDERFULFILLDEFAULT { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PHNUMBR1 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PHNUMBR2 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PHNUMBR3 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short Post_Results_To { get; set; }

        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PRBTADCD { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PRCLEVEL { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PRSTADCD { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string PYMTRMID { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RATETPID { get; set; }
        /// <summary>
        /// Same rule as INTEGRATIONSOURCE: the element appears only when RequesterTrx is non-zero,
        /// and an absent element reads back as 0.
        /// </summary>
        [DefaultValue(typeof(short), "0")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short RequesterTrx { get; set; }
        
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short Revalue_Customer { get; set; }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string RMARACTNUMST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string RMAVACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMCOSACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMCSHACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMFCGACTNUMST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string RMIVACTNUMST { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string RMOvrpymtWrtoffACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMSLSACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMSORACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMTAKACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string RMWRACTNUMST { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string SALSTERR { get; set; }
        /// <summary>
        /// Like every short here that lacks DefaultValue, Send_Email_Statements is written even at
        /// 0, so the XML always holds an explicit value for it.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short Send_Email_Statements { get; set; }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short SHIPCOMPLETE { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string SHIPMTHD { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string SHRTNAME { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string SLPRSNID { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string STADDRCD { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string STATE { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short STMTCYCL { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string STMTNAME { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string TAXEXMT1 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string TAXEXMT2 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string TAXSCHID { get; set; }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string ToEmail_Recipient { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string TXRGNNUM { get; set; }

        /// <summary>
        /// Paired like CreateAddress, with both the initializer and DefaultValue at 1.
        /// UpdateIfExists = 0 writes an element holding 0, while 1 writes nothing, and the
        /// initializer restores 1 on read. The attribute and the initializer must change together.
        /// </summary>
        [DefaultValue(typeof(short), "1")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short UpdateIfExists { get; set; } = 1;


        
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string UPSZONE { get; set; }

        /// <summary>
        /// DefaultValue 0 with no initializer, so UseCustomerClass is written only when set to a
        /// non-zero value such as 1, and a missing element reads back as 0.
        /// </summary>
        [DefaultValue(typeof(short), "0")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short UseCustomerClass { get; set; }


        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string USERDEF1 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string  USERDEF2 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public short USERLANG { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string USRDEFND1 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND2 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND3 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND4 { get; set; }
        [DefaultValue("")]
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMember]
        public string USRDEFND5 { get; set; }
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string ZIPCODE { get; set; }

        /// <summary>
        /// Passes the entity, as it currently stands, to the shared XmlSerializerDeserializer
        /// helper and returns that result converted with ToString. This method checks no property
        /// first, so null strings and zero numbers go out exactly as set, subject to the omission
        /// rules above.
        /// </summary>
        public string ToXmlString() {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();    
        }
    }

}
