/*
 * Loads, saves and live-refreshes the application's JSON settings file. Reading a file
 * deserializes an instance, remembers its path and keeps a JSON snapshot of its values as a
 * baseline. Save takes a machine-wide named mutex, rereads the file, applies only the properties
 * changed since that baseline on top of the disk content, writes the result and loads it back into
 * the instance. A static weak-reference registry of instances and one FileSystemWatcher per path
 * let external edits, after a 300 ms debounce, be loaded into every live instance bound to that
 * file. This process's own writes are ignored while a save runs and for 1500 ms after it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using ELVIREN.MeldaZa.Domain.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace ELVIREN.MeldaZa.Domain.Options
{
    /// <summary>
    /// Each public non-ignored property becomes one JSON key. Initializer values are the defaults
    /// that remain when the file lacks a key.
    /// </summary>
    public class AlriVanSettings
    {
        /// <summary>
        /// Baseline of serialized property values as of the last load, save or disk refresh.
        /// MergeChanges compares against it to decide which properties this instance changed.
        /// </summary>
        [JsonIgnore]
        private JObject _originalSnapshot;
        private static readonly object _instancesLock = new object();
        /// <summary>
        /// Weak references let instances be collected while still registered. Dead entries are
        /// pruned on each registration and each refresh.
        /// </summary>
        private static readonly List<WeakReference<AlriVanSettings>> _activeInstances = new List<WeakReference<AlriVanSettings>>();
        /// <summary>
        /// Keyed by full path, ignoring case, so relative and absolute spellings of one file share
        /// a single watcher. Entries are only ever added.
        /// </summary>
        private static readonly Dictionary<string, FileSystemWatcher> _watchers = new Dictionary<string, FileSystemWatcher>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// One timer is shared by all watched paths. A change event on any path replaces the
        /// pending timer of an earlier one.
        /// </summary>
        private static Timer _debounceTimer;
        /// <summary>
        /// Static, so a save by any instance to any path suppresses watcher handling for every
        /// path.
        /// </summary>
        private static volatile bool _isSaving;
        private static DateTime _lastWriteTimeUtc = DateTime.MinValue;
        private static readonly object _watcherLock = new object();
        /// <summary>
        /// The Global name is visible across sessions. The Local name is the per-session fallback
        /// used when the Global one cannot be created or opened.
        /// </summary>
        private const string _mutexName = "Global\\AlriVanSettings_Mutex_3F92C1";
        private const string _LOCAL_MUTEX_NAME = "Local\\AlriVanSettings_Mutex_3F92C1";
        /// <summary>
        /// Read and write retries: five attempts with a 1000 ms sleep after each IOException, so a
        /// file that stays locked costs about 5 s.
        /// </summary>
        private const int _numberOfRetries = 5;
        private const int _delayOnRetry = 1000;
        private const int _debounceWindowMs = 300;
        public static AlriVanSettings Instance { get; set; }
        public string ApplicationName { get; set; }
        public string AccountID { get; set; }
        public bool AutoAcknowledge { get; set; }
        public bool MarkNotArrived { get; set; }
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
        public bool IsAddTableInLocal { get; set; }
        public string FilePassword { get; set; }
        public string FileUserName { get; set; }
        public string SyncAppointmentDuration { get; set; }
        public int InboundDays { get; set; } = 5;
        public int ReferredDays { get; set; } = 5;
        public int InProgressDays { get; set; } = 5;
        public bool IsAutoSendEnabled { get; set; }
        public bool IsTrayIconSet { get; set; }
        public string VehicelsPath { get; set; }
        public string ScrapType { get; set; }
        public int MongoDBValue { get; set; }
        public DateTime DataSendTime { get; set; } = new DateTime(1753, 1, 1);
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
        public string SMSROInfo { get; set; }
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
        public DateTime PortalSyncTime { get; set; } = new DateTime(1753, 1, 1);
        public int PortalSyncIntervalValue { get; set; } = 1;
        public DateTime PortalSyncEndTime { get; set; } = new DateTime(1753, 1, 1);
        public DateTime PreviousDateTime { get; set; } = new DateTime(1753, 1, 1);
        public bool IsScrapingTimeAdded { get; set; }
        public DateTime ScrapingTime { get; set; } = new DateTime(1753, 1, 1);
        public decimal AutoUpdateFacility { get; set; } = 5;
        public string RoMin { get; set; } = "0";
        public string RoMax { get; set; } = "6000";
        public string FilePathVdb3 { get; set; }
        public bool IsMsiInstall { get; set; }
        public string DestinationDBName { get; set; }
        public int InsertRecordChunkSize { get; set; } = 750;
        public bool UseVastApi { get; set; }
        public string VastURL { get; set; }
        public int? VastShopNumber { get; set; }
        public string VastBearerToken { get; set; }
        public string VastApiKey { get; set; }
        public string VastAcaIdent { get; set; }
        public string VastAppointmentAvailableSlots { get; set; } = "1,2";
        public string VastAppointmentPreviousSlotUsed { get; set; } = "2";
        public int AutoUpdateAfterRODate { get; set; }
        public int AutoUpdateAfterRODateInbound { get; set; }
        public int AutoUpdateAfterRODateReferred { get; set; }
        public int AutoUpdateAfterRODateInProgress { get; set; }
        public bool IsSendEmailOnInsert { get; set; }
        public bool IsSendEmailOnChange { get; set; }
        public bool IsSendSMSOnInsert { get; set; }
        public bool IsSendSMSOnChange { get; set; }
        public double SyncAutoSendDays { get; set; } = 7;
        public bool CreateAppointmentsOnly { get; set; }
        public bool AutoChangeRspPassword { get; set; }
        public string AllDataOnlineURL { get; set; }
        public string AllDataOnlineUsername { get; set; }
        public string AllDataOnlinePassword { get; set; }
        public string AllDataOnlineCompanyID { get; set; }
        /// <summary>
        /// Ignored by JSON, so the path is never written to the file or included in the snapshot.
        /// Read, Reload and Save set it.
        /// </summary>
        [JsonIgnore]
        public string SettingsFilePath { get; set; } = Paths.AlriVanSettingsPath;

        // FileSystemWatcher support
        public static event Action<AlriVanSettings> SettingsChangedOnDisk;

        // ---------------------------------------------------------
        // AutoSend Cron Configuration
        // ---------------------------------------------------------
        public string AutoSendCronExpression { get; set; } = "0 0/2 * * *";

        public Dictionary<string, string> AccountIdToDatabaseMap { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The default settings path gets a watcher as soon as the type is first used.
        /// </summary>
        static AlriVanSettings()
        {
            EnsureWatcherInitialized();
        }

        /// <summary>
        /// Deserialization also runs this constructor, so the snapshot taken here holds only
        /// defaults. Callers that load JSON capture it again afterwards.
        /// </summary>
        public AlriVanSettings()
        {
            RegisterInstance(this);
            CaptureSnapshot();
        }

        /// <summary>
        /// Null is ignored. The list is pruned before adding, so it grows only with live instances.
        /// </summary>
        private static void RegisterInstance(AlriVanSettings instance)
        {
            if (instance == null) return;
            lock (_instancesLock)
            {
                _activeInstances.RemoveAll(wr => !wr.TryGetTarget(out _));
                _activeInstances.Add(new WeakReference<AlriVanSettings>(instance));
            }
        }

        /// <summary>
        /// Serializes the current public properties. If that fails, the previous snapshot stays in
        /// place and the failure is only logged.
        /// </summary>
        public void CaptureSnapshot()
        {
            try
            {
                _originalSnapshot = JObject.FromObject(this);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to capture settings snapshot");
            }
        }

        /// <summary>
        /// First tries the Global mutex with full control for the World SID, so processes under
        /// different accounts can share it. If access is denied, it opens the existing Global
        /// mutex. Any other failure, including failure to open, falls back to the Local mutex.
        /// </summary>
        private static Mutex CreateOrOpenMutex()
        {
            try
            {
                var security = new MutexSecurity();
                var rule = new MutexAccessRule(
                    new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    MutexRights.FullControl,
                    AccessControlType.Allow);
                security.AddAccessRule(rule);
                return new Mutex(false, _mutexName, out _, security);
            }
            catch (UnauthorizedAccessException)
            {
                try
                {
                    return Mutex.OpenExisting(_mutexName);
                }
                catch
                {
                    // Fall back to a local, per-user mutex if the Global mutex is not accessible.
                    return new Mutex(false, _LOCAL_MUTEX_NAME);
                }
            }
            catch (Exception)
            {
                return new Mutex(false, _LOCAL_MUTEX_NAME);
            }
        }

        /// <summary>
        /// An abandoned mutex counts as acquired. On timeout the action still runs, only logging a
        /// warning, so callers are never blocked beyond timeoutMs. Exceptions from the action are
        /// logged and swallowed. The mutex is released only if it was acquired, and it is always
        /// disposed.
        /// </summary>
        public static void RunWithMutex(Action action, int timeoutMs = 15000)
        {
            Mutex mutex = null;
            bool hasHandle = false;
            try
            {
                mutex = CreateOrOpenMutex();
                try
                {
                    hasHandle = mutex.WaitOne(timeoutMs, false);
                }
                catch (AbandonedMutexException)
                {
                    hasHandle = true;
                }

                if (!hasHandle)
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
                if (hasHandle && mutex != null)
                {
                    try
                    {
                        mutex.ReleaseMutex();
                    }
                    catch (Exception ex)
                    {
                        Log.Warning(ex, "Failed to release AlriVanSettings mutex");
                    }
                }
                mutex?.Dispose();
            }
        }

        /// <summary>
        /// Reads settings from the default device path.
        /// Override with <see cref="ReadFromFile(string)"/> to use a custom location.
        /// </summary>
        public static AlriVanSettings ReadFromFile()
        {
            return ReadFromFile<AlriVanSettings>(Paths.AlriVanSettingsPath);
        }

        /// <summary>
        /// Reads settings from a specific file path, storing the path so that
        /// subsequent <see cref="Save()"/> calls write to the same location.
        /// </summary>
        /// <param name="filePath">Absolute path to the settings JSON file.</param>
        public static AlriVanSettings ReadFromFile(string filePath)
        {
            return ReadFromFile<AlriVanSettings>(filePath);
        }

        /// <summary>
        /// Alias for <see cref="ReadFromFile(string)"/> with optional default path support.
        /// </summary>
        public static AlriVanSettings LoadFromFile(string filePath = null)
        {
            // A null path selects the default path. ReadFromFile<T> also treats blank paths that
            // way.
            return ReadFromFile<AlriVanSettings>(filePath ?? Paths.AlriVanSettingsPath);
        }

        /// <summary>
        /// Reloads settings from the configured file path (or default device path if unset).
        /// Populates properties in place on the current instance.
        /// </summary>
        /// <param name="filePath">Optional path to load from instead of the current SettingsFilePath.</param>
        public virtual void Reload(string filePath = null)
        {
            // Path precedence is the argument, then the current SettingsFilePath, then the
            // default. A missing, unreadable or blank file leaves the instance untouched.
            // PopulateObject overwrites only keys present in the JSON, and its exceptions reach
            // the caller.
            string targetPath = !string.IsNullOrWhiteSpace(filePath) ? filePath : (!string.IsNullOrWhiteSpace(this.SettingsFilePath) ? this.SettingsFilePath : Paths.AlriVanSettingsPath);
            if (!TryReadRawJson(targetPath, out string json) || string.IsNullOrWhiteSpace(json)) return;
            JsonConvert.PopulateObject(json, this);
            this.SettingsFilePath = targetPath;
            CaptureSnapshot();
        }

        /// <summary>
        /// Reads settings from the default device path and returns a new instance, or null on failure.
        /// </summary>
        public static T ReadFromFile<T>()
        {
            return ReadFromFile<T>(Paths.AlriVanSettingsPath);
        }

        /// <summary>
        /// Reads settings from a specific file path and returns a new instance, or null on failure.
        /// The path is also stored so that future <see cref="Save()"/> calls use the same location.
        /// </summary>
        /// <param name="filePath">Absolute path to the settings JSON file.</param>
        public static T ReadFromFile<T>(string filePath)
        {
            // A null or whitespace path selects the default path.
            string targetPath = string.IsNullOrWhiteSpace(filePath) ? Paths.AlriVanSettingsPath : filePath;

            try
            {
                // The watcher is started before reading, even if the file does not exist yet. A
                // later creation of the file then triggers a refresh.
                EnsureWatcherInitialized(targetPath);
                if (!TryReadRawJson(targetPath, out string json) || string.IsNullOrEmpty(json))
                    return default(T);

                // Exceptions here are caught below and turned into default(T). JSON whose value is
                // null also yields null.
                var result = JsonConvert.DeserializeObject<T>(json);

                // Only settings types get the path, the snapshot and registration for disk
                // refreshes. Any other T is returned as plainly deserialized.
                if (result is AlriVanSettings instance)
                {
                    instance.SettingsFilePath = targetPath;   // remember where we loaded from
                    instance.CaptureSnapshot();
                    RegisterInstance(instance);
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to read settings from {Path}", targetPath);
                return default(T);
            }
        }

        /// <summary>
        /// Saves settings to <see cref="SettingsFilePath"/> if set, otherwise to the default
        /// device path.
        /// </summary>
        public virtual void Save()
        {
            this.Save(this.SettingsFilePath ?? Paths.AlriVanSettingsPath);
        }

        /// <summary>
        /// Saves settings to a specific file path using a 3-way merge to preserve external
        /// configuration changes (e.g. from another machine or the Portal) and updates
        /// the internal state of all active instances in memory.
        /// </summary>
        public virtual void Save(string filePath)
        {
            // The resolved path is stored before writing, so later saves and watcher refreshes
            // match this file.
            string targetPath = !string.IsNullOrWhiteSpace(filePath) ? filePath : (!string.IsNullOrWhiteSpace(this.SettingsFilePath) ? this.SettingsFilePath : Paths.AlriVanSettingsPath);
            this.SettingsFilePath = targetPath;

            try
            {
                // A null ApplicationName becomes an empty string, so the file holds "" rather than
                // null for it.
                EnsureApplicationName();
                EnsureSettingsDirectoryExists(targetPath);
                EnsureWatcherInitialized(targetPath);
                // The read-merge-write runs under the cross-process mutex, so two processes do not
                // interleave their reads and writes unless the wait times out.
                RunWithMutex(() =>
                {
                    ExecuteSynchronizedSave(targetPath);
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to save settings to {Path}", this.SettingsFilePath);
            }
        }

        private void EnsureApplicationName()
        {
            if (string.IsNullOrEmpty(this.ApplicationName))
            {
                this.ApplicationName = string.Empty;
            }
        }

        private static void EnsureSettingsDirectoryExists(string targetPath = null)
        {
            var dir = Path.GetDirectoryName(targetPath ?? Paths.AlriVanSettingsPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        private void ExecuteSynchronizedSave(string targetPath)
        {
            // Set before the write so watcher events caused by it are ignored. The finally block
            // stamps the time, extending that suppression for 1500 ms after the write ends, even
            // if it failed.
            _isSaving = true;
            try
            {
                // 1. Convert current in-memory instance to a JObject
                JObject currentObj = JObject.FromObject(this);

                // 2. Read current on-disk JSON
                JObject diskObj = TryLoadDiskJObject(targetPath);

                // 3. Perform 3-way merge: combine disk state with local changes based on baseline snapshot
                JObject mergedObj = MergeChanges(currentObj, diskObj, _originalSnapshot);

                // 4. Serialize and write to disk
                string finalJson = mergedObj.ToString(Formatting.Indented);
                // If every write attempt fails, the snapshot and properties stay unchanged, so the
                // next Save pushes the same changes again.
                if (TryWriteRawJson(targetPath, finalJson))
                {
                    // 5. Update local cache and in-memory properties
                    UpdateLocalState(finalJson, mergedObj);
                }
            }
            finally
            {
                _lastWriteTimeUtc = DateTime.UtcNow;
                _isSaving = false;
            }
        }

        /// <summary>
        /// Returns null for a missing, unreadable, blank or unparseable file. MergeChanges then
        /// writes the in-memory values as they are.
        /// </summary>
        private static JObject TryLoadDiskJObject(string targetPath = null)
        {
            string path = targetPath ?? Paths.AlriVanSettingsPath;
            if (!File.Exists(path)) return null;
            if (TryReadRawJson(path, out string diskJson) && !string.IsNullOrWhiteSpace(diskJson))
            {
                try
                {
                    return JObject.Parse(diskJson);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Failed to parse disk settings JSON for 3-way merge from {Path}", path);
                }
            }
            return null;
        }

        /// <summary>
        /// For each in-memory property that differs from the baseline, or is absent from it, the
        /// memory value wins. Every other key keeps its disk value, including keys only the disk
        /// has. Example: baseline {InboundDays:5, SqlServerName:"A"}, memory {9, "A"} and disk {5,
        /// "B"} give {InboundDays:9, SqlServerName:"B"}. If both sides changed a key, memory wins.
        /// </summary>
        private static JObject MergeChanges(JObject currentObj, JObject diskObj, JObject baselineSnapshot)
        {
            if (diskObj == null) return currentObj; // Nothing on disk, save current

            // Cloning leaves the parsed disk object untouched while the merge overwrites keys.
            JObject result = (JObject)diskObj.DeepClone();

            if (baselineSnapshot != null)
            {
                // 3-way merge: Only apply changes that differ from our loaded baseline snapshot
                foreach (var prop in currentObj.Properties())
                {
                    var baselineValue = baselineSnapshot[prop.Name];
                    // The indexer returns null for a key missing from the baseline, which counts
                    // as changed. A JSON null value is a token, not null, and is compared
                    // normally.
                    bool changedInMemory = baselineValue == null || !JToken.DeepEquals(baselineValue, prop.Value);

                    if (changedInMemory)
                    {
                        result[prop.Name] = prop.Value;
                    }
                }
            }
            else
            {
                // No baseline snapshot, perform direct overwrite of current values
                foreach (var prop in currentObj.Properties())
                {
                    result[prop.Name] = prop.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// The merged result becomes the new baseline, so later saves push only later edits.
        /// Populating loads values that other processes wrote. The snapshot advances even if
        /// populating fails.
        /// </summary>
        private void UpdateLocalState(string finalJson, JObject mergedObj)
        {
            // 5. Update local cache and in-memory properties so active background threads read the merged disk state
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

        /// <summary>
        /// Reads the raw JSON from the default device settings path, retrying on copy races.
        /// </summary>
        private static bool TryReadRawJson(out string json)
        {
            return TryReadRawJson(Paths.AlriVanSettingsPath, out json);
        }

        /// <summary>
        /// Returns false at once if the file is missing. Each IOException, including the fifth, is
        /// followed by a 1 s sleep. Five consecutive failures return false after about 5 s. Other
        /// exception types propagate to the caller.
        /// </summary>
        private static bool TryReadRawJson(string path, out string json)
        {
            json = null;
            string targetPath = path ?? Paths.AlriVanSettingsPath;
            if (!File.Exists(targetPath))
            {
                return false;
            }

            for (int attempt = 1; attempt <= _numberOfRetries; attempt++)
            {
                try
                {
                    json = File.ReadAllText(targetPath);
                    return true;
                }
                catch (IOException) when (attempt <= _numberOfRetries)
                {
                    Thread.Sleep(_delayOnRetry);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the given JSON content to the default device settings path, retrying on copy races.
        /// </summary>
        private static bool TryWriteRawJson(string json)
        {
            return TryWriteRawJson(Paths.AlriVanSettingsPath, json);
        }

        /// <summary>
        /// Same retry pattern as reading. WriteAllText creates the file or replaces all of its
        /// content, and there is no existence check.
        /// </summary>
        private static bool TryWriteRawJson(string path, string json)
        {
            string targetPath = path ?? Paths.AlriVanSettingsPath;
            for (int attempt = 1; attempt <= _numberOfRetries; attempt++)
            {
                try
                {
                    File.WriteAllText(targetPath, json);
                    return true;
                }
                catch (IOException) when (attempt <= _numberOfRetries)
                {
                    Thread.Sleep(_delayOnRetry);
                }
            }
            return false;
        }

        public static void EnsureWatcherInitialized()
        {
            EnsureWatcherInitialized(Paths.AlriVanSettingsPath);
        }

        /// <summary>
        /// Initializes a FileSystemWatcher to detect disk changes (e.g. Portal or RSP-Sync mutations).
        /// </summary>
        public static void EnsureWatcherInitialized(string targetPath)
        {
            // Blank input selects the default path. The full path is the dictionary key and is
            // also captured by the event handlers.
            string filePath = string.IsNullOrWhiteSpace(targetPath) ? Paths.AlriVanSettingsPath : targetPath;
            try
            {
                string fullPath = Path.GetFullPath(filePath);
                lock (_watcherLock)
                {
                    // At most one watcher exists per path. The early return runs while the lock is
                    // held.
                    if (_watchers.ContainsKey(fullPath)) return;

                    EnsureSettingsDirectoryExists(fullPath);
                    string directory = Path.GetDirectoryName(fullPath);
                    string fileName = Path.GetFileName(fullPath);

                    if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
                    {
                        // Filtered to the single file name. Only Changed and Created are
                        // subscribed, so deleting or renaming the file triggers no refresh.
                        var watcher = new FileSystemWatcher(directory, fileName)
                        {
                            NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size | NotifyFilters.CreationTime,
                            EnableRaisingEvents = true
                        };
                        watcher.Changed += (s, e) => OnSettingsFileChanged(fullPath);
                        watcher.Created += (s, e) => OnSettingsFileChanged(fullPath);
                        _watchers[fullPath] = watcher;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to initialize FileSystemWatcher for AlriVanSettings: {Path}", targetPath);
            }
        }

        /// <summary>
        /// Example: with the last own write at T, an event at T+1.2 s is ignored and one at T+1.6 s
        /// is handled.
        /// </summary>
        private static bool IsSelfWriteActive()
        {
            return _isSaving || (DateTime.UtcNow - _lastWriteTimeUtc).TotalMilliseconds < 1500;
        }

        /// <summary>
        /// A single write often raises several Changed events. Each event disposes the pending
        /// timer and starts a new one, so a burst yields one refresh 300 ms after its last event.
        /// </summary>
        private static void OnSettingsFileChanged(string fullPath)
        {
            if (IsSelfWriteActive()) return;
            lock (_watcherLock)
            {
                _debounceTimer?.Dispose();
                // A period of Timeout.Infinite makes the timer one-shot. The lambda passes the
                // captured path directly.
                _debounceTimer = new Timer((_) => OnDebounceTimerFired(fullPath), null, _debounceWindowMs, Timeout.Infinite);
            }
        }

        private static void OnDebounceTimerFired(object state)
        {
            // Receives the path from the timer lambda. A null or non-string value falls back to
            // the default path.
            string path = (state as string) ?? Paths.AlriVanSettingsPath;
            try
            {
                // Checked again because a save may have started during the debounce window.
                if (IsSelfWriteActive()) return;
                if (!TryReadRawJson(path, out string diskJson) || string.IsNullOrWhiteSpace(diskJson)) return;
                RefreshActiveInstances(path, diskJson);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error handling settings file disk update for {Path}", path);
            }
        }

        private static void RefreshActiveInstances(string diskJson)
        {
            RefreshActiveInstances(Paths.AlriVanSettingsPath, diskJson);
        }

        /// <summary>
        /// Matching instances are collected under the lock but updated after it is released, so
        /// event handlers never run while the registry lock is held. Paths are compared as full
        /// paths ignoring case, and a null SettingsFilePath counts as the default path.
        /// </summary>
        private static void RefreshActiveInstances(string path, string diskJson)
        {
            var currentInstances = new List<AlriVanSettings>();
            lock (_instancesLock)
            {
                _activeInstances.RemoveAll(wr => !wr.TryGetTarget(out _));
                foreach (var wr in _activeInstances)
                {
                    if (wr.TryGetTarget(out AlriVanSettings instance))
                    {
                        if (string.Equals(Path.GetFullPath(instance.SettingsFilePath ?? Paths.AlriVanSettingsPath), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase))
                        {
                            currentInstances.Add(instance);
                        }
                    }
                }
            }

            foreach (var instance in currentInstances)
            {
                try
                {
                    // Disk values overwrite unsaved in-memory edits for every key the file
                    // contains. Re-snapshotting then makes the disk state the new merge baseline.
                    JsonConvert.PopulateObject(diskJson, instance);
                    instance.CaptureSnapshot();
                    SettingsChangedOnDisk?.Invoke(instance);
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Failed to update in-memory instance from disk change");
                }
            }
        }
        /// <summary>
        /// Determines whether an application has been explicitly selected by the technician.
        /// </summary>
        /// <returns>True if an application is selected; otherwise, false.</returns>
        public bool IsAppSelected()
        {
            // Returns false for null, empty, or the exact case-sensitive text "-- Select App --".
            return !string.IsNullOrEmpty(ApplicationName) && !ApplicationName.Equals("-- Select App --");
        }

        public string GetNewSlot()
        {
            // Returns "1" regardless of any settings value.
            return "1";
        }

        /// <summary>
        /// These properties are serialized, merged and refreshed like those declared above the
        /// methods.
        /// </summary>
        public bool EnableNotification { get; set; }
        public bool EnableAppointmentNotification { get; set; }
        public bool UpdateDatabase { get; set; }
        public bool MultiDatabaseEnabled { get; set; }
    }
}
