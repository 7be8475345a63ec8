/*
 * Exposes a reservation's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasResID
    {
        int ReservationID { get; set; }

        string ReservationSecureID { get; set; }
    }
}
