using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// Service request
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class ServiceRequest
    {

        private RouteDetails transferRouteDetailsField;
        private VehicleTypes[] vehicleTypeField;
        private System.DateTime startDateTimeField;
        private System.DateTime endDateTimeField;
        private MessageTypes messageTypeField;
        private Address[] pickupDropoffInfoField;
        private int limoAsDirectedDurationField;
        private string requestIDField;
        private int purposeOfRideIdField;
        private int fulFillmentProviderIdField;

        public RouteDetails TransferRouteDetails
        {
            get
            {
                return this.transferRouteDetailsField;
            }
            set
            {
                this.transferRouteDetailsField = value;
            }
        }

        public VehicleTypes[] VehicleType
        {
            get
            {
                return this.vehicleTypeField;
            }
            set
            {
                this.vehicleTypeField = value;
            }
        }

        public System.DateTime StartDateTime
        {
            get
            {
                return this.startDateTimeField;
            }
            set
            {
                this.startDateTimeField = value;
            }
        }

        public System.DateTime EndDateTime
        {
            get
            {
                return this.endDateTimeField;
            }
            set
            {
                this.endDateTimeField = value;
            }
        }

        public MessageTypes MessageType
        {
            get
            {
                return this.messageTypeField;
            }
            set
            {
                this.messageTypeField = value;
            }
        }

        public Address[] PickupDropoffInfo
        {
            get
            {
                return this.pickupDropoffInfoField;
            }
            set
            {
                this.pickupDropoffInfoField = value;
            }
        }

        public int LimoAsDirectedDuration
        {
            get
            {
                return this.limoAsDirectedDurationField;
            }
            set
            {
                this.limoAsDirectedDurationField = value;
            }
        }

        public string RequestID
        {
            get
            {
                return this.requestIDField;
            }
            set
            {
                this.requestIDField = value;
            }
        }

        public int PurposeOfRideId
        {
            get
            {
                return this.purposeOfRideIdField;
            }
            set
            {
                this.purposeOfRideIdField = value;
            }
        }

        public int FulFillmentProviderId
        {
            get
            {
                return this.fulFillmentProviderIdField;
            }
            set
            {
                this.fulFillmentProviderIdField = value;
            }
        }
    }    
}
