/*
 * Schedules appointment sync for the application named in AlriVanSettings by turning its
 * SyncAppointmentDuration text into a cron expression for CronJobBase. When settings change, the
 * service host calls Restart with freshly read settings. The stored settings are replaced every
 * time, but the timer is rebuilt only when the derived expression differs. An empty expression
 * leaves the job unscheduled. That happens with null settings, an unsupported application, "off"
 * or text it cannot read.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Services.Factories;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Text.RegularExpressions;
using ZaldeLor.Interfaces;

namespace ZaldeLor.CronJobs
{
    public class CronJobAppointmentSync : CronJobBase , IUpdatableCronJob
    {
        protected override ILogger Log { get; } = Serilog.Log.ForContext<CronJobAppointmentSync>();
        /// <summary>
        /// Replaced on every Restart, even when the schedule is unchanged, so the next DoWork syncs
        /// with the latest settings.
        /// </summary>
        private AlriVanSettings _settings;
        /// <summary>
        /// The expression now in use; Restart compares against it to decide whether the timer must
        /// be rebuilt.
        /// </summary>
        private string _oldCronExpression;
        public CronJobAppointmentSync(AlriVanSettings settings)
            : base(ParseCronExpression(settings))
        {
            _settings = settings;
            _oldCronExpression = ParseCronExpression(settings);
        }
        private static string ParseCronExpression(AlriVanSettings settings)
        {
            if(settings is null)
            {
                return "";
            }
            if(!AppointmentSyncServiceFactory.IsSyncAppointmentSupported(settings.ApplicationName))
            {
                return "";
            }
            var scheduleString = settings.SyncAppointmentDuration;
            if (string.IsNullOrEmpty(scheduleString) ||
                string.Equals(scheduleString, "off", StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            if (scheduleString.Contains("min"))
            {
                var min = Regex.Match(scheduleString,@"\d+");
                if(min.Success && int.TryParse(min.Value , out var value))
                {
                    return $"*/{value} * * * *";
                }
            }
            else if (scheduleString.Contains("hour"))
            {
                var min = Regex.Match(scheduleString, @"\d+");
                if (min.Success && int.TryParse(min.Value, out var value))
                {
                    return $"0 */{value} * * *";
                }
            }
            else
            {
                return "";
            }
            return "";
        }
        public void Restart(AlriVanSettings settings)
        {
            var newCronExpression = ParseCronExpression(settings);
            _settings = settings;
            if (string.Equals(_oldCronExpression, newCronExpression))
            {
                return;
            }
            // Errors from Stop are ignored so the new expression is still armed; an empty one
            // leaves the job idle until a later Restart brings a schedule back.
            Log.Debug("Restarting cron job");
            try
            {
                Stop();
            }
            catch { }
            UpdateCronExpression(newCronExpression);
            Start();
            _oldCronExpression = newCronExpression;
        }
        public override void DoWork()
        {
            if (_settings is null)
            {
                return;
            }
            // Sleeps 0 to 59 seconds on the timer thread; a fresh sync service is built from the
            // current settings on every run.
            RandomDelay(60);
            
            IAppointmentSyncService syncService = AppointmentSyncServiceFactory.Create(_settings);
            Log.Debug("Syncing {AppName} appointments. Settings: {setting}",_settings.ApplicationName,
                JsonConvert.SerializeObject(_settings));
            syncService.SyncAppointments();
        }
    }
}
