/*
 * Card brands for vendor integration, numbered implicitly from VISA at 0 to NONE at 8. Because
 * VISA is 0, an unset value reads as VISA, not NONE.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{
    [DataContract]
    [Flags]
    public enum CreditCardTypes
    {
        [EnumMember]
        VISA = 0,

        [EnumMember]
        DISCOVER,

        [EnumMember]
        AMEX,

        [EnumMember]
        MASTER,

        [EnumMember]
        DINERS,

        [EnumMember]
        ENROUTE,

        [EnumMember]
        JCB,

        [EnumMember]
        OTHER,

        [EnumMember]
        NONE
    }
}
