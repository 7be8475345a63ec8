/*
 * Status-only reply with its own StatusCode and StatusMessage auto properties and no IsSuccessful
 * helper.
 */
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SetNotificationResponse : IResponse
    {
        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
