/*
 * Plain property holders for the app's configuration: minimum versions, database server, location
 * duty cycles, logging, network address and link priorities, and power thresholds. They have no
 * logic or defaults, so every int starts at zero and every string at null until it is set.
 */
namespace Zalretor.Chauffeur.Configuration
{
    // The sections of the app's configuration, read and written through IConfigurationService.

    public class ApplicationConfigurationSection
    {
        /// <summary>
        /// Versions are kept as plain text and are not parsed or compared here.
        /// </summary>
        public string ChaufferMinVersion { get; set; }
        public string CustomerMinVersion { get; set; }
    }

    public class ConfigConfigurationSection
    {
        public string ConfigMinVersion { get; set; }
    }

    public class DatabaseConfigurationSection
    {
        public string ServerName { get; set; }
    }

    // Seconds between location fixes at each power level
    public class LocationConfigurationSection
    {
        public int DutyCycleDefault { get; set; }
        public int DutyCycleHigh { get; set; }
        public int DutyCycleMed { get; set; }
        public int DutyCycleLow { get; set; }
    }

    public class LoggerConfigurationSection
    {
        public int SendOverNetwork { get; set; }
    }

    public class NetworkConfigurationSection
    {
        public string ServerAddr { get; set; }
        public int ServerPort { get; set; }
        public int PriorityLan { get; set; }
        public int PriorityWiFi { get; set; }
        public int PriorityCell { get; set; }
    }

    // Battery percentages bounding the power levels
    public class PowerConfigurationSection
    {
        public int PowerLevelHigh { get; set; }
        public int PowerLevelMed { get; set; }
        public int PowerLevelLow { get; set; }
    }
}
