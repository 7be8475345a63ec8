/*
 * Response that adds one DefaultMeetLocation and a list of AutoMeetLocation entries to the members
 * BaseResponse supplies; both stay null until assigned.
 */
using JALLALIN.RezLink.BusinessEntities.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class AutoMeetLocationResponse : BaseResponse, IResponse
    {
        [DataMember]
        public AutoMeetLocation DefaultMeetLocation { set; get; }

        [DataMember]
        public List<AutoMeetLocation> AutoMeetLocationCollection { set; get; }
    }

}
