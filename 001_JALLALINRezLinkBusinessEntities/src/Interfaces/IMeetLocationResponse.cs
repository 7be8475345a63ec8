/*
 * Returns one default AutoMeetLocation plus a filtered AutoMeetLocationCollection.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IMeetLocationResponse
    {
        AutoMeetLocation DefaultMeetLocation { get; set; }

        AutoMeetLocationCollection FilteredMeetLocations { get; set; }
    }
}
