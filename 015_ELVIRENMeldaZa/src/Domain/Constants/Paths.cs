/*
 * Builds the locations of the settings, log, auto-send and per-account database files. All of them
 * sit under an AlriVan folder in the common application data directory, the same folder as
 * AppConstants.AlriVanDataPath. BaseDataDirectory is resolved once, while the expression-bodied
 * properties recombine it on every read.
 */
using System;
using System.IO;

namespace ELVIREN.MeldaZa.Domain.Constants
{
    public class Paths
    {
        public const string AlriVanRspSettingsFilename =
            "status.settings.json";
        public const string AlriVanNotificationSettingsFilename =
            "notification.settings.json";
        public static string BaseDataDirectory { get; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan");

        public static string AlriVanSettingsPath =>
            Path.Combine(BaseDataDirectory, "settings.json");

        public static string AlriVanRspSettingsPath =>
            Path.Combine(BaseDataDirectory, AlriVanRspSettingsFilename);

        public static string AlriVanNotificationSettingsPath =>
            Path.Combine(BaseDataDirectory, AlriVanNotificationSettingsFilename);

        public static string LogsDirectory =>
            Path.Combine(BaseDataDirectory, "Logs");

        public static string AlriVanLogsPath =>
            Path.Combine(LogsDirectory, "logs-.txt");

        public static string AlriVanServiceLogsPath =>
            Path.Combine(LogsDirectory, "jetcomservicelogs-.txt");

        public static string AlriVanUpdaterLogsPath =>
            Path.Combine(LogsDirectory, "serviceupdaterlogs-.txt");

        public static string AlriVanInstallerLogsPath =>
            Path.Combine(LogsDirectory, "installerlogs-.txt");

        public static string AutoSendFilePath =>
            Path.Combine(BaseDataDirectory, "AutoSend.txt");

        /// <summary>
        /// Appends .db3 to the account id, so "A1" maps to BaseDataDirectory\A1.db3. The id is used
        /// as given, so separators or an empty id change the resulting path.
        /// </summary>
        public static string LocalDbPath(string accountId)
        {
            return Path.Combine(BaseDataDirectory, accountId + ".db3");
        }
    }
}
