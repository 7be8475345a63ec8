/*
 * Computes the great-circle distance between two latitude/longitude points with the haversine
 * formula and converts it to the unit asked for. The distance is always worked out in kilometres
 * over a spherical Earth of mean radius, then divided or multiplied once for the chosen unit.
 */
using System;

namespace Zalretor.Chauffeur.Helpers
{
    public enum DistanceUnits
    {
        Kilometers,
        Miles,
        NauticalMiles,
        Meters
    }

    public static class MathEx
    {
        /// <summary>
        /// The mean Earth radius in kilometres; every result scales linearly with it.
        /// </summary>
        private const double EarthRadiusKilometers = 6371.0088;

        /// <summary>
        /// Great-circle (haversine) distance between two points given in decimal degrees.
        /// </summary>
        public static double CalculateLatLonDistance(double lat1, double lon1, double lat2, double lon2, DistanceUnits units)
        {
            double dLat = ToRadians(lat2 - lat1);
            double dLon = ToRadians(lon2 - lon1);

            // The haversine term: a is 0 for identical points and 1 for antipodal ones.
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // The Max guard keeps rounding from making 1 - a slightly negative, which would make
            // Sqrt return NaN. Example: (0,0) to (0,1) gives a ≈ 7.615e-5 and c ≈ 0.017453 rad, so
            // the result is about 111.195 km.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(Math.Max(0, 1 - a)));
            double kilometers = EarthRadiusKilometers * c;

            switch (units)
            {
                case DistanceUnits.Miles:
                    return kilometers / 1.609344;
                case DistanceUnits.NauticalMiles:
                    return kilometers / 1.852;
                case DistanceUnits.Meters:
                    return kilometers * 1000;
                // Kilometers, and any enum value not listed above, comes back unconverted.
                default:
                    return kilometers;
            }
        }

        public static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
