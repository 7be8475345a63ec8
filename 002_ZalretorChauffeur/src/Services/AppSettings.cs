/*
 * Keeps the app's settings, login memory and last-known state in the MAUI Preferences key/value
 * store, plus a few values fixed by app type and device platform. Each stored property reads its
 * value under a key that matches the property name and falls back to a typed default when the key
 * is absent, so renaming a key string makes earlier stored values unreachable. Most stored
 * properties are plain get/set pairs. RememberMe clears RememberedUser when it is turned off, and
 * APIAddress falls back to GetDefaultAPIAddress.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Microsoft.Maui.Storage;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Services
{
    public static class AppSettings
    {
        /// <summary>
        /// Gives the default service address only for the iChauffer app type and null for any other
        /// type. APIAddress returns this value when no address has been stored.
        /// </summary>
        public static string GetDefaultAPIAddress()
        {
            // In V2.24 and V3.7, iChauffeur will point to PROD
            if (ApplicationContext.CurrentAppType == AppType.iChauffer)
            {
                return "https://vendor-api.example/WebRestFulService/";
            }
            return null;
        }

        /// <summary>
        /// Gives a display label for the current app type, with a fixed fallback label for any
        /// other type.
        /// </summary>
        public static string ConfigurationName
        {
            get
            {
                if (ApplicationContext.CurrentAppType == AppType.iChauffer)
                    return "ICHAUFFEUR PROD";
                return "UNKNOWN";
            }
        }

        public static bool RememberMe
        {
            get => Preferences.Default.Get<bool>("RememberMe", false);
            // Turning the flag off also empties RememberedUser, so turning it back on later starts
            // with no remembered name. Turning it on leaves the stored name as it is.
            set
            {
                Preferences.Default.Set<bool>("RememberMe", value);
                if (value == false)
                    RememberedUser = string.Empty;
            }
        }

        public static string RememberedUser
        {
            get => Preferences.Default.Get<string>("RememberedUser", string.Empty);
            set => Preferences.Default.Set<string>("RememberedUser", value);
        }

        public static string LastUser
        {
            get => Preferences.Default.Get<string>("LastUser", string.Empty);
            set => Preferences.Default.Set<string>("LastUser", value);
        }

        public static string RememberedSession
        {
            get => Preferences.Default.Get<string>("RememberedSession", string.Empty);
            set => Preferences.Default.Set<string>("RememberedSession", value);
        }

        public static string RememberedAccountID
        {
            get => Preferences.Default.Get("RememberedAccountID", string.Empty);
            set => Preferences.Default.Set("RememberedAccountID", value);
        }
        public static string RememberedAccountSecureID
        {
            get => Preferences.Default.Get("RememberedAccountSecureID", string.Empty);
            set => Preferences.Default.Set("RememberedAccountSecureID", value);
        }

        public static string RememberedAccountName
        {
            get => Preferences.Default.Get("RememberedAccountName", string.Empty);
            set => Preferences.Default.Set("RememberedAccountName", value);
        }

        public static string RememberedDriverID
        {
            get => Preferences.Default.Get("RememberedDriverID", string.Empty);
            set => Preferences.Default.Set("RememberedDriverID", value);
        }

        public static string RememberedTrackingDriverID
        {
            get => Preferences.Default.Get("RememberedTrackingDriverID", string.Empty);
            set => Preferences.Default.Set("RememberedTrackingDriverID", value);
        }

        /// <summary>
        /// The fixed early default stands for "no vehicle selected yet" and is safe to compare with
        /// real UTC times. VehiclePlateViewModel writes DateTime.UtcNow here when a vehicle is
        /// accepted.
        /// </summary>
        public static DateTime RememberedLastVehicleSelectTime
        {
            get => Preferences.Get("RememberedLastVehicleSelectTime", new DateTime(1900, 1, 1));
            set => Preferences.Set("RememberedLastVehicleSelectTime", value);
        }

        public static bool UseMockEnvironment
        {
            get => Preferences.Default.Get("UseMockEnvironment", false);
            set => Preferences.Default.Set("UseMockEnvironment", value);
        }

        public static bool SendLogFiles
        {
            get => Preferences.Default.Get("SendLogFiles", false);
            set => Preferences.Default.Set("SendLogFiles", value);
        }

        /// <summary>
        /// When nothing has been stored, the getter returns GetDefaultAPIAddress(), so for app
        /// types other than iChauffer it can return null.
        /// </summary>
        public static string APIAddress
        {
            get => Preferences.Default.Get("APIAddress", GetDefaultAPIAddress(), sharedName: string.Empty);
            set => Preferences.Default.Set("APIAddress", value);
        }

        public static string LastReportedLatitude
        {
            get => Preferences.Default.Get("LastReportedLatitude", string.Empty);
            set => Preferences.Default.Set("LastReportedLatitude", value);
        }

        public static string LastReportedLongitude
        {
            get => Preferences.Default.Get("LastReportedLongitude", string.Empty);
            set => Preferences.Default.Set("LastReportedLongitude", value);
        }

        public static string GetDefaultEmailLogAddress()
        {
            return "appteam@mail.example";
        }

        /// <summary>
        /// Picks a store page from the app type and the device platform. Only iOS gets the first
        /// link of each pair, and every other platform gets the second. App types other than
        /// iChauffer and iDriver get null.
        /// </summary>
        public static Uri GetAppStoreUpdate
        {
            get
            {
                switch (ApplicationContext.CurrentAppType)
                {
                    case AppType.iChauffer:
                        if (Microsoft.Maui.Devices.DeviceInfo.Platform  == Microsoft.Maui.Devices.DevicePlatform.iOS)
                            return new Uri("https://itunes.apple.com/us/app/chauffeur-app/id000000000?mt=8/");
                        else
                            return new Uri("https://play.google.com/store/apps/details?id=com.example.vendor&hl=en");
                    case AppType.iDriver:
                        if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
                            return new Uri("https://itunes.apple.com/us/app/driver-app/id000000001?mt=8");
                        else
                            return new Uri("https://play.google.com/store/apps/details?id=com.example.idriver&hl=en");
                }
                return null;
            }
        }

        /// <summary>
        /// Resolved from the IoC container each time it is read. If the IPlatform lookup yields
        /// null, the ?. operator makes the whole result null.
        /// </summary>
        public static string Version
        {
            get => RootWorkItem.Services.Get<IPlatform>()?.ApplicationVersion.ToString();
        }

        public static string CurrentMaskedPhoneNumbers
        {
            get => Preferences.Default.Get<string>("CurrentMaskedPhoneNumbers", string.Empty);
            set => Preferences.Default.Set<string>("CurrentMaskedPhoneNumbers", value);
        }
    }
}
