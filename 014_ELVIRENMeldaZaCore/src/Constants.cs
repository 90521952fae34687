using System.IO;

namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Project wide constants
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The AlriVan data directory
        /// </summary>
        public static string AlriVanDataPath { get; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "AlriVan");
        /// <summary>
        /// The AlriVan Reviews data directory
        /// </summary>
        public static string AlriVanReviewsDataPath { get; } = Path.Combine(AlriVanDataPath, "Reviews");

        /// <summary>
        /// System account name
        /// </summary>
        public const string LocalSystem = "NT AUTHORITY\\SYSTEM";

        // ETS JRT RSP Constants
        public const string ArgAutoSendRecords = "AutoSendRecords";
        /// <summary>
        /// These are const, so their values are compiled into every assembly that uses them.
        /// Changing a value needs those assemblies rebuilt as well.
        /// </summary>
        public const string ArgUpdateRSP = "UpdateRSP";
        public const string ArgReloadSettings = "ArgReloadSettings";
        public const string ArgMonitorServerInstance = "MonitorServerInstance";
        public const string ArgCheckVersion = "CheckVersion";
        public const string ArgFixFileSecurity = "FixFileSecurity";
        public const string ArgAutoManageRspPassword = "AutoManageRspPassword";
        public const string ArgChangeShopStatus = "ChangeShopStatus";
        public const string ArgKeepAlive = "KeepAlive";
        public const string ArgBackupInstaller = "BackupInstaller";

        public const string AccountId = "AccountID";
        public const string Application = "Application";
        public const string NewVersion = "NewVersion";
        public const string OldVersion = "OldVersion";
        public const string Project = "Project";
        public const string ReviewApp = "ReviewApp";
        public const string ReviewAppAccountId = "ReviewAppAccountId";

        // ETS New Keys
        public const string AlriVanSeqApiKey = "YOUR_SEQ_API_KEY";
        public const string AlriVanServiceSeqApiKey = "YOUR_SERVICE_SEQ_API_KEY";
        public const string SeqUrl = "https://logs.example";

        /// <summary>
        /// Replaces defined text in sql path strings with absolute paths.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ProcessReviewsPath(string path)
        {
            // AlriVanProgramData is replaced first, then ApplicationName. Matching is ordinal and
            // case-sensitive, and a null path throws. Example:
            // "%AlriVanProgramData%\%ApplicationName%.db3" becomes
            // "<CommonApplicationData>\AlriVan\Reviews\Reviews.db3".
            return path.Replace("%AlriVanProgramData%", AlriVanReviewsDataPath)
                       .Replace("%ApplicationName%", "Reviews");
        }
    }
}
