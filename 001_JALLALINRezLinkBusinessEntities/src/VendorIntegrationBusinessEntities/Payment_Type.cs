/*
 * Payment methods for vendor integration, numbered implicitly from COLLECT at 0 to OTHER at 7. An
 * unset value therefore reads as COLLECT rather than NONE.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{
    [DataContract]
    [Flags]
    public enum Payment_Type
    {
        [EnumMember]
        COLLECT = 0,

        [EnumMember]
        BILLING,

        [EnumMember]
        PREPAID,

        [EnumMember]
        PROCESS,

        [EnumMember]
        VOUCHER,

        [EnumMember]
        USE_DEFAULT,

        [EnumMember]
        NONE,

        [EnumMember]
        OTHER
    }
}
