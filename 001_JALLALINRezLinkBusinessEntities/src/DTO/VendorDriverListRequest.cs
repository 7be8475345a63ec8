/*
 * Request naming a vendor by numeric ID and secure ID, both plain auto properties outside the
 * inherited keyed store.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class VendorDriverListRequest : BaseRequest, IHasVendorID
    {
        [DataMember]
        public int VendorID { get; set; }

        [DataMember]
        public string VendorSecureID { get; set; }
    }
}
