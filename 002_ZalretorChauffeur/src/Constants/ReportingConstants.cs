namespace Zalretor.Chauffeur.Constants
{
    // Shortest time between two location reports, by state and application type
    public static class MinimumReportTime
    {
        public const long EnRouteMsecs = 30 * 1000;
        public const long LoggedOnMsecs = 60 * 1000;
        public const long PrecisionMsecs = 10 * 1000;
        public const long BetweenTripsMsecs = 5 * 60 * 1000;
        public const long ChauffeurDefaultMsecs = 2 * 60 * 1000;
        public const long VoyagerDefaultMsecs = 5 * 60 * 1000;
        public const long iDriverDefaultMsecs = 60 * 1000;
    }

    // Smallest move, in meters, worth a location update
    public static class Distance
    {
        public const float HighMeters = 500f;
        public const float MedMeters = 200f;
        public const float LowMeters = 50f;
        public const float PrecisionMeters = 10f;
    }

    public static class DeltaAccuracy
    {
        // fixes less accurate than this are not reported
        public const float MaxRangeInMeters = 500f;
    }

    public static class DeltaTime
    {
        // seconds between two reported fixes
        public const int MinTimeInSecs = 5;
    }

    // Accuracy radius, in meters, bounding each LocationAccuracy level
    public static class GPSAccuracy
    {
        public const float High = 20f;
        public const float Medium = 100f;
        public const float Low = 500f;
    }

    // Vendor types of the Fleetlink program
    public static class VendorType
    {
        public const string Fleetlink_Eligible = "Fleetlink_Eligible";
        public const string Fleetlink_Fleet = "Fleetlink_Fleet";
        public const string Fleetlink_Fleet_IO = "Fleetlink_Fleet_IO";
        public const string Fleetlink_IO = "Fleetlink_IO";
    }

    public static class StringConstants
    {
        public const string AuthorizedWaitTimeInMinutes = "{0} minutes";
        public const string InvalidId = "0";
        public const string OK = "OK";
    }
}
