/*
 * Trip and login statuses pinned to explicit numbers 10, 20, 30 and 60, so reordering the members
 * keeps those values.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum StatusInterval
    {
        [EnumMember]
        InRoute = 10,

        [EnumMember]
        InTransit = 20,

        [EnumMember]
        PassengerOnBoard = 30,

        [EnumMember]
        LoggedOn = 60
    }
}
