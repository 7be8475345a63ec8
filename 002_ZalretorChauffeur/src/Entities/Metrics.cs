/*
 * Value snapshots of location, location-provider status and battery readings, each stamped with a
 * TimeStamp. Only LocationMetrics has behavior: the distance in meters between two fixes.
 */
using System;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Helpers;

namespace Zalretor.Chauffeur.Entities
{
    // Snapshots the device providers hand out; values, so a copy keeps its readings.

    public struct LocationMetrics
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double PrevLatitude { get; set; }
        public double PrevLongitude { get; set; }
        public double BearingInDegrees { get; set; }
        public double SpeedInMetersPerSecond { get; set; }
        public LocationAccuracy Accuracy { get; set; }
        public LocationProvider Provider { get; set; }
        public LocationValidity Validity { get; set; }
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Great-circle distance to the other fix, in meters.
        /// </summary>
        public double DistanceTo(LocationMetrics other)
        {
            // MathEx returns kilometers, so the result is multiplied by 1000; for example, 0.25 km
            // becomes 250 m. Only the current Latitude and Longitude of each fix are used. The
            // Prev values, Accuracy and Validity play no part.
            return MathEx.CalculateLatLonDistance(Latitude, Longitude, other.Latitude, other.Longitude, DistanceUnits.Kilometers) * 1000;
        }
    }

    public struct ProviderMetrics
    {
        public ProviderStatus Gps { get; set; }
        public ProviderStatus Network { get; set; }
        public ProviderStatus Passive { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    public struct PowerMetrics
    {
        // percent
        public int RemainingCharge { get; set; }
        public ChargeSource Source { get; set; }
        public BatteryState State { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
