/*
 * Status-only reply with plain StatusCode and StatusMessage properties; success is not computed
 * here as it is in BaseResponse.
 */
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class SetVehicleInfoResponse : IResponse
    {
        #region Data Members

        [DataMember]
        public string StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
        #endregion

    }
}
