/*
 * Accuracy levels with explicit codes; the numbers fall as the names rise, with High at 100 and
 * UponRequest at 105.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum LocationAccuracy
    {
        [EnumMember]
        UponRequest = 105,

        [EnumMember]
        Low = 104,

        [EnumMember]
        Med = 102,

        [EnumMember]
        High = 100
    }
}
