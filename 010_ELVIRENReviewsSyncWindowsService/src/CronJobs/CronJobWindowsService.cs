/*
 * Hosts the review sync as a Topshelf service. Start builds the job list, here a single
 * CronJobReviewSync, and schedules each job to run first five minutes later. Stop disposes the
 * jobs. CustomCommand lets the service controller run the sync at once (code 129) or reload
 * settings and reschedule (code 130). Exceptions are logged rather than thrown, and Start reports
 * failure to the host by returning false.
 */
using Serilog;
using System;
using System.Collections.Generic;
using Topshelf;

namespace ELVIREN.ReviewsSync.WindowsService.CronJobs
{
    public class CronJobWindowsService : ServiceControl
    {
        private IList<CronJobBase> _jobs;

        public bool Start(HostControl hostControl)
        {
            try
            {
                _jobs = new List<CronJobBase>();

                _jobs.Add(new CronJobReviewSync());

                foreach (var job in _jobs)
                {
                    job.ScheduleJob(DateTimeOffset.Now.AddMinutes(5));
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal(ex, "Failed to start service");
                return false;
            }
        }

        public bool Stop(HostControl hostControl)
        {
            try
            {
                // Stop can arrive before Start has built the list, which is then still null.
                if (_jobs == null)
                {
                    return true;
                }

                foreach (var job in _jobs)
                {
                    // Each job is disposed inside its own try, so one failing Dispose does not
                    // keep the rest from being released.
                    try
                    {
                        job.Dispose();
                    }
                    catch { }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to stop service");
                return false;
            }
        }

        public void CustomCommand(HostControl hostControl, int code)
        {
            try
            {
                switch (code)
                {
                    case 129:
                        {
                            Log.Debug("Executing the send job");
                            // Runs the BeforeWork, DoWork, AfterWork sequence outside the schedule
                            // on the first job, which is the review sync.
                            _jobs[0].BeforeWork();
                            _jobs[0].DoWork();
                            _jobs[0].AfterWork();
                            break;
                        }
                    case 130:
                        {
                            Log.Debug("Executing settings updated");
                            Models.Settings.Reload();
                            // The reloaded expression replaces the job's schedule without
                            // rebuilding the job.
                            _jobs[0].UpdateCronExpression(Models.Settings.Instance.Expression);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to execute command");
            }
        }
    }
}
