/*
 * Customer roles numbered 0 to 3, so BookingAgent here is 0, unlike the DTO enum of the same name.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum CustomerType
    {
        [EnumMember]
        BookingAgent = 0,

        [EnumMember]
        Passenger,

        [EnumMember]
        BookingAgentAndPassenger,

        [EnumMember]
        Pilot
    }
}
