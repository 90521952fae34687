/*
 * A Topshelf service that owns all the cron jobs. Start builds a fixed list of jobs, starts each
 * one and then starts the legacy service; Stop disposes the jobs in turn before stopping the
 * legacy service. Every custom service command is passed to every job. The settings-changed
 * command also rereads AlriVanSettings once and restarts each job that can take new settings.
 * Errors are logged per job, so one failing job does not stop the others from being disposed or
 * receiving a command.
 */
using ZaldeLor.Interfaces;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using Serilog;
using System;
using System.Collections.Generic;
using Topshelf;
using Constants = ELVIREN.MeldaZa.Core.Constants.AppConstants;

namespace ZaldeLor.CronJobs
{
    public class CronJobWindowsService : ServiceControl
    {
        /// <summary>
        /// Command 128 makes every IUpdatableCronJob reread AlriVanSettings.
        /// </summary>
        private const int SettingsChangedCommand = ServiceCodes.SETTINGS_UPDATED;
        private readonly AlriVanService _legacy = new AlriVanService();
        /// <summary>
        /// Null until Start has built the list; Stop treats null as nothing to stop.
        /// </summary>
        private IList<CronJobBase> _jobs;
      
        public bool Start(HostControl hostControl)
        {
            try
            {
                // An exception from reading settings or from building any job, such as an invalid
                // cron expression, makes Start return false, so the host treats the service as not
                // started.
                var settings = AlriVanSettings.ReadFromFile();
                _jobs = new List<CronJobBase>
                {
                    new CronJobMultiAppointmentSync(Models.SyncSettings.GetSettings()),
                    new CronJobAppointmentSync(settings),
                    new AutoManageRspPasswordJob(),
                    new CheckVersionJob(),
                    new FixFileSecurityJob(),
                    new AutoSendJob(),
                    new AutoStartAppJob(),
                    new MonitorSQLServerInstanceJob(),
                    new SendVastCompaniesJob()
                };

                foreach (var job in _jobs)
                {
                    job.Start();
                }

                _legacy.Start(hostControl);

                return true;
            }
            catch (Exception e)
            {
                Log.Fatal(e, "Failed to start service");
                return false;
            }
        }
        public bool Stop(HostControl hostControl)
        {
            try
            {
                if(_jobs is null)
                {
                    return true;
                }
                foreach (var job in _jobs)
                {
                    try
                    {
                        // Dispose only disposes a pending timer; a run already inside DoWork
                        // finishes on its own thread.
                        job.Dispose();
                    }
                    catch { }
                }
                _legacy.Stop(hostControl);
                return true;
            }
            catch (Exception e)
            {
                Log.Warning(e, "Failed to stop service");
                return false;
            }
        }
        public void CustomCommand(HostControl hostControl, int code)
        {
            // Every job sees every code first, so CronJobMultiAppointmentSync reacts to its own
            // code here.
            foreach (var job in _jobs)
            {
                try
                {
                    job.CustomCommandReceived(code);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to execute custom command");
                }
            }
            if (code == SettingsChangedCommand)
            {
                // The settings are read once and shared, so all updatable jobs restart from the
                // same snapshot.
                var settings = AlriVanSettings.ReadFromFile();
                foreach (var job in _jobs)
                {
                    try
                    {
                        if (job is IUpdatableCronJob updatable)
                        {
                            updatable.Restart(settings);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Failed to execute custom command");
                    }
                }
            }
        }
    }
}
