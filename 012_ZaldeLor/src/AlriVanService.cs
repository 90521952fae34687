/*
 * Runs two self-rescheduling jobs for a service host. One job sets a shop's open or closed status
 * at a per-weekday time read from AlriVanSettings. The other rotates the RSP portal password when
 * it nears expiry. Both use one-shot timers: each elapsed handler works out and starts its own
 * next timer, and every start first stops and unhooks the previous one, so at most one of each
 * kind is live. A FileSystemWatcher on the status settings file rebuilds both schedules, and
 * TryParseSettings stores the account ID in _bigId for later logging and the holiday lookup.
 */
using System;
using System.Data;
using System.IO;
using System.Timers;
using ZaldeLor.Utils;
using ELVIREN.MeldaZa.Core;
using Constants = ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Services;
using Serilog;
using Serilog.Context;
using Topshelf;

namespace ZaldeLor
{
    public class AlriVanService : ServiceControl
    {
        private System.Timers.Timer _autoChangeShopStatusTimer;

        private System.Timers.Timer _autoUpdateRspPasswordTimer;

        private readonly string _appDir;

        /// <summary>
        /// Overwritten with settings.AccountID on every TryParseSettings call and null before the
        /// first one; it is passed to every remote log entry, the holiday query and the log
        /// context.
        /// </summary>
        private string _bigId;
        
        private readonly StartupMe _startMe;

        private readonly FileSystemWatcher _watcher;

        /// <summary>
        /// Counts consecutive OnChangeStatus failures other than lock-out or failed login; it goes
        /// back to 0 only after a pass that schedules the next run without throwing.
        /// </summary>
        private int _retryCount; 

        /// <summary>
        /// With a limit of 5, failures 1 to 4 retry after one minute and the fifth moves the run to
        /// the next day's configured time.
        /// </summary>
        private const int _retrLimit = 5;
        
        private ILogger Log { get; } = global::Serilog.Log.ForContext<AlriVanService>();

