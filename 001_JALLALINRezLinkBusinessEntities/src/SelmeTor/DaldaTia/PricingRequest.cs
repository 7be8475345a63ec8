using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// Soap price request
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class PricingRequest
    {
        private System.Guid sourceGUIDField;
        private string corporateCodeField;
        private ServiceProfileInfo profileInformationField;
        private ServiceRequest[] serviceField;
        private long soapRequestIDField;
        private System.DateTime soapRequestDateTimeField;
        public System.Guid SourceGUID
        {
            get
            {
                return this.sourceGUIDField;
            }
            set
            {
                this.sourceGUIDField = value;
            }
        }

        public string CorporateCode
        {
            get
            {
                return this.corporateCodeField;
            }
            set
            {
                this.corporateCodeField = value;
            }
        }

        public ServiceProfileInfo ProfileInformation
        {
            get
            {
                return this.profileInformationField;
            }
            set
            {
                this.profileInformationField = value;
            }
        }


        public ServiceRequest[] Service
        {
            get
            {
                return this.serviceField;
            }
            set
            {
                this.serviceField = value;
            }
        }

        public long SoapRequestID
        {
            get
            {
                return this.soapRequestIDField;
            }
            set
            {
                this.soapRequestIDField = value;
            }
        }

        public System.DateTime SoapRequestDateTime
        {
            get
            {
                return this.soapRequestDateTimeField;
            }
            set
            {
                this.soapRequestDateTimeField = value;
            }
        }
    }    
}
