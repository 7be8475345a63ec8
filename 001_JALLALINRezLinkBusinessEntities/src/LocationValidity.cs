/*
 * Marks a location as Current or Last; None is -1, so the default value 0 reads as Last.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum LocationValidity
    {
        [EnumMember]
        None = -1,

        [EnumMember]
        Last = 0,

        [EnumMember]

        Current = 1
    }
}
