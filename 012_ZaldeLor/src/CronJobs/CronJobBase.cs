using Cronos;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Utils;
using Serilog;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;

namespace ZaldeLor.CronJobs
{
    /// <summary>
    /// Timer-based cron runner: each run schedules the next one, and a null expression means the
    /// job never runs.
    /// </summary>
    public abstract class CronJobBase
    {
        protected System.Timers.Timer _timer;
        protected virtual ILogger Log { get; } = Serilog.Log.ForContext<CronJobBase>();
        private readonly TimeZoneInfo _timeZoneInfo;
        private readonly string _type;
        private CronExpression _expression;
        private static readonly Random _random = new Random();
        public CronJobBase(string cronExpression)
        {
            _type = GetType().Name;
            _timeZoneInfo = TimeZoneInfo.Local; // Static for now, but provide e.g. via IEnumerable<CronJob> injection

            if (string.IsNullOrEmpty(cronExpression))
            {
                _expression = null;
                return;
            }

            // A malformed expression throws from the constructor, which fails the whole service
            // start.
            _expression = CronExpression.Parse(cronExpression); // Normal = 5 parts, or IncludeSeconds = 6 parts
        }
        protected void UpdateCronExpression(string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                _expression = null;
                return;
            }

            _expression = CronExpression.Parse(expression); // Normal = 5 parts, or IncludeSeconds = 6 parts
        }

        public virtual void Start()
        {
            ScheduleJob();
        }

        protected virtual void ScheduleJob()
        {
            if (_expression is null)
            {
                return;
            }

            // Uses local time, so runs follow daylight-saving changes.
            var next = _expression.GetNextOccurrence(DateTimeOffset.Now, _timeZoneInfo);
            ScheduleJob(next);
        }

        private void ScheduleJob(DateTimeOffset? next)
        {
            if (next.HasValue)
            {
                Log.Debug("Next Occurrence for {0} at: {1}", _type, next);
                var delay = next.Value - DateTimeOffset.Now;
                // The occurrence may already be past by the time the delay is computed, so the
                // next one is looked up again.
                if (delay.TotalMilliseconds <= 0) // prevent non-positive values from being passed into Timer
                {
                    ScheduleJob();
                    return;
                }
                _timer = new System.Timers.Timer(delay.TotalMilliseconds);
                _timer.Elapsed += (sender, args) =>
                {
                    // The timer is one-shot: it is disposed here and a new one is created after
                    // the work finishes.
                    _timer.Dispose();  // reset and dispose timer
                    _timer = null;

                    BeforeWork();
                    //We have to catch, application will crash 
                    //if it happened to a background thread
                    try
                    {
                        DoWork();
                    }
                    catch(Exception e)
                    {
                        Log.Error(e, "Failed to perform work {0}",_type);
                    }
                    AfterWork();
                    // The next run is scheduled only after the work ends, so runs never overlap,
                    // and time spent working, including random delays, can skip occurrences. A
                    // Start during the work (a restart) has scheduled it already.
                    if (_timer is null)
                    {
                        ScheduleJob();   // reschedule the next
                    }
                };
                _timer.Start();
            }
        }
        public virtual void DoWork()
        {
            Log.Debug("Doing work");
        }
        public virtual void BeforeWork()
        {
            Log.Verbose("Starting work {0}", _type);
        }
        public virtual void AfterWork()
        {
            Log.Verbose("Work {0} complete", _type);
        }
        public virtual void Stop()
        {
            // Only stops a pending timer; once a run has started it still reschedules itself when
            // it ends, unless Start has scheduled the next run meanwhile.
            _timer?.Stop();
        }
        public virtual void Dispose()
        {
            _timer?.Dispose();
        }

        public virtual void CustomCommandReceived(int command)
        {

        }

        public void RunApp(string arguments)
        {
            ProcessHelpers.ExecuteProcess(PrerequistesConstants.MainApp, arguments);
        }
        public void RunApp(string filename, string arguments, bool waitForProcess = true)
        {
            ProcessHelpers.ExecuteProcess(filename, arguments, waitForProcess);
        }
        public void RandomDelay(int maxValueInSeconds)
        {
            // Next's upper bound is exclusive, so the delay is 0 to max-1 whole seconds.
            Thread.Sleep(_random.Next(0, maxValueInSeconds) * 1000);
        }
    }
}
