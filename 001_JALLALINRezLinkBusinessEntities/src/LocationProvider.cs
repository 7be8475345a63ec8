/*
 * Location source kinds with explicit values; None is -1, so the default value 0 means Passive.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum LocationProvider
    {
        [EnumMember]
        None = -1,

        [EnumMember]
        Passive = 0,

        [EnumMember]
        Network = 1,

        [EnumMember]
        Gps = 2
    }
}
