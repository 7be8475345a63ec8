/*
 * Extends BaseRequest with one data member, the associate's secure identifier.
 */
using JALLALIN.RezLink.BusinessEntities.DTO;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class VendorExpiredDocumentRequest : BaseRequest
    {
        [DataMember]
        public string AssociateSecureID { get; set; }
    }
}
