/*
 * Kinds of user, numbered implicitly from NoType at 0 to GreeterWebsite at 7. A default value
 * reads as NoType, and inserting a member renumbers later ones.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum UserType
    {
        [EnumMember]
        NoType,

        [EnumMember]
        Customer,

        [EnumMember]
        Vendor,

        [EnumMember]
        Admin,

        [EnumMember]
        VendorActivity,

        [EnumMember]
        VendorProfile,

        [EnumMember]
        GreeterService,

        [EnumMember]
        GreeterWebsite
    }

}
