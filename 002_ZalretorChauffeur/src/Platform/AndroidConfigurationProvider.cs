using System.IO;
using Android.OS;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    // Tells what the device is. The configuration file it is given lies in the app's files folder.
    public class AndroidConfigurationProvider : IConfigProvider
    {
        public AndroidConfigurationProvider(string configFile)
        {
            ConfigFilePath = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, configFile);
        }

        public string ConfigFilePath { get; }

        public string GetDeviceOS()
        {
            return $"Android {Build.VERSION.Release} (API {(int)Build.VERSION.SdkInt})";
        }

        public string GetDeviceType()
        {
            return $"{Build.Manufacturer} {Build.Model}";
        }
    }
}
