namespace Zalretor.Chauffeur.Constants
{
    // Same members and values as JALLALIN.RezLink.BusinessEntities.AppType
    public enum AppType
    {
        iChauffer = 1,
        iDriver = 2,
        iVoyager = 3
    }

    // Same members and values as JALLALIN.RezLink.BusinessEntities.LocationProvider
    public enum LocationProvider
    {
        None = -1,
        Passive = 0,
        Network = 1,
        Gps = 2
    }

    // Same members and values as JALLALIN.RezLink.BusinessEntities.LocationAccuracy
    public enum LocationAccuracy
    {
        UponRequest = 105,
        Low = 104,
        Med = 102,
        High = 100
    }

    // Same members and values as JALLALIN.RezLink.BusinessEntities.LocationValidity
    public enum LocationValidity
    {
        None = -1,
        Last = 0,
        Current = 1
    }

    // Same members and values as JALLALIN.RezLink.BusinessEntities.UserState
    public enum UserState
    {
        Inactive = 0,
        LoggedOff = 1,
        LoggedOn,
        Precision
    }

    // Same members and values as JALLALIN.RezLink.BusinessEntities.TripProcessState
    public enum TripProcessState
    {
        NoActiveTrip = 0,
        PassengerRequest,
        ChauffeurAccepted,
        PassengerCanceled,
        PassengerAccepted,
        ChauffeurEnRoute,
        ChauffeurApproaching,
        ChauffeurOnLocation,
        PassengerBoarded,
        PassengerInTransit,
        PassengerApproaching,
        PassengerOnLocation,
        PassengerAlighted,
        TripCompleted
    }

    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }

    public enum LoggerState
    {
        Unknown = 0,
        Initialized,
        NotAvailable
    }

    public enum ProviderStatus
    {
        Available,
        OutOfService,
        TemporarilyUnavailable
    }

    public enum BatteryState
    {
        None,
        Charging,
        Discharging,
        Full,
        NotCharging
    }

    public enum ChargeSource
    {
        AC,
        Battery,
        Usb,
        Wireless,
        Other
    }

    // The trip states a chauffeur moves a current reservation through
    public enum ReservationState
    {
        NotStarted,
        EnRoute,
        OnLocation,
        PassengerOnBoard,
        PassengerEnRoute,
        PassengerDropped,
        Completed,
        Unavailable
    }

    public enum ReservationAction
    {
        Canceled,
        CarNotUsed,
        ConfirmCharges,
        GiveBack = Canceled, // the state bar's Give Back, which the trip page's view model handles as Canceled: it opens the give-back reasons
        MinsFromDrop = 4,
        Moved,
        NoContact
    }

    public enum ImmediateActionType
    {
        None,
        QualityCall_2Hour,
        DnnAndVehicleInfo
    }

    public enum Orientation
    {
        Portrait,
        Landscape
    }
}
