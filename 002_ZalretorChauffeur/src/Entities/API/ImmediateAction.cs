/*
 * Defines data carriers for immediate actions: the action as listed, the details record fetched
 * for one, and the small classes the details hold. Those classes cover drivers, greeters, vehicle
 * devices, vendor vehicles, stops, vendor data and the flags for a revised reservation. Only
 * property storage is here; no member validates or computes anything.
 */
using System;
using System.Collections.Generic;
using Zalretor.Chauffeur.Constants;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// A reservation change the vendor must act on (assign a driver, confirm, ...).
    /// </summary>
    public class ImmediateAction
    {
        /// <summary>
        /// Action holds the kind as an enum and ActionType a separate string; nothing here keeps
        /// the two in agreement.
        /// </summary>
        public ImmediateActionType Action { get; set; }
        public string ActionType { get; set; }
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public DateTime PickupDateTime { get; set; }
        public string PassengerName { get; set; }
        public string PriceLevelID { get; set; }
        public bool IsGreeterFlag { get; set; }
        public string AscAssociateID { get; set; }
        public string AssociateName { get; set; }
        public string ConfirmedBy { get; set; }
        public string VendorReference { get; set; }
        public string VendorVehicleSecureID { get; set; }
        public string VehicleLicensePlate { get; set; }
        public string VehicleModelMake { get; set; }
        public string VehicleDeviceID { get; set; }
        /// <summary>
        /// The three Highlight flags default to false, so an action that sets none marks nothing as
        /// changed; the details record carries its own, fuller set in
        /// RevisionReservationHighlightDetails.
        /// </summary>
        public bool HighlightPassengerName { get; set; }
        public bool HighlightPickupDateTime { get; set; }
        public bool HighlightTripType { get; set; }
    }

    /// <summary>
    /// The details of an immediate action's reservation, with the drivers, greeters and vehicles to choose from.
    /// </summary>
    public class ImmediateActionDetails
    {
        public string ReservationSecureID { get; set; }
        public string ReferenceNumber { get; set; }
        public string CompanyName { get; set; }
        public string Market { get; set; }
        public string Price { get; set; }
        public string ConfirmedBy { get; set; }
        public string DriverInstructions { get; set; }
        public string VendorReference { get; set; }
        /// <summary>
        /// Each current assignment is held twice, as an id and a display string (AscDriverID and
        /// Driver, AscGreeterContactID and Greeter), beside the collections a new choice is picked
        /// from.
        /// </summary>
        public string AscDriverID { get; set; }
        public string Driver { get; set; }
        public string AscGreeterContactID { get; set; }
        public string Greeter { get; set; }
        public string GreeterName { get; set; }
        public string VehicleDeviceID { get; set; }
        public string VendorVehicleID { get; set; }
        public string VendorVehicleSecureID { get; set; }
        public string VehicleLicensePlate { get; set; }
        public string VehicleModelMake { get; set; }
        // the vendor must give a vehicle
        public bool VehicleFlag { get; set; }
        /// <summary>
        /// Every collection and nested object defaults to null and is not created here, so a reply
        /// that lacks one leaves it null.
        /// </summary>
        public List<Drivers> DriverCollection { get; set; }
        public List<Greeters> GreeterContactCollection { get; set; }
        public List<VehicleDevices> VehicleDeviceCollection { get; set; }
        public List<VendorVehicles> VendorVehicleCollection { get; set; }
        /// <summary>
        /// The stops keep the order of the list; SeqNo, not position, marks which one is the pickup
        /// or the drop-off.
        /// </summary>
        public List<ActionLocation> locationCollection { get; set; }
        public ActionVendorDetails VendorDetails { get; set; }
        public RevisionReservationHighlightDetails RevisionReservationHighlightDetails { get; set; }
    }

    public class Drivers
    {
        public string DriverID { get; set; }
        public string DriverName { get; set; }
    }

    /// <summary>
    /// Greeters has the same two fields as Drivers, so a greeter is identified by a DriverID and
    /// named by DriverName.
    /// </summary>
    public class Greeters
    {
        public string DriverID { get; set; }
        public string DriverName { get; set; }
    }

    public class VehicleDevices
    {
        public string VehicleDeviceID { get; set; }
        public string VehicleDeviceName { get; set; }
    }

    public class VendorVehicles
    {
        public string VendorVehicleID { get; set; }
        public string VendorVehicleSecureID { get; set; }
        public string PlateNumber { get; set; }
        public string VehicleName { get; set; }
    }

    /// <summary>
    /// A stop of an immediate action's reservation: SeqNo "1" is the pickup, "999" the drop-off.
    /// </summary>
    public class ActionLocation
    {
        /// <summary>
        /// SeqNo is a string, so sorting stops by it compares text: "10" comes before "2", and
        /// "999" before "2" as well.
        /// </summary>
        public string SeqNo { get; set; }
        public string LocationSummary { get; set; }
        public string MeetArea { get; set; }
    }

    public class ActionVendorDetails
    {
        public string QCI { get; set; }
        public string VendorType { get; set; }
    }

    /// <summary>
    /// Which parts of a revised reservation changed.
    /// </summary>
    public class RevisionReservationHighlightDetails
    {
        /// <summary>
        /// One flag per stop from 2 to 10, nine in all; stop 1 and any stop past 10 have no flag of
        /// their own.
        /// </summary>
        public bool PassengerName { get; set; }
        public bool PickUpDateTime { get; set; }
        public bool TripType { get; set; }
        public bool StopLocation2 { get; set; }
        public bool StopLocation3 { get; set; }
        public bool StopLocation4 { get; set; }
        public bool StopLocation5 { get; set; }
        public bool StopLocation6 { get; set; }
        public bool StopLocation7 { get; set; }
        public bool StopLocation8 { get; set; }
        public bool StopLocation9 { get; set; }
        public bool StopLocation10 { get; set; }
    }
}
