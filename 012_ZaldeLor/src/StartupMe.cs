/*
 * Prepares the machine before the service works. Start migrates old XML user settings into the
 * JSON settings file, applies per-machine Excel overrides, and sets access rights on files and
 * folders the app uses. The migration runs only while the JSON file is absent. It takes the values
 * from the newest version folder of the old store, maps each one to an AlriVanSettings property
 * with a typed default, saves the file and sets its ACL. RemoveInstalledVersion is a separate
 * public step that deletes matching uninstall entries from the registry.
 */
using ZaldeLor.Extensions;
using Microsoft.Win32;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Data;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AppConstants = ELVIREN.MeldaZa.Core.Constants.AppConstants;
namespace ZaldeLor
{
    public class StartupMe
    {
        public ILogger Log { get; } = Serilog.Log.ForContext<StartupMe>();
        private readonly string _assemblyDirectory;
        /// <summary>
        /// The assembly folder anchors the Chrome and App_Data paths used by FixesAccessRights.
        /// </summary>
        public StartupMe()
        {
            var assemblyPath = Assembly.GetExecutingAssembly().Location;
            _assemblyDirectory = Path.GetDirectoryName(assemblyPath);
        }
        /// <summary>
        /// Conversion must come first so ReadFromFile finds the JSON file it creates. Conversion,
        /// the override and the access fixes each catch their own errors, so only an exception from
        /// ReadFromFile reaches the outer catch and skips FixesAccessRights.
        /// </summary>
        public void Start()
        {
            try
            {
                Log.Debug("Running OnBeforeInstall");
                ConvertSettingsToJson();
                // The overridden result is saved to disk inside OverrideWithExcel.
                AlriVanSettings.ReadFromFile()
                    .OverrideWithExcel();
                FixesAccessRights();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to run OnBeforeInstall");
            }
        }
        private void ConvertSettingsToJson()
        {
            try
            {
                // Once the JSON file exists, the migration is finished, so later starts go
                // straight to the override.
                if (File.Exists(Paths.AlriVanSettingsPath))
                {
                    //we are already using AlriVanSettings.Json
                    return;
                }
                Log.Debug("Converting settings to JSON");
                // deleteAfterRead is false, so the old folders stay in place; maxVersion stays
                // 0.0.0 when no user.config was read.
                var values = ReadFromSettings("AlriVan", out var maxVersion, false);
                Log.Debug("Reading settings from {0}", maxVersion);
                // Each property takes the value stored under its own name, and a missing name
                // falls back to an empty string, false, 0 or the current time by type. Boolean
                // text other than true or false makes bool.Parse throw, which abandons the whole
                // conversion, writes no JSON, and leaves it to be tried again at the next start.
                var settings = new AlriVanSettings
                {
                    AccountID = ReadString(values,nameof(AlriVanSettings.AccountID)),
                    ApplicationName = ReadString(values,nameof(AlriVanSettings.ApplicationName)),
                    AutoChangeRspPassword = ReadBoolean(values, nameof(AlriVanSettings.AutoChangeRspPassword)),
                    AutoFluentTabsID = ReadString(values, nameof(AlriVanSettings.AutoFluentTabsID)),
                    BusinessInformation = ReadString(values, nameof(AlriVanSettings.BusinessInformation)),
                    ConnectionString = ReadString(values,nameof(AlriVanSettings.ConnectionString)),
                    DatabaseName = ReadString(values, nameof(AlriVanSettings.DatabaseName)),
                    DataSendTime = ReadDateTime(values, nameof(AlriVanSettings.DataSendTime)),
                    DestinationDBName = ReadString(values, nameof(AlriVanSettings.DestinationDBName)),
                    FilePassword  = ReadString(values, nameof(AlriVanSettings.FilePassword)),
                    FilePath= ReadString(values, nameof(AlriVanSettings.FilePath)),
                    FilePathDBName = ReadString(values, nameof(AlriVanSettings.FilePathDBName)),
                    FilePathIsConnectionString = ReadBoolean(values, nameof(AlriVanSettings.FilePathIsConnectionString)),
                    FilePathVdb3 = ReadString(values, nameof(AlriVanSettings.FilePathVdb3)),
                    FileUserName = ReadString(values, nameof(AlriVanSettings.FileUserName)),
                    IsAddTableInLocal = ReadBoolean(values, (nameof(AlriVanSettings.IsAddTableInLocal))),
                    Friday = ReadString(values, nameof(AlriVanSettings.Friday)),
                    FridayTime =ReadString(values, nameof(AlriVanSettings.FridayTime)),
                    GetFileAndDBPath = ReadString(values, nameof(AlriVanSettings.GetFileAndDBPath)),
                    IsAutoSendEnabled = ReadBoolean(values, nameof(AlriVanSettings.IsAutoSendEnabled)),
                    IsChromeOpen = ReadBoolean(values, nameof(AlriVanSettings.IsChromeOpen)),
                    IsMsiInstall = ReadBoolean(values, nameof(AlriVanSettings.IsMsiInstall)),
                    IsPortalAutoLaunch =ReadBoolean(values, nameof(AlriVanSettings.IsPortalAutoLaunch)),
                    IsPortalUpdate = ReadBoolean(values, nameof(AlriVanSettings.IsPortalUpdate)),
                    IsScrapingTimeAdded = ReadBoolean(values, nameof(AlriVanSettings.IsScrapingTimeAdded)),
                    IsStatusReady = ReadBoolean(values, nameof(AlriVanSettings.IsStatusReady)),
                    IsTrayIconSet = ReadBoolean(values, nameof(AlriVanSettings.IsTrayIconSet)),
                    Monday = ReadString(values, nameof(AlriVanSettings.Monday)),
                    MondayTime =ReadString(values, nameof(AlriVanSettings.MondayTime)),
                    MongoDBValue = ReadInteger(values, nameof(AlriVanSettings.MongoDBValue)),
                    MultipleDatabase = ReadString(values, nameof(AlriVanSettings.MultipleDatabase)),
                    PortalPassword = ReadString(values, nameof(AlriVanSettings.PortalPassword)),
                    PortalSyncEndTime = ReadDateTime(values, nameof(AlriVanSettings.PortalSyncEndTime)),
                    PortalSyncIntervalType = ReadString(values, nameof(AlriVanSettings.PortalSyncIntervalType)),
                    PortalSyncIntervalValue = ReadInteger(values, nameof(AlriVanSettings.PortalSyncIntervalValue)),
                    PortalSyncTime = ReadDateTime(values, nameof(AlriVanSettings.PortalSyncTime)),
                    PortalUserName = ReadString(values, nameof(AlriVanSettings.PortalUserName)),
                    PreviousDateTime = ReadDateTime(values, nameof(AlriVanSettings.PreviousDateTime)),
                    Saturday = ReadString(values, nameof(AlriVanSettings.Saturday)),
                    SaturdayTime = ReadString(values, nameof(AlriVanSettings.SaturdayTime)),
                    ScrapingTime = ReadDateTime(values, nameof(AlriVanSettings.ScrapingTime)),
                    ScrapType = ReadString(values, nameof(AlriVanSettings.ScrapType)),
                    ShopInformation = ReadString(values, nameof(AlriVanSettings.ShopInformation)),
                    SMSROInfo = ReadString(values, nameof(AlriVanSettings.SMSROInfo)),
                    SourceConnectionString = ReadString(values, nameof(AlriVanSettings.SourceConnectionString)),
                    SourceDBName = ReadString(values, nameof(AlriVanSettings.SourceDBName)),
                    SqlIsConnectionString = ReadBoolean(values, nameof(AlriVanSettings.SqlIsConnectionString)),
                    SqlPassword = ReadString(values, nameof(AlriVanSettings.SqlPassword)),
                    SQlIsWindowAuthentication = ReadBoolean(values, nameof(AlriVanSettings.SQlIsWindowAuthentication)),
                    SqlServerName = ReadString(values, nameof(AlriVanSettings.SqlServerName)),
                    SqlUsername = ReadString(values, nameof(AlriVanSettings.SqlUsername)),
                    Sunday = ReadString(values, nameof(AlriVanSettings.Sunday)),
                    SundayTime = ReadString(values, nameof(AlriVanSettings.SundayTime)),
                    SyncAAAStandardNotes = ReadBoolean(values, nameof(AlriVanSettings.SyncAAAStandardNotes)),
                    SyncAppointmentDuration = ReadString(values, nameof(AlriVanSettings.SyncAppointmentDuration)),
                    SyncAutoSendDays = ReadDouble(values, nameof(AlriVanSettings.SyncAutoSendDays)),
                    Thursday = ReadString(values, nameof(AlriVanSettings.Thursday)),
                    ThursdayTime = ReadString(values, nameof(AlriVanSettings.ThursdayTime)),
                    Tuesday = ReadString(values, nameof(AlriVanSettings.Tuesday)),
                    TuesdayTime = ReadString(values, nameof(AlriVanSettings.TuesdayTime)),
                    VehicelsPath = ReadString(values, nameof(AlriVanSettings.VehicelsPath)),
                    VerifiedOn = ReadBoolean(values, nameof(AlriVanSettings.VerifiedOn)),
                    Wednesday = ReadString(values, nameof(AlriVanSettings.Wednesday)),
                    WednesdayTime = ReadString(values, nameof(AlriVanSettings.WednesdayTime))
                };
                settings.Save();
                // The new JSON file gets the same FileService allow ACL that FixesAccessRights
                // gives the app's other files.
                FileService.SetFileAllowAcl(Paths.AlriVanSettingsPath);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to convert settings to JSON");
            }
        }
        /// <summary>
        /// Missing names read as an empty string rather than null.
        /// </summary>
        private static string ReadString(IDictionary<string, string> dict,string name)
        {
            if (dict.ContainsKey(name))
            {
                return dict[name];
            }
            return string.Empty;
        }
        /// <summary>
        /// Empty or missing gives false, and "True" or "FALSE" parse after lowering; any other
        /// text, such as "1", throws FormatException to the caller.
        /// </summary>
        private static bool ReadBoolean(IDictionary<string,string> dict,string name)
        {
            if (dict.ContainsKey(name))
            {
                
                var value = dict[name];
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
                return bool.Parse(value.ToLower());
            }
            return false;
        }
        /// <summary>
        /// Missing or empty values become the current time, but text that fails to parse becomes
        /// DateTime.MinValue, the default TryParse leaves; parsing follows the current culture.
        /// </summary>
        private static DateTime ReadDateTime(IDictionary<string, string> dict, string name)
        {
            if (dict.ContainsKey(name))
            {
                var value = dict[name];
                if (string.IsNullOrEmpty(value))
                {
                    return DateTime.Now;
                }
                DateTime.TryParse(value, out var date);
                return date;
            }
            return DateTime.Now;
        }
        /// <summary>
        /// Missing, empty or unparsable text gives 0; parsing uses the current culture, so a
        /// decimal comma or point is read by the machine's locale.
        /// </summary>
        private static double ReadDouble(IDictionary<string, string> dict, string name)
        {
            if (dict.ContainsKey(name))
            {
                var value = dict[name];
                if (string.IsNullOrEmpty(value))
                {
                    return 0;
                }
                double.TryParse(value, out var val);
                return val;
            }
            return 0;
        }
        /// <summary>
        /// Missing, empty or unparsable text gives 0, including numbers outside the int range such
        /// as "3000000000".
        /// </summary>
        private static int ReadInteger(IDictionary<string, string> dict, string name)
        {
            if (dict.ContainsKey(name))
            {
                var value = dict[name];
                if (string.IsNullOrEmpty(value))
                {
                    return 0;
                }
                int.TryParse(value , out var val);
                return val;
            }
            return 0;
        }
        private IDictionary<string, string> ReadFromSettings(string appName, out Version maxVersion, bool deleteAfterRead = true)
        {
            var dict = new Dictionary<string, string>();
            var dir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                appName);
            maxVersion = new Version(0, 0, 0);
            // Directory.GetDirectories throws if the appName folder does not exist;
            // ConvertSettingsToJson catches and logs that.
            foreach (var folder in Directory.GetDirectories(dir, $"{appName}.exe*"))
            {
                foreach (var versionFolder in Directory.GetDirectories(folder))
                {
                    var folderVersions =
                        new Version(versionFolder.Split(Path.DirectorySeparatorChar).Last());
                    if (folderVersions > maxVersion)
                    {
                        dict.Clear();
                        var path = Path.Combine(versionFolder, "user.config");
                        if (!File.Exists(path))
                        {
                            continue;
                        }
                        var doc = new System.Xml.XmlDocument();
                        doc.Load(path);
                        Log.Information("Path: {0}", path);
                        // Each setting element gives its name attribute and the text of its first
                        // child, the stored value; a name seen twice keeps its first value.
                        var nodes = doc.SelectNodes(@"//setting");
                        if (nodes is null)
                        {
                            continue;
                        }
                        foreach (System.Xml.XmlNode node in nodes)
                        {
                            var name = node.Attributes["name"].Value;
                            var value = node.FirstChild.InnerText;
                            if (!dict.ContainsKey(name))
                            {
                                dict.Add(name, value);
                            }
                        }
                        maxVersion = folderVersions;
                    }
                    // With deleteAfterRead, each version folder is removed recursively after it
                    // has been considered.
                    if (deleteAfterRead)
                    {
                        Directory.Delete(versionFolder, true);
                    }
                }
                // Deleted without recursion, so this succeeds only if the exe folder is empty by
                // now.
                if (deleteAfterRead)
                {
                    Directory.Delete(folder);
                }
            }
            return dict;
        }
        /// <summary>
        /// The Chrome folder is created first so its ACL can be set before the app has used it. All
        /// four ACL calls share one try, so a failure on one path skips the paths after it.
        /// </summary>
        private void FixesAccessRights()
        {
            try
            {
                Log.Debug("Running FixesAccessRights");
                var chromeDir = Path.Combine(_assemblyDirectory, "Chrome");
                if (!Directory.Exists(chromeDir))
                {
                    Directory.CreateDirectory(chromeDir);
                }
                FileService.SetDirectoryAllowAcl(chromeDir);
                // RspClient.Instance supplies its own settings path, while the cache and local
                // database files sit at fixed names.
                FileService.SetFileAllowAcl(RspClient.Instance.GetSettingsPath());
                FileService.SetFileAllowAcl(Path.Combine(AppConstants.AlriVanDataPath, "cache.dat"));
                FileService.SetFileAllowAcl(Path.Combine(_assemblyDirectory, "App_Data", "smsdblocal.sdf"));
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to fix access rights");
            }
        }
        /// <summary>
        /// Deletes every uninstall registry entry whose DisplayName contains appName, in both the
        /// 64-bit and 32-bit views.
        /// </summary>
        public void RemoveInstalledVersion(string appName)
        {
            try
            {
                Log.Debug("Running RemoveInstalledVersion. {0}", appName);
                foreach (var location in new[] { @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall" })
                {
                    // Opened writable because DeleteSubKeyTree needs a writable parent; without
                    // rights to do this, an exception reaches the outer catch, which logs it only
                    // at Debug level.
                    var subKey = Registry.LocalMachine.OpenSubKey(location, true);
                    if (subKey == null)
                    {
                        continue;
                    }
                    // GetSubKeyNames returns an array taken before any deletion, so removing
                    // entries inside the loop does not disturb the enumeration.
                    foreach (var name in subKey.GetSubKeyNames())
                    {
                        // Each entry is opened read-only; only DisplayName decides deletion, and
                        // DisplayVersion is just logged.
                        var valueKey = subKey.OpenSubKey(name);
                        if (valueKey == null)
                        {
                            continue;
                        }
                        var displayName = valueKey.GetValue("DisplayName")?.ToString();
                        var version = valueKey.GetValue("DisplayVersion")?.ToString();
                        var uninstallString = valueKey.GetValue("UninstallString")?.ToString();
                        // Contains is case-sensitive and matches any part of the name, so appName
                        // "Jet" would also match "AlriVan".
                        if (!string.IsNullOrEmpty(displayName) && displayName.Contains(appName))
                        {
                            Log.Debug("Deleting: Location: {0}, Version: {1}, Name: {2}",
                                location, version, name);
                            try
                            {
                                Log.Debug("Deleting registry");
                                subKey.DeleteSubKeyTree(name);
                            }
                            catch (Exception e)
                            {
                                // A failure on one entry is logged and the scan moves on to the
                                // next.
                                Log.Error(e, "Failed to delete registry");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug(e, "Failed to run RemoveInstalledVersion");
            }
        }
    }
}
