/*
 * Installs the app when the registry holds no version for it. Update fetches key=value text from
 * the config URL, downloads the installer it names into an updates folder under common application
 * data, then runs msiexec quietly with elevation. The installer's log lines are copied into
 * Serilog debug output. Update returns false when a version is already found, and true after any
 * install attempt, whether or not the install succeeded.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace AlriVan.Utils
{
    public class Updater
    {
        private readonly string _appName;
        /// <summary>
        /// Fixed publisher, used both in the registry paths and in the download folder.
        /// </summary>
        private readonly string _publisher = "AlriVan";
        private readonly string _configPath;

        public Updater(string appName, string configPath)
        {
            _appName = appName;
            _configPath = configPath;
        }

        /// <summary>
        /// Perform updating
        /// </summary>
        public bool Update()
        {
            // Any version found ends the method; versions are not compared.
            Version oldVersion = GetVersion(_publisher, _appName);
            if (oldVersion != null)
            {
                Log.Debug("The current version is: {AppVersion}", oldVersion);
                // We don't have to update it and we should run the app
                return false;
            }
            // It is required to install the app
            Log.Information("Could not find the app ({AppName}) installed so trying to install the app", _appName);
            
            // Run update
            var configData = Parse(Get(_configPath));
            // A missing URL, ServerFileName or Size key throws KeyNotFoundException, and a
            // non-numeric Size makes int.Parse throw.
            string url = configData["URL"];
            string filename = configData["ServerFileName"];
            int size = int.Parse(configData["Size"]);
            // May return an earlier download instead of fetching again; see Download.
            string filepath = Download(url, filename, size);

            // GetTempFileName creates an empty file, and msiexec writes its log into it through
            // /log.
            string logFile = Path.GetTempFileName();
            // The runas verb asks for elevation, and it works only with UseShellExecute set to
            // true.
            var processInfo = new ProcessStartInfo()
            {
                UseShellExecute = true,//shell execute is required for the "runas" verb to request elevation. Installer output is captured through the log file instead.
                CreateNoWindow = true,//important to add this option . without this, you will get a black cmd for fraction of second
                RedirectStandardOutput = false, //redirection is not available with shell execute; output goes to the log file
                RedirectStandardError = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = "msiexec",
                Arguments = "/i \"" + filepath + "\" /quiet /norestart /log \"" + logFile + "\"",
                Verb = "runas"
            };

            Log.Debug("Start installing");
            try
            {
                // If elevation is refused or msiexec cannot start, the exception is logged and the
                // method still continues.
                Process.Start(processInfo).WaitForExit();
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Failed to install");
            }
            try
            {
                // ReadLines reads lazily, so the file is closed only once the loop finishes,
                // before Delete runs.
                var installationLog = File.ReadLines(logFile);
                foreach (var line in installationLog)
                    Log.Debug(line);
                File.Delete(logFile);
            }
            catch (Exception exc)
            {
                Log.Error(exc, "Failed to delete temp files");
            }
            Log.Debug("Install finished");

            // Verify the status
            oldVersion = GetVersion(_publisher, _appName);
            // The re-read version is only logged; the method returns true even if it is still
            // null.
            Log.Debug("The current version is: {AppVersion}", oldVersion);

            return true;
        }

        static IDictionary<string, string> Parse(string text)
        {
            var map = new Dictionary<string, string>();
            // Example: "URL=a=b" gives key "URL" and value "a=b". Only keys are trimmed, lines
            // without '=' are skipped, and a repeated key keeps its last value.
            foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var items = line.Split('=');
                if (items.Length >= 2)
                {
                    var key = items[0].Trim();
                    var value = string.Join("=", items.Skip(1));
                    map[key] = value;
                }
            }
            return map;
        }

        public static Version GetVersion(string publisher, string appName)
        {
            foreach (string basePath in new[] {
                @"SOFTWARE\Wow6432Node\" + publisher + @"\" + appName,
                @"SOFTWARE\" + publisher + @"\" + appName,
            })
            {

                var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(basePath);
                // A missing Version value, or one that is not a version string, throws.
                if (key != null)
                    return new Version(key.GetValue("Version").ToString());
            }
            return null;
        }

        /// <summary>
        /// Downloads the whole response as a string, blocking until it completes.
        /// </summary>
        public static string Get(string url)
        {
            using (var client = new WebClient())
                return client.DownloadString(url);
        }


        public string Download(string url, string filename, int expectedFileSize)
        {
            string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _publisher, _appName, "updates");
            if (!Directory.Exists(userDir))
            {
                Directory.CreateDirectory(userDir);
            }
            string localFilePath = Path.Combine(userDir, filename);
            if (File.Exists(localFilePath))
            {
                // The size is the only check on a cached file. With 1048576 expected and 1000
                // bytes on disk, the file is deleted and downloaded again.
                if (new FileInfo(localFilePath).Length == expectedFileSize)
                    return localFilePath;
                else
                    File.Delete(localFilePath);
            }
            using (var client = new WebClient())
                client.DownloadFile(url, localFilePath);
            return localFilePath;
        }
    }
}
