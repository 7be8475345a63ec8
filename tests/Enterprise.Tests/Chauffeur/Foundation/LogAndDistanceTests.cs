/*
 * Checks that a line written through the app's ILogService application log lands in a file of the
 * app-data logs folder, and that MathEx.CalculateLatLonDistance gives the London–Paris distance in
 * kilometres and miles and zero for identical points.
 */
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Platform;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // The app's log reaching its file, and the great-circle distance helper.
    public class LogAndDistanceTests
    {
        [Fact]
        public void LoggedLineReachesTheLogFileInTheAppDataFolder()
        {
            ChauffeurApp.Start();
            // A GUID in the line means only this run's write can match.
            var line = "log-check " + Guid.NewGuid().ToString("N");

            RootWorkItem.Services.Get<ILogService>().Application.Info("FoundationTests", line);

            var folder = AndroidSendFeedback.LogFileDirectory;
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "logs/"), folder);
            var files = Directory.GetFiles(folder, AndroidSendFeedback.LogFilePattern);
            // The line is stored comma-separated: level, source, then the message.
            Assert.Contains(files, f => File.ReadAllText(f).Contains(",Info,FoundationTests," + line));
        }

        [Fact]
        public void LondonToParisIsAbout343Kilometers()
        {
            // 343–344 km agrees with 213–214 miles at about 1.609 km per mile.
            Assert.InRange(MathEx.CalculateLatLonDistance(51.5074, -0.1278, 48.8566, 2.3522, DistanceUnits.Kilometers), 343.0, 344.0);
            Assert.InRange(MathEx.CalculateLatLonDistance(51.5074, -0.1278, 48.8566, 2.3522, DistanceUnits.Miles), 213.0, 214.0);
            Assert.Equal(0, MathEx.CalculateLatLonDistance(40.6441, -73.7822, 40.6441, -73.7822, DistanceUnits.Meters));
        }
    }
}
