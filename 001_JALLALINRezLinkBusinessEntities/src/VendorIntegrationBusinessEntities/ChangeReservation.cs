namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{
    /// <summary>
    /// This class is used to binding with ASC ChangeReservationAPI.
    /// </summary>
    public class ChangeReservation
    {
        /// <summary>
        /// The only bound member; if nothing sets it, it stays 0.
        /// </summary>
        public int ResID { get; set; }
    }
}
