/*
 * Stages of a trip, declared from NoActiveTrip at 0 through request, acceptance, approach,
 * boarding and transit to TripCompleted at 13. Values follow declaration order.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Flags]
    public enum TripProcessState
    {
        [EnumMember]
        NoActiveTrip = 0,

        [EnumMember]
        PassengerRequest,

        [EnumMember]
        ChauffeurAccepted,

        /// <summary>
        /// PassengerCanceled sits at 3, between the acceptance stages; adding a member above here
        /// renumbers every later stage.
        /// </summary>
        [EnumMember]
        PassengerCanceled,

        [EnumMember]
        PassengerAccepted,

        [EnumMember]
        ChauffeurEnRoute,

        [EnumMember]
        ChauffeurApproaching,

        [EnumMember]
        ChauffeurOnLocation,

        [EnumMember]
        PassengerBoarded,

        [EnumMember]
        PassengerInTransit,

        [EnumMember]
        PassengerApproaching,

        [EnumMember]
        PassengerOnLocation,

        [EnumMember]
        PassengerAlighted,

        [EnumMember]
        TripCompleted
    }
}
