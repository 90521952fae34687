/*
 * Holds the multi-shop appointment sync settings as JSON under the common application data folder,
 * apart from AlriVanSettings. GetSettings loads the file or returns defaults, and Save writes it
 * back on one line.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
namespace ZaldeLor.Models
{
    public class AppointmentSyncSettingItem
    {
        public bool IsEnabled { get; set; }
        public int ShopNumber { get; set; }
        public string AccountId { get; set; }
        public bool IsInsertAppointmentOnly { get; set; }
    }
    /// <summary>
    /// Settings for multi-shop appointment sync, stored apart from the main AlriVan settings file.
    /// </summary>
    class SyncSettings
    {
        public string ApplicationName { get; set; } = string.Empty;
        public string ConnectionString { get; set; } = string.Empty;
        /// <summary>
        /// "off" makes the multi-shop job's expression empty, so default settings leave that job
        /// unscheduled.
        /// </summary>
        public string Schedule { get; set; } = "off";
        public List<AppointmentSyncSettingItem> ShopSettings { get; set; } = new List<AppointmentSyncSettingItem>(0);

        public static string SettingsPath
        {
            get
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "AlriVan", "AlriVanAppointmentSync");
                // The getter creates the folder on every access, so Save can write even on a fresh
                // machine.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return Path.Combine(folder, "appsettings.json");
            }
        }
        public static SyncSettings GetSettings()
        {
            if(File.Exists(SettingsPath))
            {
                // Keys absent from the JSON keep the defaults set by the property initializers.
                return JsonConvert.DeserializeObject<SyncSettings>(File.ReadAllText(SettingsPath));
            }
            return new SyncSettings();
        }
        public void Save()
        {
            File.WriteAllText(SettingsPath, JsonConvert.SerializeObject(this, Formatting.None));
        }
    }
}
