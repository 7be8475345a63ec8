using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using System;
using System.Text;
using System.Windows.Input;
using Zalretor.Chauffeur.Configuration;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// The maintenance page (PlatformTestView): reads what the platform's services report (version, location,
    /// battery, configuration) and shows each answer, or the error that kept a service from answering.
    /// </summary>
    public class PlatformTestViewModel : ViewModelBase
    {
        private string m_testResults;

        public PlatformTestViewModel()
            : base()
        {
        }

        public string TestResults
        {
            get { return m_testResults; }
            set
            {
                m_testResults = value;
                RaisePropertyChanged(nameof(TestResults));
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationService.NavigateBack(true);
                });
            }
        }

        public ICommand RunTestsClicked
        {
            get
            {
                return new Command(() =>
                {
                    TestResults = RunTests();
                });
            }
        }

        private string RunTests()
        {
            var results = new StringBuilder();

            Test(results, "Application version", () => RootWorkItem.Services.Get<IPlatform>().ApplicationVersion.ToString());
            Test(results, "Location", () =>
            {
                var metrics = LocationService.CurrentLocationMetrics;
                return $"enabled {LocationService.Enabled}, device service {LocationService.DeviceLocationServiceEnabled}, " +
                    $"{metrics.Latitude}, {metrics.Longitude} ({metrics.Provider}, {metrics.Validity})";
            });
            Test(results, "Battery", () =>
            {
                var metrics = BatteryService.CurrentPowerMetrics;
                return $"{metrics.RemainingCharge}% {metrics.State} on {metrics.Source}";
            });
            Test(results, "Network configuration", () =>
            {
                var section = RootWorkItem.Services.Get<IConfigurationService>().GetConfiguration<NetworkConfigurationSection>();
                return $"{section.ServerAddr}:{section.ServerPort}";
            });
            Test(results, "Location configuration", () =>
            {
                var section = RootWorkItem.Services.Get<IConfigurationService>().GetConfiguration<LocationConfigurationSection>();
                return $"duty cycles {section.DutyCycleHigh}/{section.DutyCycleMed}/{section.DutyCycleLow}/{section.DutyCycleDefault}";
            });

            return results.ToString();
        }

        private void Test(StringBuilder results, string name, Func<string> test)
        {
            string result;
            try
            {
                result = "OK: " + test();
            }
            catch (Exception ex)
            {
                result = "FAILED: " + ex.Message;
            }
            results.AppendLine($"{name}: {result}");
            LogService?.Application?.Info(nameof(PlatformTestViewModel), $"{name}: {result}");
        }
    }
}
