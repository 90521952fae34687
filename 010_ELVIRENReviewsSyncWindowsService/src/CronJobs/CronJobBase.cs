/*
 * Runs a job's work on a cron schedule by arming a single-shot timer for the next occurrence and
 * arming it again after each run. The _sync lock guards the current timer and the disposed flag,
 * so rescheduling, firing and disposing do not race. Building the job only parses the expression
 * and arms no timer. Work runs in the order BeforeWork, DoWork, AfterWork, and any exception is
 * logged. An expression with no next occurrence, or a blank one, leaves no timer running.
 */
using Cronos;
using Serilog;
using System;

namespace ELVIREN.ReviewsSync.WindowsService.CronJobs
{
    public abstract class CronJobBase : IDisposable
    {
        /// <summary>
        /// Guards _timer and _disposed. A timer that fires compares itself with _timer under this
        /// lock.
        /// </summary>
        private readonly object _sync = new object();
        private readonly string _type;
        private System.Timers.Timer _timer;
        private CronExpression _expression;
        private bool _disposed;

        protected CronJobBase(string cronExpression)
        {
            _type = GetType().Name;
            // A blank expression gives null, and a null expression never schedules anything.
            _expression = Parse(cronExpression);
        }

        /// <summary>
        /// Normal = 5 parts, or IncludeSeconds = 6 parts.
        /// </summary>
        private static CronExpression Parse(string expression)
        {
            if (string.IsNullOrWhiteSpace(expression))
            {
                return null;
            }

            // The count of parts picks the format: "0 0/2 * * * " has 5 parts after empty entries
            // are removed, so it is Standard, while a 6-part text parses with seconds.
            var parts = expression.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
            return CronExpression.Parse(expression.Trim(), parts == 6 ? CronFormat.IncludeSeconds : CronFormat.Standard);
        }

        /// <summary>
        /// Takes the new expression and reschedules the pending run by it.
        /// </summary>
        public void UpdateCronExpression(string expression)
        {
            _expression = Parse(expression);
            ScheduleJob();
        }

        private void ScheduleJob()
        {
            // A null expression, or one with no further occurrence, makes next null and takes the
            // branch that drops the timer.
            var next = _expression?.GetNextOccurrence(DateTimeOffset.Now, TimeZoneInfo.Local);
            if (next.HasValue)
            {
                ScheduleJob(next.Value);
            }
            else
            {
                lock (_sync)
                {
                    _timer?.Dispose();
                    _timer = null;
                }
            }
        }

        public void ScheduleJob(DateTimeOffset next)
        {
            Log.Debug("Next Occurrence for {0} at: {1}", _type, next);
            var delay = next - DateTimeOffset.Now;
            lock (_sync)
            {
                if (_disposed)
                {
                    return;
                }
                _timer?.Dispose();
                // A time already past gives a negative delay, so the interval is raised to 1 ms
                // and fires at once. AutoReset false makes the timer fire one time only.
                _timer = new System.Timers.Timer(Math.Max(1, delay.TotalMilliseconds)) { AutoReset = false };
                _timer.Elapsed += (sender, args) => Run((System.Timers.Timer)sender);
                _timer.Start();
            }
        }

        private void Run(System.Timers.Timer timer)
        {
            lock (_sync)
            {
                // A timer that was replaced or disposed while its Elapsed event waited for the
                // lock does no work, so only the newest timer runs the job.
                if (timer != _timer)
                {
                    // Replaced or disposed meanwhile.
                    return;
                }
                _timer.Dispose();
                _timer = null;
            }

            try
            {
                BeforeWork();
                DoWork();
                AfterWork();
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to perform work {0}", _type);
            }
            // Rescheduling happens after failures as well, so one failed run does not stop later
            // runs.
            ScheduleJob();
        }

        public virtual void BeforeWork()
        {
            Log.Verbose("Starting work {0}", _type);
        }

        public virtual void DoWork()
        {
            Log.Debug("Doing work");
        }

        public virtual void AfterWork()
        {
            Log.Verbose("Work {0} complete", _type);
        }

        public virtual void Dispose()
        {
            lock (_sync)
            {
                // Setting this flag makes later ScheduleJob calls return without arming a timer.
                _disposed = true;
                _timer?.Dispose();
                _timer = null;
            }
        }
    }
}
