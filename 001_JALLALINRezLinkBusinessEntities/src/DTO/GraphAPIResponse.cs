/*
 * Reply to a Graph API request that holds a status code and message as strings, plus the Id and
 * Password values returned with it.
 */
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class GraphAPIResponse : IResponse
    {
        [DataMember]
        public string StatusCode { get; set; }
        [DataMember]
        public string StatusMessage { get; set; }
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Password { get; set; }
    }
}
