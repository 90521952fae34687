/*
 * Keeps the application settings in one JSON file under the common application data folder, and
 * keeps several processes and in-memory copies consistent with it. Save runs under a named system
 * mutex and does a three-way merge: values this instance changed since its last snapshot overwrite
 * the file, while values other writers changed on disk are kept. A FileSystemWatcher, started on
 * first use of the type, debounces change events and repopulates every live instance, tracked by
 * weak reference, then raises SettingsChangedOnDisk. Static flags set during a save make the
 * watcher ignore this process's own writes for a short window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using System.Security.AccessControl;
using System.Security.Principal;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Core.Constants;
using Serilog;

namespace ELVIREN.MeldaZa.Core
{
    public partial class AlriVanSettings
    {
        /// <summary>
        /// The Global\ prefix puts the mutex in the machine-wide namespace so processes in other
        /// sessions share it; the Local\ fallbacks below serialize only within the current session.
        /// </summary>
        private const string MutexName = @"Global\AlriVanSettings_Mutex_3F92C1";
        /// <summary>
        /// Every raw read and write tries up to this many times, sleeping DelayOnRetry milliseconds
        /// after each IOException.
        /// </summary>
        private const int NumberOfRetries = 5;
        private const int DelayOnRetry = 1000;



        // 🚨 1. Global paths/metadata (NOT autosaved)
        [JsonIgnore]
        public static string SettingsPath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan", "settings.json");

        // 🚨 2. App & General settings
        public string ApplicationName { get; set; }
        public string AccountID { get; set; }

        public bool AutoAcknowledge { get; set; }

        public bool MarkNotArrived { get; set; }


        // 🚨 3. Database / Connection settings
        public string BusinessInformation { get; set; }
        public string SourceDBName { get; set; }
        public string SourceConnectionString { get; set; }
        public bool SQlIsWindowAuthentication { get; set; }
        public bool SqlIsConnectionString { get; set; }
        public string SqlServerName { get; set; }
        public string SqlUsername { get; set; }
        public string SqlPassword { get; set; }
        public bool FilePathIsConnectionString { get; set; }
        public string FilePathDBName { get; set; }
        public string FilePath { get; set; }
        public int InboundDays { get; set; } = 5;
        public int ReferredDays { get; set; } = 5;
        public int InProgressDays { get; set; } = 5;
        public bool IsAddTableInLocal { get; set; }
        public string FilePassword { get; set; }
        public string FileUserName { get; set; }

        // 🚨 4. Sync / Scheduling settings
        public string SyncAppointmentDuration { get; set; }
        public DateTime DataSendTime { get; set; } = new DateTime(1753, 01, 01);
        public string Sunday { get; set; } = "No Change";
        public string Monday { get; set; } = "No Change";
        public string Tuesday { get; set; } = "No Change";
        public string Wednesday { get; set; } = "No Change";
        public string Thursday { get; set; } = "No Change";
        public string Friday { get; set; } = "No Change";
        public string Saturday { get; set; } = "No Change";
        public string SundayTime { get; set; } = "12:00 AM";
        public string MondayTime { get; set; } = "12:00 AM";
        public string TuesdayTime { get; set; } = "12:00 AM";
        public string WednesdayTime { get; set; } = "12:00 AM";
        public string ThursdayTime { get; set; } = "12:00 AM";
        public string FridayTime { get; set; } = "12:00 AM";
        public string SaturdayTime { get; set; } = "12:00 AM";
        public bool IsAutoSendEnabled { get => true; set => _isAutoSendEnabled = value; }
        public DateTime PortalSyncTime { get; set; } = new DateTime(1753, 01, 01);
        public int PortalSyncIntervalValue { get; set; } = 1;

        public DateTime PortalSyncEndTime { get; set; } = new DateTime(1753, 01, 01);
        public DateTime PreviousDateTime { get; set; } = new DateTime(1753, 01, 01);

        // 🚨 5. Portal / Vehicles / Scrape settings
        public bool IsTrayIconSet { get; set; }
        public string VehicelsPath { get; set; }
        public string ScrapType { get; set; }
        public int MongoDBValue { get; set; }
        public DateTime ScrapingTime { get; set; } =
            new DateTime(1753, 01, 01);
        public bool SyncAAAStandardNotes { get; set; }
        public string PortalUserName { get; set; }
        public string PortalPassword { get; set; }
        public bool IsStatusReady { get; set; }

        public bool IsPortalAutoLaunch { get; set; }
        public string PortalSyncIntervalType { get; set; }
        public bool IsChromeOpen { get; set; }
        public string ShopInformation { get; set; }
        public bool IsPortalUpdate { get; set; }
        public string AutoFluentTabsID { get; set; }
       
        public string ConnectionString { get; set; }
        public string DatabaseName { get; set; }
        public bool VerifiedOn { get; set; }
        public string MultipleDatabase { get; set; }
        public string GetFileAndDBPath { get; set; }
        public string SMSROInfo {  get; set; }
        public bool IsScrapingTimeAdded { get; set; }
        public string FilePathVdb3 { get; set; }
        public bool IsMsiInstall { get; set; }
        public string DestinationDBName { get; set; }
        public bool EnableNotification { get; set; }
        public bool EnableAppointmentNotification { get; set; }

        public bool UpdateDatabase { get; set; }

        public bool MultiDatabaseEnabled { get; set; }

        // 🚨 6. Additional Global setting
        public double SyncAutoSendDays { get; set; } = 7;

        public string AutoSendCronExpression { get; set; } = "0 0/2 * * *";

        public Dictionary<string, string> AccountIdToDatabaseMap { get; set; } = new Dictionary<string, string>();

        // VAST API settings
        public bool UseVastApi { get; set; } = false;
        public string VastURL { get; set; }
        public int? VastShopNumber { get; set; }
        public string VastBearerToken { get; set; }
        public string VastApiKey { get; set; }
        public string VastAcaIdent { get; set; }

        private bool _isAutoSendEnabled = false;

        public string VastAppointmentAvailableSlots { get; set; } = "1,2";

        public string VastAppointmentPreviousSlotUsed { get; set; } = "2";

        public int AutoUpdateAfterRODate { get; set; } = 0;

        public int AutoUpdateAfterRODateInbound { get; set; } = 0;

        public int AutoUpdateAfterRODateReferred { get; set; } = 0;

        public int AutoUpdateAfterRODateInProgress { get; set; } = 0;

        public bool IsSendEmailOnInsert { get; set; } = false;

        public bool IsSendEmailOnChange { get; set; } = false;

        public bool IsSendSMSOnInsert { get; set; } = false;

        public bool IsSendSMSOnChange { get; set; } = false;

        public bool CreateAppointmentsOnly { get; set; } = false;

        public bool AutoChangeRspPassword { get; set; } = false;

        public string AllDataOnlineURL { get; set; }
        public string AllDataOnlineUsername { get; set; }
        public string AllDataOnlinePassword { get; set; }
        public string AllDataOnlineCompanyID { get; set; }

        public string RoMin { get; set; } = "0";
        public string RoMax { get; set; } = "6000";
        public decimal AutoUpdateFacility { get; set; } = 5;

        public int InsertRecordChunkSize { get; set; } = 750;

        /// <summary>
        /// Serialized form of this instance as last loaded or saved; MergeChanges compares against
        /// it to tell which properties this instance changed itself. The constructor captures the
        /// defaults, and ReadFromFile, Reload, UpdateLocalState and disk refreshes recapture it
        /// after populating.
        /// </summary>
        [JsonIgnore]
        private JObject _originalSnapshot;

        private static readonly object _instancesLock = new object();
        /// <summary>
        /// Weak references, so registration does not keep settings objects alive; dead entries are
        /// pruned on every registration and refresh.
        /// </summary>
        private static readonly List<WeakReference<AlriVanSettings>> _activeInstances = new List<WeakReference<AlriVanSettings>>();

        /// <summary>
        /// Starts the file watcher the first time the type is touched, so disk refreshes work even
        /// before any Save or ReadFromFile.
        /// </summary>
        static AlriVanSettings()
        {
            EnsureWatcherInitialized();
        }

        /// <summary>
        /// Runs for every instance, including those Json.NET creates while deserializing, so each
        /// one is registered for disk refreshes.
        /// </summary>
        public AlriVanSettings()
        {
            RegisterInstance(this);
            CaptureSnapshot();
        }

        private static void RegisterInstance(AlriVanSettings instance)
        {
            if (instance == null) return;
            lock (_instancesLock)
            {
                _activeInstances.RemoveAll(wr => !wr.TryGetTarget(out _));
                _activeInstances.Add(new WeakReference<AlriVanSettings>(instance));
            }
        }

        public void CaptureSnapshot()
        {
            try
            {
                // If serialization throws, the previous snapshot stays; a null snapshot makes the
                // next merge treat every property as changed.
                _originalSnapshot = JObject.FromObject(this);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to capture settings snapshot");
            }
        }

        /// <summary>
        /// Raised once per refreshed instance, on the debounce timer's thread-pool thread rather
        /// than the thread that owns the instance.
        /// </summary>
        public static event Action<AlriVanSettings> SettingsChangedOnDisk;

        /// <summary>
        /// Tries to create the global mutex with an ACL giving everyone full control, so processes
        /// under different accounts can open it. If creation is denied, it opens the existing one.
        /// If that fails too, or creation fails for any other reason, it falls back to a
        /// session-local mutex.
        /// </summary>
        private static Mutex CreateOrOpenMutex()
        {
            try
            {
                var mutexSecurity = new MutexSecurity();
                var rule = new MutexAccessRule(
                       new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                       MutexRights.FullControl,
                       AccessControlType.Allow);
                mutexSecurity.AddAccessRule(rule);
                
                bool created;
                return new Mutex(false, MutexName, out created, mutexSecurity);
            }
            catch (UnauthorizedAccessException)
            {
                try
                {
                    return Mutex.OpenExisting(MutexName);
                }
                catch
                {
                    return new Mutex(false, "Local\\AlriVanSettings_Mutex_3F92C1");
                }
            }
            catch (Exception)
            {
                return new Mutex(false, "Local\\AlriVanSettings_Mutex_3F92C1");
            }
        }

        /// <summary>
        /// Runs the action even when the lock was not taken within the timeout, so a held lock
        /// delays a save but does not stop it. Exceptions from the action are logged here and not
        /// rethrown, so Save's own catch never sees write errors.
        /// </summary>
        public static void RunWithMutex(Action action, int timeoutMs = 15000)
        {
            Mutex mutex = null;
            bool acquired = false;
            try
            {
                mutex = CreateOrOpenMutex();
                try
                {
                    acquired = mutex.WaitOne(timeoutMs, false);
                }
                catch (AbandonedMutexException)
                {
                    // When WaitOne throws AbandonedMutexException the calling thread already owns
                    // the mutex, so it counts as acquired and is released in finally.
                    acquired = true;
                }

                if (!acquired)
                {
                    Log.Warning("Timeout waiting for AlriVanSettings mutex ({0}ms). Proceeding with operation directly.", timeoutMs);
                }

                action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error executing action under AlriVanSettings mutex");
            }
            finally
            {
                if (acquired && mutex != null)
                {
                    try { mutex.ReleaseMutex(); }
                    catch (Exception ex)
                    {
                        Log.Warning(ex, "Failed to release AlriVanSettings mutex");
                    }
                }
                // A new handle is opened on each call and disposed here whether or not it was
                // acquired.
                mutex?.Dispose();
            }
        }

        public static AlriVanSettings ReadFromFile()
        {
            return ReadFromFile<AlriVanSettings>();
        }

        private static AlriVanSettings _instance;

        /// <summary>
        /// The settings one process shares between its screens and jobs, read from the file on
        /// first use (defaults when there is no file).
        /// </summary>
        public static AlriVanSettings Instance
        {
            // The first read loads the file; a null result (no file, empty file or read error)
            // falls back to a fresh instance with the property defaults. Setting Instance replaces
            // the shared object for every later reader.
            get => _instance ?? (_instance = ReadFromFile() ?? new AlriVanSettings());
            set => _instance = value;
        }

        /// <summary>
        /// Reads the file again into this instance; a missing or empty file leaves it unchanged.
        /// </summary>
        public virtual void Reload()
        {
            // There is no catch here, so a parse error, or a read exception that is not an
            // IOException, reaches the caller.
            if (!TryReadRawJson(out var json) || string.IsNullOrWhiteSpace(json))
                return;
            JsonConvert.PopulateObject(json, this);
            CaptureSnapshot();
        }

        public static T ReadFromFile<T>()
        {
            try
            {
                EnsureWatcherInitialized();
                if (!TryReadRawJson(out var json) || string.IsNullOrEmpty(json))
                    return default(T);

                // Json.NET builds the object through the public constructor, which registers it
                // and snapshots the defaults; the snapshot is retaken below once the file values
                // are in.
                var obj = JsonConvert.DeserializeObject<T>(json);
                // Only AlriVanSettings results get a snapshot and take part in the disk-change
                // refresh.
                if (obj is AlriVanSettings settingsObj)
                {
                    settingsObj.CaptureSnapshot();
                    RegisterInstance(settingsObj);
                }
                return obj;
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
                // Turns a null ApplicationName into an empty string before it is serialized for
                // the merge.
                EnsureApplicationName();
                EnsureSettingsDirectoryExists();
                EnsureWatcherInitialized();

                RunWithMutex(() => ExecuteSynchronizedSave());
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to save settings");
            }
        }

        private void EnsureApplicationName()
        {
            if (string.IsNullOrEmpty(ApplicationName))
            {
                ApplicationName = string.Empty;
            }
        }

        private static void EnsureSettingsDirectoryExists()
        {
            var directory = Path.GetDirectoryName(SettingsPath);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// _isSaving is set before the write so watcher events caused by it are ignored. The
        /// finally block stamps _lastWriteTimeUtc even when the write failed, which opens a 1.5
        /// second quiet window either way. Both are static, so a save from any instance suppresses
        /// refreshes for all of them.
        /// </summary>
        private void ExecuteSynchronizedSave()
        {
            _isSaving = true;
            try
            {
                var currentObj = JObject.FromObject(this);
                var diskObj = TryLoadDiskJObject();
                var mergedObj = MergeChanges(currentObj, diskObj, _originalSnapshot);
                var finalJson = mergedObj.ToString(Formatting.Indented);

                // If every write attempt fails, the snapshot and in-memory values stay as they
                // were, so the same changes are merged again on the next Save.
                if (TryWriteRawJson(finalJson))
                {
                    UpdateLocalState(finalJson, mergedObj);
                }
            }
            finally
            {
                _lastWriteTimeUtc = DateTime.UtcNow;
                _isSaving = false;
            }
        }

        private static JObject TryLoadDiskJObject()
        {
            // A null result, from a missing, blank or unparsable file, makes the merge return the
            // current values unchanged, so the file is rewritten wholesale.
            if (!File.Exists(SettingsPath)) return null;

            if (TryReadRawJson(out var diskJson) && !string.IsNullOrWhiteSpace(diskJson))
            {
                try
                {
                    return JObject.Parse(diskJson);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Failed to parse disk settings JSON for 3-way merge");
                }
            }

            return null;
        }

        /// <summary>
        /// Starts from a copy of the disk JSON, so properties present only on disk survive. It then
        /// overwrites each property whose current value differs from the baseline or is absent from
        /// it. Example: the baseline has InboundDays 5 and ReferredDays 5, this instance set
        /// InboundDays to 7, and another process wrote ReferredDays 9; the result has InboundDays 7
        /// and ReferredDays 9. When both sides changed the same property, this instance wins.
        /// </summary>
        private static JObject MergeChanges(JObject currentObj, JObject diskObj, JObject baselineSnapshot)
        {
            if (diskObj == null)
            {
                return currentObj;
            }

            var merged = (JObject)diskObj.DeepClone();

            if (baselineSnapshot != null)
            {
                foreach (var property in currentObj.Properties())
                {
                    var baseToken = baselineSnapshot[property.Name];
                    if (baseToken == null || !JToken.DeepEquals(baseToken, property.Value))
                    {
                        merged[property.Name] = property.Value;
                    }
                }
            }
            else
            {
                // With no baseline, every current value overwrites the disk copy.
                foreach (var property in currentObj.Properties())
                {
                    merged[property.Name] = property.Value;
                }
            }

            return merged;
        }

        /// <summary>
        /// The merged result becomes the new baseline and is populated back into this instance, so
        /// it also takes on the other writers' values that the merge kept.
        /// </summary>
        private void UpdateLocalState(string finalJson, JObject mergedObj)
        {
            _originalSnapshot = (JObject)mergedObj.DeepClone();
            
            try
            {
                JsonConvert.PopulateObject(finalJson, this);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to populate updated settings back into current instance");
            }
        }

        // 🚨 2. Raw, lock-free file I/O with retries
        private static bool TryReadRawJson(out string json)
        {
            // Returns false when the file is missing or all attempts hit IOException; other
            // exceptions, such as access denied, propagate to the caller.
            json = null;
            if (!File.Exists(SettingsPath)) return false;

            for (int i = 1; i <= NumberOfRetries; ++i)
            {
                try
                {
                    json = File.ReadAllText(SettingsPath);
                    return true;
                }
                catch (IOException) when (i <= NumberOfRetries)
                {
                    Thread.Sleep(DelayOnRetry);
                }
            }
            return false;
        }

        private static bool TryWriteRawJson(string json)
        {
            // No existence check: File.WriteAllText creates or truncates the file, but the
            // directory must exist, which Save ensures beforehand.
            for (int i = 1; i <= NumberOfRetries; ++i)
            {
                try
                {
                    File.WriteAllText(SettingsPath, json);
                    return true;
                }
                catch (IOException) when (i <= NumberOfRetries)
                {
                    Thread.Sleep(DelayOnRetry);
                }
            }
            return false;
        }

        // 🚨 3. File System Watcher & Debounce Timer
        private static FileSystemWatcher _watcher;
        private static Timer _debounceTimer;
        /// <summary>
        /// Volatile because watcher and timer callbacks read it on other threads while a save sets
        /// it.
        /// </summary>
        private static volatile bool _isSaving = false;
        /// <summary>
        /// Starting at DateTime.MinValue keeps the quiet window closed until the first save.
        /// </summary>
        private static DateTime _lastWriteTimeUtc = DateTime.MinValue;
        /// <summary>
        /// Guards both the one-time watcher creation and the replacement of the debounce timer.
        /// </summary>
        private static readonly object _watcherLock = new object();

        public static void EnsureWatcherInitialized()
        {
            // Double-checked: the unlocked test skips the lock once the watcher exists. If
            // creation throws, _watcher stays null and the next call tries again.
            if (_watcher != null) return;
            lock (_watcherLock)
            {
                if (_watcher != null) return;
                try
                {
                    EnsureSettingsDirectoryExists();
                    _watcher = new FileSystemWatcher(Path.GetDirectoryName(SettingsPath), Path.GetFileName(SettingsPath))
                    {
                        NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size | NotifyFilters.CreationTime,
                        EnableRaisingEvents = true
                    };
                    _watcher.Changed += OnSettingsFileChanged;
                    _watcher.Created += OnSettingsFileChanged;
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Failed to initialize FileSystemWatcher for AlriVanSettings");
                }
            }
        }

        private static bool IsSelfWriteActive()
        {
            // True during a save and for 1500 ms after it ends. For example, a change seen 900 ms
            // after a save finished is ignored, while one seen at 1600 ms is handled.
            return _isSaving || (DateTime.UtcNow - _lastWriteTimeUtc).TotalMilliseconds < 1500;
        }

        private static void OnSettingsFileChanged(object sender, FileSystemEventArgs e)
        {
            if (IsSelfWriteActive()) return;

            lock (_watcherLock)
            {
                // Each event disposes the pending timer and starts a one-shot 300 ms timer. A
                // burst of events at 0, 100 and 250 ms therefore produces a single refresh about
                // 550 ms after the first.
                _debounceTimer?.Dispose();
                _debounceTimer = new Timer(OnDebounceTimerFired, null, 300, Timeout.Infinite);
            }
        }

        private static void OnDebounceTimerFired(object state)
        {
            try
            {
                // Checked again because a save may have begun during the 300 ms delay.
                if (IsSelfWriteActive()) return;

                if (!TryReadRawJson(out var diskJson) || string.IsNullOrWhiteSpace(diskJson)) return;

                RefreshActiveInstances(diskJson);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error handling settings file disk update");
            }
        }

        /// <summary>
        /// Copies the live targets under the lock and populates them outside it, so event handlers
        /// do not run while _instancesLock is held. A failure on one instance is logged and the
        /// rest are still updated. Each updated instance gets a fresh snapshot, so its next Save
        /// counts only changes made after the refresh.
        /// </summary>
        private static void RefreshActiveInstances(string diskJson)
        {
            var instances = new List<AlriVanSettings>();
            lock (_instancesLock)
            {
                _activeInstances.RemoveAll(wr => !wr.TryGetTarget(out _));
                foreach (var wr in _activeInstances)
                {
                    if (wr.TryGetTarget(out var target))
                    {
                        instances.Add(target);
                    }
                }
            }

            foreach (var target in instances)
            {
                try
                {
                    JsonConvert.PopulateObject(diskJson, target);
                    target.CaptureSnapshot();
                    SettingsChangedOnDisk?.Invoke(target);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Failed to update in-memory instance from disk change");
                }
            }
        }

        

        public bool IsAppSelected()
        {
            // The placeholder text counts as no selection, the same as null or empty.
            return !string.IsNullOrEmpty(ApplicationName) && !ApplicationName.Equals("-- Select App --");
        }

        public string GetNewSlot()
        {
            return "1";
        }
        public string GetSqlConnectionString()
        {
            try
            {
                // An unparsable connection string throws here and ends in the catch, which returns
                // an empty string.
                var builder = new SqlConnectionStringBuilder(SourceConnectionString);
                // Fills in the database only when the string has none and SourceDBName is set. The
                // result is stored and saved, which takes the mutex and writes the file, so later
                // calls find InitialCatalog present and skip the save.
                if (string.IsNullOrEmpty(builder.InitialCatalog) && !string.IsNullOrEmpty(SourceDBName))
                {
                    builder.InitialCatalog = SourceDBName;
                    // Persist the normalized connection string back to settings for subsequent reads
                    SourceConnectionString = builder.ConnectionString;
                    this.Save();
                }
                return builder.ConnectionString;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to get connection string");
                return string.Empty;
            }
        }
    }
}
