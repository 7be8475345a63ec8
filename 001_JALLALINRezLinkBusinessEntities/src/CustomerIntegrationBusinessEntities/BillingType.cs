/*
 * Enums shared by customer integration code: billing, error kinds, card brands, vehicles, location
 * kinds, processing state and type, and trip type. Each is a data contract serialized by member
 * name. Members without an explicit number follow the previous one, so the first listed member is
 * each enum's default value.
 */
using System;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [DataContract]
    [Flags]
    public enum BillingType
    {
        [EnumMember]
        CreditCard = 0,

        [EnumMember]
        Invoice
    }

    /// <summary>
    /// None is 0, so an ErrorTypeEnum field reports no error until it is set.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ErrorTypeEnum
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        AuthenticationFailure,

        [EnumMember]
        ConnectionFailure,

        [EnumMember]
        MemberConfig,

        [EnumMember]
        Transactional,

        [EnumMember]
        Unknown
    }

    /// <summary>
    /// Amex is 0, so an unassigned LLCardType reads as Amex.
    /// </summary>
    [DataContract]
    [Flags]
    public enum LLCardType
    {
        [EnumMember]
        Amex = 0,

        [EnumMember]
        DinersClub,

        [EnumMember]
        Discover,

        [EnumMember]
        JCB,

        [EnumMember]
        MasterCard,

        [EnumMember]
        Visa
    }

    /// <summary>
    /// Implicit numbering gives Sedan 4 and PeopleMover 12, and inserting a member shifts every
    /// later number.
    /// </summary>
    [DataContract]
    [Flags]
    public enum LLVehicle
    {
        [EnumMember]
        Greeter = 0,

        [EnumMember]
        LimoBus,

        [EnumMember]
        MiniBus,

        [EnumMember]
        MotorCoach,

        [EnumMember]
        Sedan,

        [EnumMember]
        SedanLux,

        [EnumMember]
        Stretch10,

        [EnumMember]
        Stretch12,

        [EnumMember]
        Stretch6,

        [EnumMember]
        Stretch8,

        [EnumMember]
        SUV,

        [EnumMember]
        Van,

        [EnumMember]
        PeopleMover
    }

    [DataContract]
    [Flags]
    public enum LocationType
    {
        [EnumMember]
        Place = 0,

        [EnumMember]
        Airport,

        [EnumMember]
        FBO,

        [EnumMember]
        Train,

        [EnumMember]
        Pier,

        [EnumMember]
        Heliport
    }

    /// <summary>
    /// ResponseReceived is 6 and GeneralError 7, and a new value starts as Processing.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ProcessStateEnum
    {
        [EnumMember]
        Processing = 0,

        [EnumMember]
        MemberDataMissing,

        [EnumMember]
        MemberBusy,

        [EnumMember]
        InvalidAddress,

        [EnumMember]
        NoConnection,

        [EnumMember]
        NoResponse,

        [EnumMember]
        ResponseReceived,

        [EnumMember]
        GeneralError
    }

    /// <summary>
    /// Unknown, 0, is what an unset ProcessTypeEnum holds.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ProcessTypeEnum
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        TranspoNet,

        [EnumMember]
        Odyssey,

        [EnumMember]
        BCC_ASCII,

        [EnumMember]
        TN2K_ASCII,

        [EnumMember]
        TN04,

        [EnumMember]
        Printer
    }

    /// <summary>
    /// Both values are written out, so reordering them keeps Transfer at 0 and Hourly at 1.
    /// </summary>
    [DataContract]
    [Flags]
    public enum TripType
    {
        [EnumMember]
        Transfer = 0,

        [EnumMember]
        Hourly = 1
    }
}
