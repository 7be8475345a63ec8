/*
 * Common status fields for response DTOs: a status code and message kept in the inherited keyed
 * store, plus a computed success flag.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    [DataContract]
    public class BaseResponse : ObservableBusinessEntity, IResponse
    {
        #region Constants
        /// <summary>
        /// Status code of a successful response
        /// </summary>
        public const string StatusCodeSuccess = "00";
        #endregion

        #region Properties

        [DataMember]
        public virtual string StatusCode
        {
            get { return GetValue<string>("StatusCode"); }
            set { SetValue(value, "StatusCode"); }
        }

        [DataMember]
        public virtual string StatusMessage
        {
            get { return GetValue<string>("StatusMessage"); }
            set { SetValue(value, "StatusMessage"); }
        }

        [JsonIgnore]
        public virtual bool IsSuccessful
        {
            // Exact, case-sensitive match against StatusCodeSuccess: "00" gives true, while "0", "
            // 00" or null give false.
            get { return (StatusCode == StatusCodeSuccess); }
        }
        #endregion
    }
}
