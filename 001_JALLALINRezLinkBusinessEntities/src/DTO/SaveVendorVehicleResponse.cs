/*
 * Status reply implementing IResponse directly that returns the saved vehicle as a numeric
 * VendorVehicleID and a secure string ID. It lacks BaseResponse's IsSuccessful.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SaveVendorVehicleResponse : IResponse, IHasVendorVehicleID
    {
        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public int VendorVehicleID { get; set; }

        [DataMember]
        public string VendorVehicleSecureID { get; set; }
    }
}
