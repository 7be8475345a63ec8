/*
 * Status-only reply that implements IResponse directly with auto properties. It has no
 * IsSuccessful, so a success check must compare StatusCode with BaseResponse.StatusCodeSuccess.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class RegisterOnlineUserResponse : IResponse
    {

        [DataMember]
        [XmlAttribute]
        public string StatusCode { get; set; }

        [DataMember]
        [XmlAttribute]
        public string StatusMessage { get; set; }


    }
}
