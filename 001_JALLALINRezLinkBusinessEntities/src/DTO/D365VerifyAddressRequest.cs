using JALLALIN.RezLink.BusinessEntities.Enumerations;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    /// <summary>
    /// Request object used for verifying addresses via the D365 endpoint.
    /// </summary>
    public class D365VerifyAddressRequest : IHasD365ID
    {
        /// <summary>
        /// Associate ID of the current Passenger. Use D365ID instead, if possible
        /// </summary>
        [Obsolete("Use D365ID instead, if possible")]
        [DataMember]
        public int AssociateID { get; set; }

        /// <summary>
        /// D365ID of the current Passenger. Used for address keying
        /// </summary>
        [DataMember]
        public string D365ID { get; set; }
        /// <summary>
        /// Free-text associate name sent beside D365ID and the obsolete AssociateID. Nothing in
        /// this type checks it against either key or requires it to be set, so it may arrive null
        /// or empty.
        /// </summary>
        [DataMember]
        public string LoginAssociateName { get; set; }

        /// <summary>
        /// The address that we want to verify
        /// </summary>
        [DataMember]
        public VerifiedAddress AddresstoVerify { get; set; }
    }

    /// <summary>
    /// Address verification result returned from the D365 secure pages epage (E06)
    /// </summary>
    public class D365VerifyAddressResponse : IResponse
    {

        /// <summary>
        /// Status code to indicate success, warning, failure, exception
        /// </summary>
        [DataMember]
        public string StatusCode { get; set; }
        /// <summary>
        /// Error or Status message associated with the status code
        /// </summary>
        [DataMember]
        public string StatusMessage { get; set; }
        /// <summary>
        /// Address 
        /// </summary>
        [DataMember]
        public AddressVerificationResult VerifiedAddress { get; set; }
    }
}
