/*
 * Request updating an associate's vehicle, named by obsolete numeric VendorVehicleID or by
 * VendorVehicleSecureID. It carries make and model and the license plate, all stored through the
 * inherited keyed store.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SetVehicleInfoRequest : BaseRequest, IHasVendorVehicleID
    {
        [System.Obsolete("Use VendorVehicleSecureID instead, if possible")]
        [DataMember]
        public int VendorVehicleID
        {
            get { return GetValue<int>("VendorVehicleID"); }
            set { SetValue(value, "VendorVehicleID"); }
        }

        [DataMember]
        public string VendorVehicleSecureID
        {
            get { return GetValue<string>("VendorVehicleSecureID"); }
            set { SetValue(value, "VendorVehicleSecureID"); }
        }

        /// <summary>
        /// Make and model travel as one string here, unlike the separate VehicleMake and
        /// VehicleModel in SaveVendorVehicleRequest.
        /// </summary>
        [DataMember]
        public string VehicleMakeAndModel
        {
            get { return GetValue<string>("VehicleMakeAndModel"); }
            set { SetValue(value, "VehicleMakeAndModel"); }
        }

        /// <summary>
        /// Vehicle License Plate of current associate's current vehicle
        /// </summary>
        [DataMember]
        public string VehicleLicensePlate
        {
            get { return GetValue<string>("VehicleLicensePlate"); }
            set { SetValue(value, "VehicleLicensePlate"); }
        }
    }
}
