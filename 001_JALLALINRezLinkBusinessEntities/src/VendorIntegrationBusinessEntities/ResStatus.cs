/*
 * Defines the serializable reservation status values exchanged as data contract members; each
 * value's number comes from its position in the declaration, so reordering or inserting entries
 * changes it.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities {
    /// <summary>
    /// Common enum for reservation status
    /// </summary>
    [DataContract()][Flags()]
    public enum ResStatus {        
        /// <summary>
        /// PENDING holds 0, so an unset ResStatus reads as PENDING.
        /// </summary>
        [EnumMember()]PENDING,
        [EnumMember()]BOOKED,
        [EnumMember()]CONFIRMED,
        [EnumMember()]CANCELLED,
        [EnumMember()]DROPPED,
        [EnumMember()]PAX_ON_BORAD,
        [EnumMember()]DRIVER_SCHEDULED,
        [EnumMember()]VEH_EN_ROUTE,
        [EnumMember()]VEH_ON_LOCATION,
        [EnumMember()]NO_SHOW,
        [EnumMember()]ON_LOCATION,
        [EnumMember()]UNKNOWN,
        [EnumMember()]HAS_ERRORS,
        [EnumMember()]OTHER,
    }
}
