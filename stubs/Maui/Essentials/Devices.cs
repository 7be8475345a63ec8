// Stand-in for Essentials' Microsoft.Maui.Devices DeviceInfo and DevicePlatform (the stand-in device is Android)
// and Microsoft.Maui.Devices.Sensors' Geolocation, GeolocationRequest, GeolocationAccuracy and Location: the
// device's location is Geolocation.DeviceLocation, which the host sets (null until then, as when no fix is had).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Maui.Devices
{
    public interface IDeviceInfo
    {
        DevicePlatform Platform { get; }
    }

    public static class DeviceInfo
    {
        private static readonly DeviceInfoImplementation s_current = new DeviceInfoImplementation();

        public static IDeviceInfo Current => s_current;

        public static DevicePlatform Platform => Current.Platform;

        private sealed class DeviceInfoImplementation : IDeviceInfo
        {
            public DevicePlatform Platform => DevicePlatform.Android;
        }
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string m_devicePlatform;

        private DevicePlatform(string devicePlatform)
        {
            m_devicePlatform = devicePlatform;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other)
        {
            return string.Equals(m_devicePlatform, other.m_devicePlatform, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return obj is DevicePlatform other && Equals(other);
        }

        public override int GetHashCode()
        {
            return m_devicePlatform == null ? 0 : m_devicePlatform.GetHashCode();
        }

        public override string ToString()
        {
            return m_devicePlatform ?? string.Empty;
        }

        public static bool operator ==(DevicePlatform left, DevicePlatform right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DevicePlatform left, DevicePlatform right)
        {
            return !left.Equals(right);
        }
    }
}

namespace Microsoft.Maui.Devices.Sensors
{
    public interface IGeolocation
    {
        Task<Location> GetLastKnownLocationAsync();

        Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken);
    }

    public static class Geolocation
    {
        private static readonly GeolocationImplementation s_default = new GeolocationImplementation();

        public static IGeolocation Default => s_default;

        // Where the stand-in device is; the host sets it.
        public static Location DeviceLocation { get; set; }

        private sealed class GeolocationImplementation : IGeolocation
        {
            public Task<Location> GetLastKnownLocationAsync()
            {
                return Task.FromResult(DeviceLocation);
            }

            /// <summary>
            /// The request's accuracy and timeout, and any need for location permission, are
            /// ignored in this stub, which returns DeviceLocation at once; MAUI asks the platform
            /// for a fresh fix within the timeout.
            /// </summary>
            public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
            {
                cancelToken.ThrowIfCancellationRequested();
                return Task.FromResult(DeviceLocation);
            }
        }
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public enum GeolocationAccuracy
    {
        Medium = 3,
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }

        public double? Accuracy { get; set; }

        public double? Course { get; set; }

        public double? Speed { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }
}
