using System;
using Zalretor.Chauffeur.BusinessEntities;
using Zalretor.Chauffeur.Interfaces;
using Newtonsoft.Json;
using SQLite;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// Used for the page that allows user to select vehicle.
    /// </summary>
    public class UserVendorVehicle : VendorVehicle, IItemList
    {
        /// <summary>
        /// Local SQLite row key assigned on insert, kept apart from ItemID, which comes from
        /// VendorVehicleSecureID.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string AccountAndUserID { get; set; }

        /// <summary>
        /// Different data object. This one is temporarily used.
        /// </summary>
        [JsonProperty("vehicle")]
        public string VehicleType { get; set; }

        /// <summary>
        /// Starts as false rather than null, though the VehicleSelected setter still accepts null.
        /// </summary>
        public bool? m_vehicleSelected = false;
        public bool? VehicleSelected
        {
            get
            {
                return m_vehicleSelected;
            }

            set
            {
                m_vehicleSelected = value;
            }
        }
        public DateTime? VehicleSelectedDate { get; set; }

        /// <summary>
        /// Interface method.
        /// </summary>
        public string ItemName
        {
            // Make and plate joined by one space, e.g. "Ford" and "AB123" give "Ford AB123"; a
            // null part becomes empty, leaving a stray space.
            get { return base.VehicleMake + " " + base.PlateNumber; }
        }

        /// <summary>
        /// Interface method
        /// </summary>
        public string ItemID
        {
            get { return base.VendorVehicleSecureID; }
        }

        /// <summary>
        /// this method is not used for what this interface was created for (a list with check boxes),
        /// but it is a required interface property. The parent record in this instance would be the 
        /// vendor's account. Populate with vendor ID database column if needed someday.
        /// </summary>
        public string ItemRelationshipID
        {
            // Always an empty string, never null.
            get { return string.Empty; }
        }

        public string ReservationNumber { get; set; }
        ///<summary>This is source system concatenating the fleet ID</summary>
        public string VendorQCI { get; set; }
        public string Market { get; set; }
    }
}