        public AlriVanService()
        {
            Log.Debug("Executing auto send");

            _appDir = AppDomain.CurrentDomain.BaseDirectory;

            _startMe = new StartupMe();

            _appDir = AppDomain.CurrentDomain.BaseDirectory;

            Log.Debug("Initializing file watcher");

            // Watches only status.settings.json in the base data directory; Changed and Created
            // always rebuild both timers, Renamed only when the new name matches.
            var watcher = new FileSystemWatcher(Constants.Paths.BaseDataDirectory, "status.settings.json");
            
            watcher.Changed += Watcher_Changed;

            watcher.Created += Watcher_Created;

            watcher.Renamed += Watcher_Renamed;

            watcher.Error += Watcher_Error;

            // The watcher is held in a field, so its lifetime is tied to the service.
            _watcher = watcher;

            // Events start flowing only here, after every handler has been attached.
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Returns false, so the host sees a failed start, if StartupMe.Start or either timer setup
        /// throws; the exception itself is only logged.
        /// </summary>
        public bool Start(HostControl hostControl)
        {
            try
            {
                _startMe.Start();

                UpdateChangeShopStatusTimer();

                StartAutoUpdateRspPasswordTimer();

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to start service");

                return false;
            }
        }

        public bool Stop(HostControl hostControl)
        {
            try
            {
                Log.Debug("Service stopped");

                StopChangeShopStatusTimer();

                StopAutoUpdateRspPasswordTimer();

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to stop service");

                return false;
            }
        }

        private void Watcher_Error(object sender, ErrorEventArgs e)
        {
            Log.Error(e.GetException(), "Failed to watch the settings file");
        }

        private void Watcher_Renamed(object sender, RenamedEventArgs e)
        {
            Log.Error("File renamed from {0} to {1}", e.OldName, e.Name);

            var rspSettingsPath = RspClient.Instance.GetSettingsPath();

            // Compares the event's bare file name with the file-name part of the RSP client's
            // settings path, so other renames in the folder are ignored.
            if (e.Name.Equals(Path.GetFileName(rspSettingsPath)))
            {
                UpdateChangeShopStatusTimer();

                StartAutoUpdateRspPasswordTimer();
            }
        }

        private void Watcher_Deleted(object sender, FileSystemEventArgs e)
        {
            Log.Error("File deleted. Name: {0}", e.Name);

            StopChangeShopStatusTimer();

            StopAutoUpdateRspPasswordTimer();
        }

        private void Watcher_Created(object sender, FileSystemEventArgs e)
        {
            Log.Debug("File Created: {0}", e.Name);

            UpdateChangeShopStatusTimer();

            StartAutoUpdateRspPasswordTimer();
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            Log.Debug("File Changed: {0}", e.Name);

            UpdateChangeShopStatusTimer();

            StartAutoUpdateRspPasswordTimer();
        }

        private void StopChangeShopStatusTimer()
        {
            // Unhooking OnChangeStatus and clearing the field leaves no reference to the old
            // timer, and the null check is how the class tells whether one is scheduled.
            if (_autoChangeShopStatusTimer != null)
            {
                _autoChangeShopStatusTimer.Stop();
                
                _autoChangeShopStatusTimer.Elapsed -= OnChangeStatus;

                _autoChangeShopStatusTimer = null;
                
                Log.Debug("Shop status change timer stopped");
            }
        }

        private void StartTimerChangeShopStatus(double interval)
        {
            StopChangeShopStatusTimer();

            // Any interval under one minute, including a negative one for a time already past, is
            // raised to 60000 ms, because the timer cannot take a negative value; e.g. target
            // 08:00 at 09:30 gives -5,400,000 ms, so it fires in a minute. AutoReset false makes
            // it fire once.
            _autoChangeShopStatusTimer = new System.Timers.Timer(Math.Max(60000, interval)){ AutoReset = false };

            _autoChangeShopStatusTimer.Elapsed += OnChangeStatus;
            
            _autoChangeShopStatusTimer.Start();

            LogTimerSchedule(_autoChangeShopStatusTimer, "Auto Change Shop Status");
        }

        /// <summary>
        /// Arms OnChangeStatus for today's target time; the status code is ignored here because
        /// OnChangeStatus reads the settings again when it fires.
        /// </summary>
        private void UpdateChangeShopStatusTimer()
        {
            try
            {
                StopChangeShopStatusTimer();

                int status = TryParseSettings(DateTime.Today, out var timerDate, out var _);

                var tsTimer = timerDate - DateTime.Now;
                
                StartTimerChangeShopStatus(tsTimer.TotalMilliseconds);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to udpate timer. Retrying...");

                // If reading or parsing the settings throws, the whole calculation is tried again
                // in five minutes.
                StartTimerChangeShopStatus(300000);
            }
        }

        /// <summary>
        /// Turns the entry for the weekday of the today argument into a target time built on that
        /// date, not on the clock, and returns 0 for no change, -1 for closed or 1 for a timed
        /// change. Callers pass tomorrow's date to plan the next day.
        /// </summary>
        private int TryParseSettings(DateTime today, out DateTime timerDate, out string time)
        {
            //Threads were too quick sometimes, added a 1 second sleep
            System.Threading.Thread.Sleep(1000);

            var settings = AlriVanSettings.ReadFromFile();

            _bigId = settings.AccountID;

            // While the status feature is not ready, the result is 0 with a target of 01:00 the
            // day after today.
            if (!settings.IsStatusReady)
            {
                timerDate = today.AddDays(1).AddHours(1); //01:00 AM
                
                time = "01:00 AM";

                return 0;
            }

            time = string.Empty;

            string specificTime = string.Empty;

            // Each weekday supplies a mode or time text and a separate custom time, which is used
            // only when the mode is "Custom Time".
            switch (today.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                {
                    time = settings.Sunday;
                    
                    specificTime = settings.SundayTime;
                    
                    break;
                }

                case DayOfWeek.Monday:
                {
                    time = settings.Monday;
                    
                    specificTime = settings.MondayTime;
                    
                    break;
                }

                case DayOfWeek.Tuesday:
                {
                    time = settings.Tuesday;
                    
                    specificTime = settings.TuesdayTime;
                    
                    break;
                }

                case DayOfWeek.Wednesday:
                {
                    time = settings.Wednesday;
                    
                    specificTime = settings.WednesdayTime;

                    break;
                }

                case DayOfWeek.Thursday:
                {
                    time = settings.Thursday;
                    
                    specificTime = settings.ThursdayTime;

                    break;
                }

                case DayOfWeek.Friday:
                {
                    time = settings.Friday; 
                    
                    specificTime = settings.FridayTime; 
                    
                    break;
                }

                case DayOfWeek.Saturday:
                {
                    time = settings.Saturday; 
                    
                    specificTime = settings.SaturdayTime; 
                    
                    break;
                }
            }

            // All three mode checks ignore case. Closed targets midnight of today, which is
            // already past, so the one-minute floor makes OnChangeStatus run soon with status -1.
            if (time.Equals("Closed", StringComparison.OrdinalIgnoreCase))
            {
                timerDate = today;

                return -1;
            }
            else if (time.Equals("No Change", StringComparison.OrdinalIgnoreCase))
            {
                timerDate = today.AddDays(1).AddHours(1); //01:00 AM
                
                time = "01:00 AM";

                return 0;
            }
            else if (time.Equals("Custom Time", StringComparison.OrdinalIgnoreCase))
            {
                // Only the hour and minute of the parsed text are kept and added to today's
                // midnight; e.g. "9:30 PM" on a Tuesday gives Tuesday 21:30. Text that cannot be
                // parsed falls back to midnight at the start of the next day, still with status 1.
                if (DateTime.TryParse(specificTime, out timerDate))
                {
                    timerDate = today.AddHours(timerDate.Hour).AddMinutes(timerDate.Minute);
                }
                else
                {
                    timerDate = today.AddDays(1);
                }
                
                time = specificTime;

                return 1;
            }
            else
            {
                // Any other text is taken as the time itself and handled like a custom time; the
                // time out value keeps that text.
                if (DateTime.TryParse(time, out timerDate))
                {
                    timerDate = today.AddHours(timerDate.Hour).AddMinutes(timerDate.Minute);
                }
                else
                {
                    timerDate = today.AddDays(1);
                }

                return 1;
            }
        }

        /// <summary>
        /// Runs when the status timer fires. It deletes the RSP settings file, rereads the settings
        /// and re-arms if today's target is still ahead. Otherwise it checks holidays, logs and
        /// skips on status 0, or has RspService apply the status and then schedules tomorrow's
        /// configured time. Lock-out or failed-login errors jump to tomorrow; other errors retry
        /// every minute up to the limit.
        /// </summary>
        private void OnChangeStatus(object sender, ElapsedEventArgs e)
        {
            try
            {
                //Delete the jct rsp settings
                if (File.Exists(Constants.Paths.AlriVanRspSettingsPath))
                {
                    File.Delete(Constants.Paths.AlriVanRspSettingsPath);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to delete rsp ");
            }

            // A separate try block, so a failed delete is only logged and the status pass still
            // runs.
            try
            {
                StopChangeShopStatusTimer();

                Log.Debug(new string('*', 40));

                Log.Debug("OnChangeStatus triggered");

                int status = TryParseSettings(DateTime.Today, out var timerDate, out var _);

                var tsTimer = timerDate - DateTime.Now;

                // A positive gap means today's target is still ahead, so the timer is re-armed for
                // the remaining time and nothing is changed in this pass.
                if (tsTimer.TotalMilliseconds > 0)
                {
                    StopChangeShopStatusTimer();

                    StartTimerChangeShopStatus(tsTimer.TotalMilliseconds);

                    return;
                }

                // Only the first row is checked; if now lies between its StartDate and EndDate
                // inclusive, status becomes 0 and the day is handled as no change.
                DataTable tbl = AlriVanClient.Instance.GetShopHolidays(_bigId);

                if (tbl.Rows.Count > 0)
                {
                    DateTime startDate = Convert.ToDateTime(tbl.Rows[0]["StartDate"].ToString());
                    DateTime endDate = Convert.ToDateTime(tbl.Rows[0]["EndDate"].ToString());
                    DateTime currentDate = DateTime.Now;

                    if (currentDate >= startDate && currentDate <= endDate)
                    {
                        Log.Debug("{0} is holiday. Start: {1}, End: {2}", currentDate, startDate, endDate);

                        AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Shop on holiday. No Changes will be made", "OnChangeStatus", "AlriVanService", "Pending", "220", _bigId);

                        status = 0;
                    }
                }

                if (status == 0)
                {
                    AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("No Change required", "OnChangeStatus", "AlriVanService", "Success", "220", _bigId);

                    // The next run is 01:00 tomorrow; e.g. at 22:00 that is 3 hours, or 10,800,000
                    // ms.
                    StartTimerChangeShopStatus(DateTime.Today.AddDays(1).AddHours(1).Subtract(DateTime.Now).TotalMilliseconds);

                    _retryCount = 0;

                    return;
                }

                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Checking shop status", "OnChangeStatus", "AlriVanService", "Pending", "220", _bigId);

                var settings = AlriVanSettings.ReadFromFile();

                if (string.IsNullOrEmpty(settings.PortalUserName) || string.IsNullOrEmpty(settings.PortalPassword))
                {
                    Log.Debug("Username/Password not supplied");
                    return;
                }

                var rspService = new RspService(RspClient.Instance, AlriVanClient.Instance);

                // openUrl is used only when the status changed and IsChromeOpen is set. It is then
                // written to ShopStatusChanged.txt beside the RSP settings file, and the file's
                // ACL is set through FileService.
                var isStatusChanged = rspService.ChangeShopStatus(settings, status, out var openUrl);

                if (settings.IsChromeOpen && isStatusChanged)
                {
                    Log.Debug("Creating file for automatically opening web page");
                    var openChrome = Path.Combine(Path.GetDirectoryName(RspClient.Instance.GetSettingsPath()), "ShopStatusChanged.txt");

                    File.WriteAllText(openChrome, openUrl);
                    
                    FileService.SetFileAllowAcl(openChrome);
                }

                // Passing tomorrow's date makes TryParseSettings read tomorrow's weekday entry, so
                // the next run lands on tomorrow's configured time.
                status = TryParseSettings(DateTime.Today.AddDays(1), out timerDate, out _);

                var ts = timerDate - DateTime.Now;

                StartTimerChangeShopStatus(ts.TotalMilliseconds);

                _retryCount = 0;
            }
            catch (Exception ex)
            {
                // These exact, case-sensitive messages skip the short retry and move the run
                // straight to tomorrow's time.
                if (ex.Message.Equals("account locked") || ex.Message.Equals("failed login"))
                {
                    Log.Error(ex, "Status change set to tommorrow");

                    TryParseSettings(DateTime.Today.AddDays(1), out var newTime, out var _);

                    var tsDaily = newTime - DateTime.Now;

                    StartTimerChangeShopStatus(tsDaily.TotalMilliseconds);

                    AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(ex, ex.Message.ToUpper(), _bigId);
                }
                else
                {
                    // The counter is not cleared on this path, so once it reaches the limit every
                    // further failure goes straight to tomorrow until a pass succeeds.
                    _retryCount += 1;

                    if (_retryCount < _retrLimit)
                    {
                        Log.Error(ex, "Failed to change status, Retrying {0} times...", _retryCount);

                        StartTimerChangeShopStatus(60000);

                        AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(ex, "Failed to change status", _bigId);
                    }
                    else
                    {
                        Log.Error(ex, "Failed to change status, Retry {0} limit reached, Status change set to tommorrow", _retryCount);

                        TryParseSettings(DateTime.Today.AddDays(1), out var newTime, out var _);

                        var tsDaily = newTime - DateTime.Now;

                        StartTimerChangeShopStatus(tsDaily.TotalMilliseconds);

                        Log.Error(ex, "Failed to change status, Retry {0} limit reached", _retryCount);

                        AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(ex, $"Failed to change status. Retried {_retryCount} times. Retry tomorrow", _bigId);
                    }
                }
            }

            Log.Debug(new string('=', 40));
        }

        /// <summary>
        /// A one-shot timer with no floor of its own; every caller passes at least 60000 ms, the
        /// default being one minute.
        /// </summary>
        private void StartAutoUpdateRspPasswordTimer(double interval = 60000)
        {
            StopAutoUpdateRspPasswordTimer();

            _autoUpdateRspPasswordTimer = new System.Timers.Timer(interval) { AutoReset = false };
            
            _autoUpdateRspPasswordTimer.Elapsed += AutoUpdateRspPasswordTimer_Elapsed;

            _autoUpdateRspPasswordTimer.Start();

            LogTimerSchedule(_autoUpdateRspPasswordTimer, "Update RSP Password");
        }

        /// <summary>
        /// Runs when the password timer fires. It reschedules for 23:00 tomorrow when auto change
        /// is off or expiry is more than 10 days away. Otherwise it generates a password and
        /// updates it through RspClient; on success it stops the AlriVan process, stores the new
        /// password locally and remotely, and syncs the settings. The outer finally logs completion
        /// on every path, including early returns.
        /// </summary>
        private void AutoUpdateRspPasswordTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                try
                {
                    Log.Debug("Executing auto update rsp password");

                    var settings = AlriVanSettings.ReadFromFile();

                    if (!settings.AutoChangeRspPassword)
                    {
                        //setup for next day
                        StartAutoUpdateRspPasswordTimer(GetInterval(DateTime.Today.AddDays(1).AddHours(23)));

                        return;
                    }

                    var rspService = new RspService(RspClient.Instance, AlriVanClient.Instance);

                    if (!rspService.Login(settings))
                    {
                        Log.Debug("Failed to login to RSP. Username: {0}", settings.PortalUserName);

                        return;
                    }
                    
                    // e.g. 11 days left gives 1, so the reset waits a day; at 10 days or fewer the
                    // password is changed.
                    if (RspClient.Instance.GetPasswordExpiryDays() - 10 > 0)
                    {
                        //sent for next day
                        StartAutoUpdateRspPasswordTimer(GetInterval(DateTime.Today.AddDays(1).AddHours(23)));

                        return;
                    }

                    var password = GeneratePassword();
                    
                    Log.Debug("Resetting password of {0}", settings.PortalUserName);
                    
                    AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Resetting password of " + settings.PortalUserName, "UpdatePassword", "AlriVanService", "pending", "269", _bigId);

                    var success = RspClient.Instance.UpdatePassword(settings.PortalUserName, settings.PortalPassword, password, settings.AccountID);
                    
                    Log.Debug("Reset successful: {0}", success);

                    if (success)
                    {
                        //Stop Jet.com application
                        AlriVanProcessService.StopAlriVan();

                        // Must come before building loginDetail and calling Save, because both
                        // read settings.PortalPassword.
                        settings.PortalPassword = password;

                        var loginDetail = new NewLoginDetailResponse()
                        {
                            BigId = settings.AccountID,
                            Id = 0,
                            Password = settings.PortalPassword,
                            Username = settings.PortalUserName
                        };

                        AlriVanClient.Instance.UpsertLoginDetail(loginDetail);

                        settings.Save();

                        AlriVanClient.Instance.SyncAlriVanSettings();
                    }

                    AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable($"Change password of {settings.PortalUserName}. Status: {success}", "UpdatePassword", "AlriVanService", "success", "269", _bigId);

                    //sent for next day
                    StartAutoUpdateRspPasswordTimer(GetInterval(DateTime.Today.AddDays(1).AddHours(23)));
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to update password");

                    // Lock-out and failed-login errors wait until 23:00 tomorrow; any other error
                    // is logged remotely and retried in one hour.
                    if (ex.Message.Equals("account locked") || ex.Message.Equals("failed login"))
                    {
                        //sent for next day
                        StartAutoUpdateRspPasswordTimer(GetInterval(DateTime.Today.AddDays(1).AddHours(23)));

                        return;
                    }

                    AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable("Failed to update rsp password", "AutoUpdateRspPasswordTimer_Elapsed", "AlriVanService", "failed", "551", _bigId);

                    //try after an hour again
                    StartAutoUpdateRspPasswordTimer(TimeSpan.FromHours(1).TotalMilliseconds);
                }
            }
            finally
            {
                Log.Debug("Executed auto update rsp password");
            }
        }

