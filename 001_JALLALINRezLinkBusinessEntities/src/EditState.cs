/*
 * Marks a record as unchanged, inserted, edited or deleted; None, 0, is the default.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum EditState
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Insert,

        [EnumMember]
        Edit,

        [EnumMember]
        Delete,

    }
}
