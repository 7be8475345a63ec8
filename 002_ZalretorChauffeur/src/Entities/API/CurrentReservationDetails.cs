/*
 * Defines two plain data carriers for a current reservation. One is the detail record, with its
 * driver, greeter, vehicle and stop fields and the lists of drivers and vendor vehicles to choose
 * from. The other is the vehicle entry that VendorVehicleCollection holds. Neither has logic
 * beyond one derived name.
 */
using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// The details of a current reservation (the summary is CurrentReservationSummary).
    /// </summary>
    public class CurrentReservationDetails
    {
        public string ReservationID { get; set; }
        public bool IsGreeterFlag { get; set; }
        public string EventSecureID { get; set; }
        public string PassengerSecureID { get; set; }
        public string PassengerCellPhone { get; set; }
        public string DriverName { get; set; }
        public string DriverPhone { get; set; }
        public string GreeterName { get; set; }
        public string GreeterPhone { get; set; }
        public string VendorQCI { get; set; }
        public string VendorType { get; set; }
        public string Market { get; set; }
        public string MeetLocation { get; set; }
        public string NameBoardName { get; set; }
        public string Price { get; set; }
        // minutes, as a string; "0" when none
        public string AuthorizedWaitTime { get; set; }
        public string DriverInstructions { get; set; }
        /// <summary>
        /// The vehicle on the reservation is held as separate strings beside
        /// VendorVehicleCollection; nothing here keeps them in step with that list.
        /// </summary>
        public string VendorVehicleSecureID { get; set; }
        public string VehicleLicensePlate { get; set; }
        public string VehicleMakeModel { get; set; }
        public bool IsCarNotUsed { get; set; }
        public bool IsGiveBack { get; set; }
        public bool IsPOBEstimatedArrival { get; set; }
        public bool ShowPassengerEnroute { get; set; }
        /// <summary>
        /// The three lists default to null and are not created here, so a record without them
        /// leaves them null.
        /// </summary>
        public List<LocalStop> Stops { get; set; }
        public List<Drivers> DriverCollection { get; set; }
        public List<ReservationVendorVehicle> VendorVehicleCollection { get; set; }
    }

    /// <summary>
    /// A vehicle of the vendor that may be put on a current reservation.
    /// </summary>
    public class ReservationVendorVehicle
    {
        public string VendorVehicleID { get; set; }
        public string VendorVehicleSecureID { get; set; }
        public string PlateNumber { get; set; }
        public string VehicleModelMake { get; set; }

        /// <summary>
        /// A read-only alias of VehicleModelMake, so a list that shows ItemName shows the make and
        /// model and follows any change to it.
        /// </summary>
        public string ItemName => VehicleModelMake;
    }
}
