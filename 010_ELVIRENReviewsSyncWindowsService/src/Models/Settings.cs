using Newtonsoft.Json;
using Serilog;
using System;
using System.IO;

namespace ELVIREN.ReviewsSync.WindowsService.Models
{
    /// <summary>
    /// Settings of the review sync, read from the reviews settings file that the main app saves
    /// (Reviews\settings.json under the AlriVan data folder).
    /// </summary>
    public class Settings
    {
        public static string ReviewsDataPath { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan", "Reviews");

        public static string SettingsPath { get; } = Path.Combine(ReviewsDataPath, "settings.json");

        public static Settings Instance { get; set; } = ReadFromFile();

        public string AccountID { get; set; }
        public string DatabasePath { get; set; } = @"%AlriVanProgramData%\reviews.db3";
        public string Expression { get; set; } = "0 0/2 * * * ";
        public string PageSize { get; set; } = "100";

        public static void Reload()
        {
            Instance = ReadFromFile();
        }

        /// <summary>
        /// A missing or unreadable file gives the defaults.
        /// </summary>
        private static Settings ReadFromFile()
        {
            try
            {
                if (File.Exists(SettingsPath))
                {
                    return JsonConvert.DeserializeObject<Settings>(File.ReadAllText(SettingsPath)) ?? new Settings();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to read settings");
            }
            return new Settings();
        }

        public string GetDatabasePath()
        {
            return DatabasePath.Replace("%AlriVanProgramData%", ReviewsDataPath)
                .Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
