/*
 * Same four roles as the BusinessEntities CustomerType, but numbered in hundreds, so an integer
 * cast does not carry BookingAgent 100 to BookingAgent 0.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    [DataContract]
    [Flags]
    public enum CustomerType
    {
        [EnumMember]
        BookingAgent = 100,

        [EnumMember]
        Passenger = 200,

        [EnumMember]
        BookingAgentAndPassenger = 300,

        [EnumMember]
        Pilot = 400
    }
}
