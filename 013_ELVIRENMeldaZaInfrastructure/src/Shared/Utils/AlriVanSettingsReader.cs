/*
 * Reads and writes AlriVanSettings as indented JSON under the common application data folder, or
 * at a path the caller gives. The read and save paths both retry on IOException up to three times,
 * with a five-second wait after each failure. Any other failure is logged and swallowed, so a read
 * returns default and a save simply does not happen. A settings object that has been read or saved
 * records its file path in SettingsFilePath, so a later Save() writes back to the same file.
 */
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Domain.Options;
using Serilog;
using System;
using System.IO;
using System.Threading;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Utils
{
    public class AlriVanSettingsReader : AlriVanSettings
    {
        #region Constants
        private const int NumberOfRetries = 3;
        private const int DelayOnRetry = 5000;
        #endregion

        #region Properties: SettingsPath
        [JsonIgnore]
        public static string SettingsPath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan", "settings.json");
        #endregion

        #region Methods: static
        public static AlriVanSettings ReadFromFile()
        {
            return ReadFromFile(SettingsPath);
        }

        /// <summary>
        /// Returns null when the file is missing, empty, unreadable or invalid JSON. Callers must
        /// handle a null result rather than expect an exception.
        /// </summary>
        public static AlriVanSettings ReadFromFile(string filePath)
        {
            return ReadFromFile<AlriVanSettings>(filePath);
        }

        /// <summary>
        /// A null argument falls back to SettingsPath, which ReadFromFile&lt;T&gt; would also do
        /// for a null or blank path.
        /// </summary>
        public static AlriVanSettings LoadFromFile(string filePath = null)
        {
            return ReadFromFile<AlriVanSettings>(filePath ?? SettingsPath);
        }
        #endregion

        #region Methods

        public static T ReadFromFile<T>()
        {
            return ReadFromFile<T>(SettingsPath);
        }

        public static T ReadFromFile<T>(string filePath)
        {
            var path = string.IsNullOrWhiteSpace(filePath) ? SettingsPath : filePath;

            try
            {
                if (!File.Exists(path))
                    return default;

                // A file locked three times in a row costs three 5000 ms waits, about 15 seconds
                // in all, before default is returned. The filter is always true inside the loop,
                // so the last failure is also caught rather than rethrown.
                for (var attempt = 1; attempt <= NumberOfRetries; attempt++)
                {
                    try
                    {
                        var jsonSettings = File.ReadAllText(path);
                        if (string.IsNullOrEmpty(jsonSettings))
                            return default;

                        var obj = JsonConvert.DeserializeObject<T>(jsonSettings);
                        // Only AlriVanSettings results get SettingsFilePath set; other T types are
                        // returned as deserialized.
                        if (obj is AlriVanSettings js)
                            js.SettingsFilePath = path;
                        return obj;
                    }
                    catch (IOException) when (attempt <= NumberOfRetries)
                    {
                        Thread.Sleep(DelayOnRetry);
                    }
                }

                return default;
            }
            catch (Exception e)
            {
                Log.Error(e, @"Failed to read settings from {Path}", path);
                return default;
            }
        }

        public override void Save()
        {
            Save(SettingsFilePath ?? SettingsPath);
        }

        public override void Save(string filePath)
        {
            try
            {
                // Convert null to string.empty so it's not lost during serialization
                if (string.IsNullOrEmpty(ApplicationName))
                    ApplicationName = string.Empty;

                // pick target
                var path = !string.IsNullOrWhiteSpace(filePath)
                    ? filePath
                    : (!string.IsNullOrWhiteSpace(SettingsFilePath) ? SettingsFilePath : SettingsPath);

                // make sure the instance knows where it lives *before* we serialize
                SettingsFilePath = path;

                // Path.GetDirectoryName returns null or empty for a bare file name, in which case
                // the current directory is used and nothing is created.
                var folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                for (var attempt = 1; attempt <= NumberOfRetries; attempt++)
                {
                    try
                    {
                        var json = JsonConvert.SerializeObject(this, Formatting.Indented);
                        File.WriteAllText(path, json);
                        return;
                    }
                    catch (IOException) when (attempt <= NumberOfRetries)
                    {
                        Thread.Sleep(DelayOnRetry);
                    }
                }
            }
            catch (Exception e)
            {
                // The path set above is logged, or the earlier value if the failure came before it
                // was assigned.
                Log.Error(e, @"Failed to save settings to {Path}", SettingsFilePath);
            }
        }
        #endregion
    }
}
