/*
 * Picks what to update, from Account, Vendor, SpecialAndMeetingEvent, SpecailNeedMessages,
 * CreditCards or Preferences, with fixed values 0 through 5 that stay stable if the members are
 * reordered.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum NodeToBeUpdate
    {
        [EnumMember]
        Account = 0,

        [EnumMember]
        Vendor = 1,

        [EnumMember]
        SpecialAndMeetingEvent = 2,

        [EnumMember]
        SpecailNeedMessages = 3,

        [EnumMember]
        CreditCards = 4,

        [EnumMember]
        Preferences = 5
    }
}
