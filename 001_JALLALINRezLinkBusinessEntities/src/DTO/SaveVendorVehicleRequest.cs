/*
 * Request to save one vehicle for a vendor: the vendor as obsolete numeric ID, secure ID and name,
 * then make, model, year, color, plate, identification number and a display name. Every value is
 * kept in the inherited keyed store under its property name.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SaveVendorVehicleRequest : BaseRequest, IHasVendorID
    {
        /// <summary>
        /// The numeric ID and VendorSecureID use separate keys, so setting one does not fill the
        /// other.
        /// </summary>
        [System.Obsolete("Use VendorID instead, if possible")]
        [DataMember]
        public int VendorID
        {
            get { return GetValue<int>("VendorID"); }
            set { SetValue(value, "VendorID"); }
        }

        [DataMember]
        public string VendorSecureID
        {
            get { return GetValue<string>("VendorSecureID"); }
            set { SetValue(value, "VendorSecureID"); }
        }

        [DataMember]
        public string VendorName
        {
            get { return GetValue<string>("VendorName"); }
            set { SetValue(value, "VendorName"); }
        }

        [DataMember]
        public string VehicleMake
        {
            get { return GetValue<string>("VehicleMake"); }
            set { SetValue(value, "VehicleMake"); }
        }

        [DataMember]
        public string VehicleModel
        {
            get { return GetValue<string>("VehicleModel"); }
            set { SetValue(value, "VehicleModel"); }
        }

        /// <summary>
        /// A string, so no numeric range is enforced here; "2019" and "19" are both stored as
        /// given.
        /// </summary>
        [DataMember]
        public string VehicleYear
        {
            get { return GetValue<string>("VehicleYear"); }
            set { SetValue(value, "VehicleYear"); }
        }

        [DataMember]
        public string VehicleColor
        {
            get { return GetValue<string>("VehicleColor"); }
            set { SetValue(value, "VehicleColor"); }
        }

        [DataMember]
        public string VehicleLicensePlate
        {
            get { return GetValue<string>("VehicleLicensePlate"); }
            set { SetValue(value, "VehicleLicensePlate"); }
        }

        [DataMember]
        public string VehicleIdentificationNumber
        {
            get { return GetValue<string>("VehicleIdentificationNumber"); }
            set { SetValue(value, "VehicleIdentificationNumber"); }
        }

        /// <summary>
        /// Stored as given and not built from make or model.
        /// </summary>
        [DataMember]
        public string VehicleName
        {
            get { return GetValue<string>("VehicleName"); }
            set { SetValue(value, "VehicleName"); }
        }
    }
}
