/*
 * Each private method gets the configuration service from the OpenNETCF root work item and reads
 * one typed configuration section. It sets a few of that section's fields to the literal values
 * shown and passes the section back to UpdateConfiguration. The methods share no state and need no
 * call order, because each one does its own service lookup. Fields that are not assigned keep
 * whatever the section held when it was read.
 */
using Zalretor.Chauffeur.Configuration;
using Zalretor.Chauffeur.Interfaces;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Models
{
    internal class PlatformTestModel
    {
        private void ConfigConfigurationUpdate(string chaufferMinVersion, string customerMinVersion)
        {
            // The service must already be registered in the root work item, since every method
            // uses it for both the read and the write.
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            // The current section is read first, so the update writes back a whole section in
            // which only the assigned fields differ.
            ConfigConfigurationSection currentConfigConfiguration = configService.GetConfiguration<ConfigConfigurationSection>();

            currentConfigConfiguration.ConfigMinVersion = "1.0.0";

            configService.UpdateConfiguration(currentConfigConfiguration);
        }

        private void NetworkConfigurationUpdate(string serverIp, int serverPort, int priorityLan, int priorityWiFi, int priorityCell)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            NetworkConfigurationSection currentNetworkConfiguration = configService.GetConfiguration<NetworkConfigurationSection>();

            // Address and port are set on the same section object and saved in one
            // UpdateConfiguration call, so the endpoint is never stored half changed.
            currentNetworkConfiguration.ServerAddr = "192.168.1.100";
            currentNetworkConfiguration.ServerPort = 80;

            // The three priorities get distinct ranks 0, 1 and 2 for LAN, Wi-Fi and cellular. How
            // the ranks are compared is up to the code that reads this section.
            currentNetworkConfiguration.PriorityLan = 0;
            currentNetworkConfiguration.PriorityWiFi = 1;
            currentNetworkConfiguration.PriorityCell = 2;

            configService.UpdateConfiguration(currentNetworkConfiguration);
        }

        private void DatabaseConfigurationUpdate(string serverName)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            DatabaseConfigurationSection currentDatabaseConfiguration = configService.GetConfiguration<DatabaseConfigurationSection>();

            currentDatabaseConfiguration.ServerName = "ZalreTorTest";

            configService.UpdateConfiguration(currentDatabaseConfiguration);
        }

        private void PowerConfigurationUpdate(int powerLevelHigh, int powerLevelMed, int powerLevelLow)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            PowerConfigurationSection currentPowerConfiguration = configService.GetConfiguration<PowerConfigurationSection>();

            // Levels step down by 20, from 60 for high to 20 for low.
            currentPowerConfiguration.PowerLevelHigh = 60;
            currentPowerConfiguration.PowerLevelMed = 40;
            currentPowerConfiguration.PowerLevelLow = 20;

            configService.UpdateConfiguration(currentPowerConfiguration);
        }

        private void LocationConfigurationUpdate(int dutyCycleHigh, int dutyCycleMed, int dutyCycleLow, int dutyCycleDefault)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            LocationConfigurationSection currentLocationConfiguration = configService.GetConfiguration<LocationConfigurationSection>();

            // The values rise as the level drops: 15 for high, 30 for medium and 60 for low, with
            // 120 as the default.
            currentLocationConfiguration.DutyCycleHigh = 15;
            currentLocationConfiguration.DutyCycleMed = 30;
            currentLocationConfiguration.DutyCycleLow = 60;
            currentLocationConfiguration.DutyCycleDefault = 120;

            configService.UpdateConfiguration(currentLocationConfiguration);
        }

        private void LoggerConfigurationUpdate(int sendOverNetwork)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            LoggerConfigurationSection currentLoggerConfiguration = configService.GetConfiguration<LoggerConfigurationSection>();

            // SendOverNetwork is an int, so 0 is stored here rather than a bool.
            currentLoggerConfiguration.SendOverNetwork = 0;

            configService.UpdateConfiguration(currentLoggerConfiguration);
        }

        private void ApplicationConfigurationUpdate(string chaufferMinVersion, string customerMinVersion)
        {
            IConfigurationService configService = RootWorkItem.Services.Get<IConfigurationService>();

            ApplicationConfigurationSection currentApplicationConfiguration = configService.GetConfiguration<ApplicationConfigurationSection>();

            currentApplicationConfiguration.ChaufferMinVersion = "1.0.0";
            currentApplicationConfiguration.CustomerMinVersion = "1.0.0";

            configService.UpdateConfiguration(currentApplicationConfiguration);
        }
    }
}
