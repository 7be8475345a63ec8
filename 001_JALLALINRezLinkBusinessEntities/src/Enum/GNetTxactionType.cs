/*
 * Reservation transaction kinds with fixed numbers; Unknown, 0, is the default.
 */
namespace JALLALIN.RezLink.BusinessEntities.Enum
{
    public enum GNetTxactionType
    {
        Unknown = 0,

        CreateReservation = 1,

        ChangeReservation = 2,

        CancelReservation = 3
    }
}
