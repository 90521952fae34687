/*
 * Supplies shared constants for the program: machine-wide data, settings, log and database paths,
 * command argument names, product and publisher names, endpoint addresses and log keys.
 * AppConstants and Paths each build the same root folder, "AlriVan" under the common application
 * data folder, and each resolves it once when its type is first used. Paths builds every file
 * location from that root, so changing the root moves settings, logs, the auto-send file and the
 * per-account databases together. ProductInfo supplies the running program's version.
 */
using System;
using System.IO;

namespace ELVIREN.MeldaZa.Core.Constants
{
    public static class AppConstants
    {
        /// <summary>
        /// Resolved once from the common application data folder, which is shared by all users of
        /// the machine rather than one user's profile.
        /// </summary>
        public static string AlriVanDataPath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan");
        
        public static string AlriVanReviewsDataPath { get; } = Path.Combine(AlriVanDataPath, "Reviews");

        /// <summary>
        /// Replaces every occurrence of both placeholders, so
        /// "%AlriVanProgramData%\%ApplicationName%.log" becomes "&lt;common
        /// data&gt;\AlriVan\Reviews\Reviews.log"; a null path throws.
        /// </summary>
        public static string ProcessReviewsPath(string path) { return path.Replace("%AlriVanProgramData%", AlriVanReviewsDataPath).Replace("%ApplicationName%", "Reviews"); }

        public const string LocalSystem = @"NT AUTHORITY\SYSTEM";
        public const string ArgAutoSendRecords = "AutoSendRecords";
        public const string ArgUpdateRSP = "UpdateRSP";
        /// <summary>
        /// Unlike its neighbours, this value keeps the "Arg" prefix, so any text matched against it
        /// must include that prefix.
        /// </summary>
        public const string ArgReloadSettings = "ArgReloadSettings";
        public const string ArgMonitorServerInstance = "MonitorServerInstance";
        public const string ArgCheckVersion = "CheckVersion";
        public const string ArgFixFileSecurity = "FixFileSecurity";
        public const string ArgAutoManageRspPassword = "AutoManageRspPassword";
        public const string ArgChangeShopStatus = "ChangeShopStatus";
        public const string ArgKeepAlive = "KeepAlive";
        public const string ArgBackupInstaller = "BackupInstaller";
        
        public const string MeldaZa = "MeldaZa";

        public const string MeldaZaUpdater = "MeldaZaUpdater";

        public const string AlriVanInstaller = "AlriVanInstaller";

        public const string AlriVanInstallerUpdater = "AlriVanInstallerUpdater";

        /// <summary>
        /// Matches the name of the data folder built above, while PublisherName below is the
        /// current publisher.
        /// </summary>
        public const string LegacyPublisherName = "AlriVan";

        public const string PublisherName = "Northwind Publishing";
        
        /// <summary>
        /// One update list address per environment: default, dev and uat.
        /// </summary>
        public const string DefaultAlriVanInstallerUpdateUrl = "https://installer.example/AlriVanInstaller/updates.txt";
        
        public const string DevAlriVanInstallerUpdateUrl = "https://installer.example/AlriVanInstaller/dev/updates.txt";

        public const string UatAlriVanInstallerUpdateUrl = "https://installer.example/AlriVanInstaller/uat/updates.txt";

        public const string DefaultApiBaseUrl = "https://api.example";

        public const string AccountId = "AccountID";
        public const string Application = "Application";
        public const string NewVersion = "NewVersion";
        public const string OldVersion = "OldVersion";
        public const string Project = "Project";
        public const string ReviewApp = "ReviewApp";
        public const string ReviewAppAccountId = "ReviewAppAccountId";

        public const string AlriVanSeqApiKey = "<SEQ_API_KEY>";
        public const string AlriVanServiceSeqApiKey = "<SERVICE_SEQ_API_KEY>";
        public const string SeqUrl = "https://logs.example";
    }

    /// <summary>
    /// Non-static, though every member is static; BaseDataDirectory repeats the root computation in
    /// AppConstants, and the arrow properties recombine their paths on each access.
    /// </summary>
    public class Paths
    {
        public static string BaseDataDirectory { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan");
        /// <summary>
        /// Kept as a constant so code that needs only the file name uses the same value as
        /// AlriVanRspSettingsPath.
        /// </summary>
        public const string AlriVanRspSettingsFilename = "status.settings.json";
        public static string AlriVanSettingsPath => Path.Combine(BaseDataDirectory, "settings.json"); 
        public static string AlriVanRspSettingsPath => Path.Combine(BaseDataDirectory, AlriVanRspSettingsFilename);
        public static string LogsDirectory => Path.Combine(BaseDataDirectory, "Logs");
        /// <summary>
        /// Each log name ends in a hyphen before ".txt", which fits a Serilog rolling file sink
        /// that inserts its date stamp just before the extension.
        /// </summary>
        public static string AlriVanLogsPath => Path.Combine(LogsDirectory, @"logs-.txt");
        public static string AlriVanServiceLogsPath => Path.Combine(LogsDirectory, @"jetcomservicelogs-.txt");
        public static string AlriVanUpdaterLogsPath => Path.Combine(LogsDirectory, @"serviceupdaterlogs-.txt");
        public static string AlriVanInstallerLogsPath => Path.Combine(LogsDirectory, @"installerlogs-.txt");
        public static string AutoSendFilePath => Path.Combine(BaseDataDirectory, "AutoSend.txt");
        /// <summary>
        /// The account id is inserted unchanged, so id "42" gives "&lt;root&gt;\42.db3"; each
        /// account gets its own file.
        /// </summary>
        public static string LocalDbPath(string accountId) => Path.Combine(BaseDataDirectory, $"{accountId}.db3");
    }

    public static class ProductInfo
    {
        /// <summary>
        /// Taken from the entry assembly, not this library, so logs report the version of whichever
        /// program is running.
        /// </summary>
        public static string Version { get; } = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
    }
}
