/*
 * Runs multi-shop appointment sync from the separate SyncSettings file, deriving the schedule from
 * its Schedule text the same way the single-shop job does. A schedule applies only when
 * ApplicationName is the one supported multi-server app. The expression is computed at
 * construction. It is rebuilt only when the appointment-settings command arrives, which rereads
 * the file and restarts the timer if the expression changed. Each run rereads the file and syncs
 * every listed shop in turn.
 */
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Services.AppointmentSyncService;
using Serilog;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ZaldeLor.CronJobs
{
    class CronJobMultiAppointmentSync : CronJobBase
    {
        private const int ResetMultiSyncCommand = ServiceCodes.APPT_SETTINGS_UPDATED;
        protected override ILogger Log { get; } = Serilog.Log.ForContext<CronJobMultiAppointmentSync>();
        public CronJobMultiAppointmentSync(Models.SyncSettings settings)
            : base(ParseCronExpression(settings))
        {
            _oldCronExpression = ParseCronExpression(settings);
        }
        private static string ParseCronExpression(Models.SyncSettings settings)
        {
            if (settings is null)
            {
                return "";
            }
            // This membership test is case-sensitive, while DoWork compares the same name ignoring
            // case.
            var supportedApps = new List<string>() { SMSApp.Multi_ShopPlus_STANDCAP.ToString() };
            if (!supportedApps.Contains(settings.ApplicationName))
            {
                return "";
            }
            var scheduleString = settings.Schedule;
            if (string.IsNullOrEmpty(scheduleString) ||
                string.Equals(scheduleString, "off", StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            if (scheduleString.Contains("min"))
            {
                var min = Regex.Match(scheduleString, @"\d+");
                if (min.Success && int.TryParse(min.Value, out var value))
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
        private string _oldCronExpression;
        /// <summary>
        /// Reached only through CustomCommandReceived. An unchanged expression leaves the pending
        /// timer alone; otherwise Stop errors are ignored and the new expression, possibly empty so
        /// the job is disabled, is armed.
        /// </summary>
        private void Restart(Models.SyncSettings settings)
        {
            Log.Debug("Restarting {name}", nameof(CronJobMultiAppointmentSync));
            var newCronExpression = ParseCronExpression(settings);

            if (string.Equals(_oldCronExpression, newCronExpression))
            {
                Log.Debug("Cron expression is not changed, skipping");
                return;
            }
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
            // Settings are reread on every run, so edits to shops or the connection string apply
            // at the next occurrence without a restart command; only schedule changes need one.
            var settings = Models.SyncSettings.GetSettings();
            if (string.Equals(settings.ApplicationName, SMSApp.Multi_ShopPlus_STANDCAP.ToString(),
                StringComparison.OrdinalIgnoreCase))
            {
                RandomDelay(60);
                Log.Debug("Syncing Multi-server Tracs appointments with Settings: {settings}",
                    JsonConvert.SerializeObject(settings.ShopSettings));
                // Shops run one after another with a fresh client each; an exception from one ends
                // this run and is logged by the base class, and the remaining shops wait for the
                // next occurrence.
                foreach (var shopSetting in settings.ShopSettings)
                {
                    // AccountId and ShopNumber feed the client's bigId and companyId, and each
                    // sync looks back two days.
                    new TracsClient(
                        bigId: shopSetting.AccountId,
                        companyId: shopSetting.ShopNumber,
                        createAppointmentOnly: shopSetting.IsInsertAppointmentOnly,
                        connectionString: settings.ConnectionString,
                        lookbackDays: 2).SyncAppointments();
                }
            }
        }
        public override void CustomCommandReceived(int command)
        {
            // Other codes are ignored here; CronJobWindowsService passes every custom command to
            // every job.
            if (command == ResetMultiSyncCommand)
            {
                var settings = Models.SyncSettings.GetSettings();
                Restart(settings);
            }
        }
    }
}
