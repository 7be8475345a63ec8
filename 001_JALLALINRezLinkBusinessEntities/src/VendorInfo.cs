/*
 * Holds one vendor record as a flat set of string, short and decimal properties, and turns it into
 * XML whose root element is taUpdateCreateVendorRcd. Attributes alone decide which elements
 * appear. Under XmlSerializer, every string except VENDORID is skipped when empty or null. Each
 * short or decimal paired with a ...Specified flag is skipped while that flag is false. The four
 * shorts with explicit defaults are skipped while they hold that default. The same members are
 * also marked for DataContractSerializer, which writes every DataMember, flags included.
 * ToXmlString produces the XML through a shared helper, and VendorInfoCollection groups instances
 * for contract serialization.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Serializable covers runtime binary serialization. DataContract restricts
    /// DataContractSerializer to members marked DataMember. XmlRoot names the outer element
    /// taUpdateCreateVendorRcd when a VendorInfo is serialized as the root object.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    [System.Xml.Serialization.XmlRoot("taUpdateCreateVendorRcd")]
    public class VendorInfo
    {
        /// <summary>
        /// DefaultValue("") does not assign anything, so a new VendorInfo holds null here, not "".
        /// It only tells XmlSerializer to skip the element when the value equals "". A null string
        /// is skipped too, so only non-empty text produces an ACNMVNDR element. The Unqualified
        /// form writes child elements without a namespace prefix.
        /// </summary>
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string ACNMVNDR { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string ACPURACTNUMST { get; set; }
        /// <summary>
        /// The attributes appear in a different order here than on ACNMVNDR, but the order has no
        /// effect; the same empty-or-null omission applies.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string ADDRESS1 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string ADDRESS2 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string ADDRESS3 { get; set; }
        /// <summary>
        /// XML element names are case-sensitive and taken from the property name verbatim, so this
        /// is written as CCode, not CCODE.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string CCode { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string CHEKBKID { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string CITY { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string COMMENT1 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string COMMENT2 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string COUNTRY { get; set; }
        /// <summary>
        /// The initializer 1 matches DefaultValue 1, so a freshly built VendorInfo writes no
        /// CreateAddress element. Setting it to 0 produces
        /// &lt;CreateAddress&gt;0&lt;/CreateAddress&gt;. If the initializer and the DefaultValue
        /// drift apart, new objects start emitting the element. DataContractSerializer does not run
        /// initializers when it builds an object, so input without CreateAddress comes back as 0
        /// there.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue((short)1)]
        [System.Runtime.Serialization.DataMember]
        public short CreateAddress { get; set; } = 1;
        /// <summary>
        /// No DefaultValue here, so whether the element is written depends entirely on
        /// CREDTLMTSpecified. For example, CREDTLMT = 2 with the flag false writes nothing. After
        /// setting the flag to true, &lt;CREDTLMT&gt;2&lt;/CREDTLMT&gt; is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short CREDTLMT { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still finds it by the
        /// Member+Specified naming pattern, and sets it to true when deserialized input contains a
        /// CREDTLMT element. DataMember means contract serialization carries the flag as its own
        /// member next to the value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool CREDTLMTSpecified { get; set; }
        /// <summary>
        /// Because the flag, not the value, controls output, a decimal 0 with CRLMTDLRSpecified
        /// true is written as an explicit 0 element. That is different from leaving the element
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal CRLMTDLR { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool CRLMTDLRSpecified { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string CURNCYID { get; set; }
        /// <summary>
        /// DISGRPER and DUEGRPER each have their own flag. Setting one flag leaves the other
        /// element out, whatever its value.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short DISGRPER { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool DISGRPERSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short DUEGRPER { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool DUEGRPERSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string FAXNUMBR { get; set; }
        /// <summary>
        /// FREEONBOARD and HOLD follow the same value-plus-flag pairing. Both read 0 until
        /// assigned, and neither appears in the XML until its flag is set.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short FREEONBOARD { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool FREEONBOARDSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short HOLD { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool HOLDSpecified { get; set; }
        /// <summary>
        /// KGLDSTHS, KPCALHST, KPERHIST and KPTRXHST are four independent value/flag pairs. Any
        /// subset of them can be written by setting only the matching flags.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short KGLDSTHS { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool KGLDSTHSSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short KPCALHST { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool KPCALHSTSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short KPERHIST { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool KPERHISTSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short KPTRXHST { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool KPTRXHSTSpecified { get; set; }
        /// <summary>
        /// XmlSerializer writes decimals with invariant-culture formatting, so the separator is a
        /// period whatever the machine's culture. MAXINDLR still appears only when
        /// MAXINDLRSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal MAXINDLR { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MAXINDLRSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal MINORDER { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MINORDERSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal MINPYDLR { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MINPYDLRSpecified { get; set; }
        /// <summary>
        /// MINPYPCT is a decimal and MINPYTYP below is a short. Each is written only when its own
        /// flag is set, so sending one does not bring the other along.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal MINPYPCT { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MINPYPCTSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short MINPYTYP { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MINPYTYPSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short MXIAFVND { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MXIAFVNDSpecified { get; set; }
        /// <summary>
        /// MXWOFAMT sits beside MXIAFVND but has a separate flag. A non-zero amount with
        /// MXWOFAMTSpecified false is dropped silently from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal MXWOFAMT { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool MXWOFAMTSpecified { get; set; }
        /// <summary>
        /// String values are written as element text, with characters such as &amp; and &lt;
        /// escaped by XmlSerializer. As with the other DefaultValue("") strings, empty text writes
        /// no NOTETEXT element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string NOTETEXT { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PHNUMBR1 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PHNUMBR2 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PHNUMBR3 { get; set; }
        /// <summary>
        /// The ...ACTNUMST strings from here through PURPVACTNUMST all use the DefaultValue("")
        /// rule. Any of them left null or empty is absent from the XML instead of being sent as an
        /// empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PMAPACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMCSHACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMDAVACTNUMST { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PMDTKACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMFINACTNUMST { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PMFRTACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMMSCHACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMPRCHACTNUMST { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PMTAXACTNUMST { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PMTDSCACTNUMST { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PMWRTACTNUMST { get; set; }
        /// <summary>
        /// Underscores in the property name carry over unchanged into the element name
        /// Post_Results_To.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short Post_Results_To { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool Post_Results_ToSpecified { get; set; }
        /// <summary>
        /// PTCSHACF is written only when PTCSHACFSpecified is true. The value and the flag must
        /// both be set for a non-default value to reach the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short PTCSHACF { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool PTCSHACFSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PURPVACTNUMST { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string PYMNTPRI { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string PYMTRMID { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string RATETPID { get; set; }
        /// <summary>
        /// The type-plus-string form of DefaultValue converts "0" to a short 0. The property has no
        /// initializer and starts at 0, so RequesterTrx is omitted until it is given a non-zero
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue(typeof(short), "0")]
        [System.Runtime.Serialization.DataMember]
        public short RequesterTrx { get; set; }
        /// <summary>
        /// Revalue_Vendor has an underscore in its element name, like Post_Results_To, and is gated
        /// by Revalue_VendorSpecified in the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short Revalue_Vendor { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool Revalue_VendorSpecified { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string SHIPMTHD { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string STATE { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string TAXSCHID { get; set; }
        /// <summary>
        /// TEN99TYPE is gated by TEN99TYPESpecified. With the flag false, even an explicit
        /// assignment is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short TEN99TYPE { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool TEN99TYPESpecified { get; set; }
        /// <summary>
        /// TRDDISCT is a decimal under the same flag rule as MAXINDLR, written in invariant format
        /// once TRDDISCTSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public decimal TRDDISCT { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool TRDDISCTSpecified { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string TXIDNMBR { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string TXRGNNUM { get; set; }
        /// <summary>
        /// Like CreateAddress, this starts at 1 and is omitted while it stays 1. Only a different
        /// value, such as 0, yields an UpdateIfExists element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue((short)1)]
        [System.Runtime.Serialization.DataMember]
        public short UpdateIfExists { get; set; } = 1;
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string UPSZONE { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string USERDEF1 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string USERDEF2 { get; set; }
        /// <summary>
        /// USERLANG is emitted only when USERLANGSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short USERLANG { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool USERLANGSpecified { get; set; }
        /// <summary>
        /// This is omitted while 0, which is also its starting value, so only a non-zero assignment
        /// such as 1 makes UseVendorClass appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue((short)0)]
        [System.Runtime.Serialization.DataMember]
        public short UseVendorClass { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string USRDEFND1 { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string USRDEFND2 { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string USRDEFND3 { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string USRDEFND4 { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string USRDEFND5 { get; set; }
        /// <summary>
        /// The VADCD... and VADDCDPR strings are skipped when empty, so a blank value here never
        /// produces a bare element.
        /// </summary>
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VADCDPAD { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VADCDSFR { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VADCDTRO { get; set; }
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string VADDCDPR { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VENDNAME { get; set; }
        /// <summary>
        /// VENDORID is the only string without DefaultValue(""). Null still omits it, but an empty
        /// string is written as an empty VENDORID element instead of being skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VENDORID { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VENDSHNM { get; set; }
        /// <summary>
        /// VENDSTTS is written only while VENDSTTSSpecified is true. When XML containing a VENDSTTS
        /// element is deserialized, the flag comes back set.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short VENDSTTS { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool VENDSTTSSpecified { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VNDCHKNM { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VNDCLSID { get; set; }
        [DefaultValue("")]
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public string VNDCNTCT { get; set; }
        /// <summary>
        /// WRITEOFF has no default of its own. Output depends only on WRITEOFFSpecified, so 0 with
        /// the flag set is sent as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Runtime.Serialization.DataMember]
        public short WRITEOFF { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMember]
        public bool WRITEOFFSpecified { get; set; }
        /// <summary>
        /// ZIPCODE is the last string under the DefaultValue("") rule, so empty or null leaves it
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [System.Runtime.Serialization.DataMember]
        public string ZIPCODE { get; set; }

        #region GetSerializedXMLString
        /// <summary>
        /// Use this member function to generate XML to be passed along to Dynamics GP directly.
        /// </summary>
        /// <returns>This object serialized to an XML string.</returns>
        public string ToXmlString()
        {
            // Passes this instance to the shared serialization helper and returns the ToString of
            // whatever the helper returns. Under XmlSerializer rules, unspecified pairs, empty
            // strings and shorts at their defaults do not appear in that text.
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
        #endregion
    }

    /// <summary>
    /// CollectionDataContract makes DataContractSerializer treat this as a plain list of VendorInfo
    /// items. The class adds no members and has no ToXmlString of its own.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract]
    public class VendorInfoCollection : Collection<VendorInfo>
    {
    }
}
