using System;
using System.Xml.Serialization;

namespace SelmeTor.DaldaTia
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum RateType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transfer,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hourly,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Estimated,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum ConnectType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DIRECT,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        INDIRECT,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HYBRID,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum VehicleTypes
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sedan,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Van14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Limo6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Limo8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Limo10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiniBus,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUV7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SUVStretched,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LimoBus,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiniCoach21,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiniCoach27,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiniCoach39,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        All,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum BookGuidelines
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NONE,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALLMODES,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GIVENMODES,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum VendorRelations
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preferred,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retail,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preferred_with_Retail_Supplement,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum AddressType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Address,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Airport,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrainStation,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum RateRideType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NULL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOW,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOWMEDIUM,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MEDIUM,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MEDIUMHIGH,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HIGH,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum Status
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum StopTypes
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PickupDropoff,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitAndReturn,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AsDirected,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum MessageTypes
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Limo,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Taxi,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Parking,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarRental,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum IssueTypes
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complaint,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IssueLog,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.FlagsAttribute()]
    public enum CollectTypes
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ParkAndRide,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MeetAndGreet,
    }

}
