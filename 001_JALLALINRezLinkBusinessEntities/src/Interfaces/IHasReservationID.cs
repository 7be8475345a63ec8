/*
 * Reservation ID and secure ID held as strings; using ReservationID through this interface raises
 * an obsolete warning.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasReservationID
    {
        [Obsolete("Use ReservationSecureID, instead if possible")]
        string ReservationID { get; set; }

        string ReservationSecureID { get; set; }
    }
}
