/*
 * Serializable outcome values of a retrieve response.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities {
    ///<summary>
    /// Retrieve response status
    /// </summary>
    [DataContract()][Flags()]
    public enum Retrieve_Status {
        /// <summary>
        /// FOUND is 0, the default; the others follow as 1 to 3 in declaration order.
        /// </summary>
        [EnumMember()]FOUND,
        [EnumMember()]NOT_FOUND,
        [EnumMember()]HAS_ERRORS,        
        [EnumMember()]AMBIGUOUS
    }
}
