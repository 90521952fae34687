/*
 * Reads and writes the review-sync settings as JSON at a fixed path under the reviews data
 * directory. ReadFromFile and Save each try a file operation up to five times, sleeping one second
 * after each IOException. Both log any other failure instead of throwing. Reading returns default
 * when the file is missing, cannot be read or fails to parse, so for this class callers receive
 * null, not an instance with the property defaults.
 */
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Core.Constants;
using Serilog;

namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Settings for review sync, kept in their own file under the reviews data path. Unlike
    /// AlriVanSettings, saving takes no cross-process lock and does no merge, so every Save
    /// replaces the whole file.
    /// </summary>
    public class AlriVanReviewSettings
    {
        /// <summary>
        /// Five attempts with a 1000 ms sleep after each IOException, so a locked file can hold a
        /// caller for about five seconds.
        /// </summary>
        private const int NumberOfRetries = 5;
        private const int DelayOnRetry = 1000;

        public string AccountID { get; set; }
        public string DatabasePath { get; set; } = @"%AlriVanProgramData%\reviews.db3";
        public string Expression { get; set; } = "0 0/2 * * * ";
        public string PageSize { get; set; } = "100";

        public static string SettingsPath { get; } =
            Path.Combine(AppConstants.AlriVanReviewsDataPath, "settings.json");

        public static AlriVanReviewSettings ReadFromFile()
        {
            return ReadFromFile<AlriVanReviewSettings>();
        }

        public static T ReadFromFile<T>()
        {
            try
            {
                var path = SettingsPath;
                // A missing file returns at once, without retries or sleeping.
                if (!File.Exists(path)) return default(T);

                for (int i = 1; i <= NumberOfRetries; ++i)
                {
                    try
                    {
                        // A JSON parse error is not an IOException, so it skips the retries and
                        // lands in the outer catch.
                        return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
                    }
                    catch (IOException) when (i <= NumberOfRetries)
                    {
                        Thread.Sleep(DelayOnRetry);
                    }
                }
                // Reached only after all five reads hit IOException.
                return default(T);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to read settings");
                return default(T);
            }
        }

        public virtual void Save()
        {
            try
            {
                var fileInfo = new FileInfo(SettingsPath);
                // Creates the reviews data directory first so the very first Save on a machine can
                // write the file.
                if (!Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }

                for (int i = 1; i <= NumberOfRetries; ++i)
                {
                    try
                    {
                        // Serialized inside the loop, so each retry writes the values the object
                        // holds at that moment, and the whole file is replaced.
                        var json = JsonConvert.SerializeObject(this);
                        File.WriteAllText(SettingsPath, json);
                        return;
                    }
                    catch (IOException) when (i <= NumberOfRetries)
                    {
                        Thread.Sleep(DelayOnRetry);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to save settings");
            }
        }
    }
}
