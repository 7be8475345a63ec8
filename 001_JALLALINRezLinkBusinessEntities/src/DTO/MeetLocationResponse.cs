/*
 * Response adding a default meet location and a filtered meet-location collection, as plain auto
 * properties outside the inherited keyed store.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class MeetLocationResponse : BaseResponse, IMeetLocationResponse
    {
    	[DataMember]
        public AutoMeetLocation DefaultMeetLocation { get; set; }

        [DataMember]
        public AutoMeetLocationCollection FilteredMeetLocations { get; set; }
    }
}
