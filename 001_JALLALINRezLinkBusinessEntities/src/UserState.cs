/*
 * User login states; Inactive is 0 and LoggedOff 1, with LoggedOn 2 and Precision 3 following
 * implicitly.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum UserState
    {
        [EnumMember]
        Inactive = 0,

        [EnumMember]
        LoggedOff = 1,

        [EnumMember]
        LoggedOn,

        [EnumMember]
        Precision
    }

}