        private string GeneratePassword()
        {
            // The five-character prefix plus 16 hex digits from a cryptographic random source.
            var bytes = new byte[8];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            // BitConverter writes the bytes as dash-separated uppercase pairs such as "0A-FF";
            // removing the dashes leaves 16 hex digits for 8 bytes, which are then lowercased.
            return "Bo1@T" + BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        /// <summary>
        /// Uses the same stop, unhook and clear steps as the status timer, so each start replaces
        /// the timer instead of adding a second one.
        /// </summary>
        private void StopAutoUpdateRspPasswordTimer()
        {
            if (_autoUpdateRspPasswordTimer != null)
            {
                _autoUpdateRspPasswordTimer.Stop();
                _autoUpdateRspPasswordTimer.Elapsed -= AutoUpdateRspPasswordTimer_Elapsed;
                _autoUpdateRspPasswordTimer = null;
                
                Log.Debug("Auto update rsp password timer stopped");
            }
        }

        private void LogTimerSchedule(System.Timers.Timer timer, string message)
        {
            // The reported next run is UTC now plus the interval, measured from when this method
            // runs; it is tagged with _bigId as TryParseSettings last set it.
            var nextRunAt = DateTime.UtcNow.AddMilliseconds(timer.Interval);

            using (LogContext.PushProperty("AccountID", _bigId))
            {
                Log.Debug("{0} will run at {1}", message, nextRunAt);
            }
        }

        /// <summary>
        /// e.g. called at 10:00 for 23:00 tomorrow gives 37 hours, or 133,200,000 ms; a time
        /// already past returns the 60000 ms floor.
        /// </summary>
        private double GetInterval(DateTime time)
        {
            var ms = (time - DateTime.Now).TotalMilliseconds;

            // minimum 1 minute, just to be safe
            return Math.Max(ms, 60000);
        }
    }
}
