/*
 * Application kinds numbered from 1, so the default value 0 matches no named member.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum AppType
    {
        [EnumMember]
        iChauffer = 1,

        [EnumMember]
        iDriver = 2,

        [EnumMember]
        iVoyager = 3
    }

}
