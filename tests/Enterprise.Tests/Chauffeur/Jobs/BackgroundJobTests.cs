using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Job 12: what runs in the background.
    public class BackgroundJobTests
    {
        [Fact]
        public void TheStatusHandlerReportsLocationAndBattery()
        {
            ChauffeurApp.LogIn();
            Microsoft.Maui.Devices.Sensors.Geolocation.DeviceLocation = new Microsoft.Maui.Devices.Sensors.Location(40.7536, -73.9767) { Accuracy = 5 };
            int before = ChauffeurApp.Driver["StatusReports"]?.Count() ?? 0;

            // what the report loop does each period
            ((StatusHandlerService)RootWorkItem.Services.Get<IStatusHandlerService>()).ReportCurrentStatus();

            ChauffeurApp.WaitFor(() => (ChauffeurApp.Driver["StatusReports"]?.Count() ?? 0) > before);
            var report = ChauffeurApp.Driver["StatusReports"].Last();
            Assert.Equal(40.7536, (double)report["Latitude"], 3);
            Assert.NotNull(report["BatteryRemaining"]);
        }

        [Fact]
        public async Task AnExpiredSessionLogsOutWithAnAlert()
        {
            ChauffeurApp.LogIn();
            var aggregator = ChauffeurApp.Aggregator(a => a);
            int before = Page.Alerts.Count;
            try
            {
                // the server answers 401 to a session it doesn't know
                await RootWorkItem.Services.Get<IAPIService>().Session.SessionHeartBeat("expired-session");

                ChauffeurApp.WaitFor(() => Page.Alerts.Skip(before).Any(a => a.Title == "Session Expired"));
                // the app logs out (the server's session too) and shows the log-in page
                ChauffeurApp.WaitFor(() => ApplicationContext.ActiveUser == null && !RootWorkItem.Services.Get<IAPIService>().Session.IsConnected);
            }
            finally
            {
                await AggregatorJobTests.LogBackIn(aggregator);
            }
        }
    }
}
