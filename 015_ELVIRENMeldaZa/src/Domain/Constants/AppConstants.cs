/*
 * Central string constants for the applications: argument names, app identifiers, publisher names,
 * update and API endpoints, key names and logging settings. It also holds the shared data folder
 * and a helper that expands placeholders in review paths. Everything is static and needs no setup.
 * The two path properties are computed once, when the class is first used, and ProcessReviewsPath
 * builds on AlriVanReviewsDataPath.
 */
using System;
using System.IO;

namespace ELVIREN.MeldaZa.Domain.Constants
{
    public static class AppConstants
    {
        public const string LocalSystem = "NT AUTHORITY\\SYSTEM";

        #region Arguments

        public const string ArgAutoSendRecords = "AutoSendRecords";
        public const string ArgUpdateRSP = "UpdateRSP";
        /// <summary>
        /// Unlike its neighbours, this value keeps the Arg prefix, so matching against it must use
        /// the constant's value rather than the member name.
        /// </summary>
        public const string ArgReloadSettings = "ArgReloadSettings";
        public const string ArgMonitorServerInstance = "MonitorServerInstance";
        public const string ArgCheckVersion = "CheckVersion";
        public const string ArgFixFileSecurity = "FixFileSecurity";
        public const string ArgAutoManageRspPassword = "AutoManageRspPassword";
        public const string ArgChangeShopStatus = "ChangeShopStatus";
        public const string ArgKeepAlive = "KeepAlive";
        public const string ArgBackupInstaller = "BackupInstaller";

        #endregion

        #region Apps

        public const string MeldaZa = "MeldaZa";
        public const string MeldaZaUpdater = "MeldaZaUpdater";
        public const string AlriVanInstaller = "AlriVanInstaller";
        public const string AlriVanInstallerUpdater = "AlriVanInstallerUpdater";

        #endregion

        #region Update URL

        public const string LegacyPublisherName = "AlriVan";
        public const string PublisherName = "Sample Publisher Inc";

        /// <summary>
        /// The default, dev and UAT update lists differ only in the folder segment before
        /// updates.txt.
        /// </summary>
        public const string DefaultAlriVanInstallerUpdateUrl =
            "https://installer.example/AlriVanInstaller/updates.txt";
        public const string DevAlriVanInstallerUpdateUrl =
            "https://installer.example/AlriVanInstaller/dev/updates.txt";
        public const string UatAlriVanInstallerUpdateUrl =
            "https://installer.example/AlriVanInstaller/uat/updates.txt";

        #endregion

        #region Base API URL

        public const string DefaultApiBaseUrl = "https://api.example";

        #endregion

        #region Constants

        public const string AccountId = "AccountID";
        public const string Application = "Application";
        public const string NewVersion = "NewVersion";
        public const string OldVersion = "OldVersion";
        public const string Project = "Project";
        public const string ReviewApp = "ReviewApp";
        public const string ReviewAppAccountId = "ReviewAppAccountId";

        #endregion

        #region Logging

        public const string AlriVanSeqApiKey = "<SEQ_API_KEY>";
        public const string AlriVanServiceSeqApiKey = "<SEQ_SERVICE_API_KEY>";

        public const string SeqUrl = "https://logs.example";

        /// <summary>
        /// Initialised once; it resolves to the same folder as Paths.BaseDataDirectory.
        /// </summary>
        public static string AlriVanDataPath { get; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan");

        public static string AlriVanReviewsDataPath { get; } = Path.Combine(AlriVanDataPath, "Reviews");

        /// <summary>
        /// Replaces both tokens with ordinal, case-sensitive matching, so
        /// "%AlriVanProgramData%\%ApplicationName%.log" becomes the Reviews folder under
        /// AlriVanDataPath followed by \Reviews.log. A null path throws.
        /// </summary>
        public static string ProcessReviewsPath(string path)
        {
            return path.Replace("%AlriVanProgramData%", AlriVanReviewsDataPath)
                       .Replace("%ApplicationName%", "Reviews");
        }

        #endregion
    }
}
