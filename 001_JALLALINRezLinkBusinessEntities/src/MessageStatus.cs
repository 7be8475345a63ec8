/*
 * Message outcome codes Ok, Error, Warning and BadData, fixed at 200, 300, 400 and 500 so stored
 * numbers survive reordering.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum MessageStatus
    {
        [EnumMember]
        Ok = 200,

        [EnumMember]
        Error = 300,

        [EnumMember]
        Warning = 400,

        [EnumMember]
        BadData = 500
    }
}
