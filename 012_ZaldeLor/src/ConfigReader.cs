/*
 * Exposes appSettings values from the application configuration as static properties that are read
 * on each access. The three API values are null when their keys are missing, while each cron
 * expression falls back to a built-in default.
 */
using System.Configuration;

namespace ZaldeLor
{
    internal static class ConfigReader
    {
        public static string ApiHost => ConfigurationManager.AppSettings["API:Host"];

        public static string ApiUsername => ConfigurationManager.AppSettings["API:Username"];

        public static string ApiPassword => ConfigurationManager.AppSettings["API:Password"];

        public static string AutoAppStartCronExpression => ConfigurationManager.AppSettings["AutoAppStartCronExpression"] ?? "*/5 * * * *";
        
        public static string AutoManageRspPasswordCronExpression => ConfigurationManager.AppSettings["AutoManageRspPasswordCronExpression"] ?? "@midnight";

        /// <summary>
        /// Reads the key AutoSendInterval, which differs from the property name.
        /// </summary>
        public static string AutoSendIntervalCronExpression => ConfigurationManager.AppSettings["AutoSendInterval"] ?? "@hourly";

        public static string CheckVersionCronExpression => ConfigurationManager.AppSettings["CheckVersionCronExpression"] ?? "@hourly";

        /// <summary>
        /// Reads the key FixPermissionCronExpression, which differs from the property name.
        /// </summary>
        public static string FixFilePermissionCronExpression => ConfigurationManager.AppSettings["FixPermissionCronExpression"] ?? "* */6 * * *";

        public static string MonitorSQLServerInstanceCronExpression => ConfigurationManager.AppSettings["MonitorSQLServerInstanceCronExpression"] ?? "@hourly";

        public static string AutoUpdaterCronExpression => ConfigurationManager.AppSettings["AutoUpdaterCronExpression"] ?? "@hourly";

        public static string SyncVastCompaniesCronExpression => ConfigurationManager.AppSettings["SyncVastCompaniesCronExpression"] ?? "@daily";
    }
}
