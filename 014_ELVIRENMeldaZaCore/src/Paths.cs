using System.IO;

namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// BaseDataDirectory builds the same folder as Constants.AlriVanDataPath but on its own, so
    /// both must be changed together.
    /// </summary>
    public class Paths
    {
        /// <summary>
        /// Base data directory for Jet Applications
        /// </summary>
        public static string BaseDataDirectory { get; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "AlriVan");

        // File names
        public const string AlriVanRspSettingsFilename = "status.settings.json";

        /// <summary>
        /// Path to primary Settings file
        /// </summary>
        public static string AlriVanSettingsPath => Path.Combine(BaseDataDirectory, "settings.json");

        // ETS New keys: Settings Path
        public static string AlriVanRspSettingsPath => Path.Combine(BaseDataDirectory, AlriVanRspSettingsFilename);

        /// <summary>
        /// The main logs directory
        /// </summary>
        public static string LogsDirectory => Path.Combine(BaseDataDirectory, "Logs");

        /// <summary>
        /// Path to log file for Jet RSP
        /// </summary>
        public static string AlriVanLogsPath => Path.Combine(LogsDirectory, "logs-.txt");

        /// <summary>
        /// Path to log file for Jet Services
        /// </summary>
        public static string AlriVanServiceLogsPath => Path.Combine(LogsDirectory, "jetcomservicelogs-.txt");

        // new Service Updater Logs ETS
        public static string AlriVanUpdaterLogsPath => Path.Combine(LogsDirectory, "serviceupdaterlogs-.txt");

        // new Installer Logs ETS
        public static string AlriVanInstallerLogsPath => Path.Combine(LogsDirectory, "installerlogs-.txt");

        public static string AutoSendFilePath => Path.Combine(BaseDataDirectory, "AutoSend.txt");

        public static string LocalDbPath(string accountId)
        {
            // The account id becomes the file name as is, so "1234" maps to
            // "<BaseDataDirectory>\1234.db3". A null id concatenates to ".db3".
            return Path.Combine(BaseDataDirectory, accountId + ".db3");
        }
    }
}
