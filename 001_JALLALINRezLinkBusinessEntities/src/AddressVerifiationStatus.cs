/*
 * Result codes for an address check, serialized by member name; Success is 0, so an unset value
 * reads as Success.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum AddressVerifiationStatus
    {
        [EnumMember]
        Success,

        [EnumMember]
        PossibleMatch,

        [EnumMember]
        NoMatches,

        [EnumMember]
        RequiredFieldMissing
    }
}
