/*
 * Runs a job on a fixed interval as a hosted background service and stores the time of each
 * successful run in a small file, so the interval carries across restarts. On start it calls
 * BeforeWorkAsync and waits out whatever remains of the interval since the stored last run. It
 * then loops through DoWorkAsync, recording the time, and waiting Schedule until the stopping
 * token fires, after which AfterWorkAsync runs. Derived classes supply the work through the
 * virtual hooks and may change where the last-run time lives by overriding the path or the get and
 * set methods.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services
{
    public class ScheduleBackgroundService : BackgroundService
    {
        private readonly string appName;
        private readonly TimeSpan schedule;
        private readonly ILogger logger;

        public string AppName => appName;
        public TimeSpan Schedule => schedule;
        protected virtual ILogger Logger => logger;

        public ScheduleBackgroundService(string appName, TimeSpan schedule, ILogger logger)
        {
            this.appName = appName;
            this.schedule = schedule;
            this.logger = logger;
        }

        /// <summary>
        /// BeforeWorkAsync sits outside any try, so an exception from it ends ExecuteAsync before
        /// the loop starts.
        /// </summary>
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            logger.LogInformation("[{AppName}] Service started with schedule: {Schedule}", AppName, Schedule);

            await BeforeWorkAsync(stoppingToken);

            try
            {
                var lastRunDateTime = await GetLastRunTimeAsync(stoppingToken);
                if (lastRunDateTime != null)
                {
                    // Example: with a one-hour Schedule and a last run 20 minutes ago, elapsed is
                    // 20 minutes and the service waits the remaining 40 before its first run. A
                    // last run older than an hour, or one in the future (negative elapsed), starts
                    // work at once.
                    var elapsed = DateTimeOffset.UtcNow - lastRunDateTime.Value;
                    if (elapsed >= TimeSpan.Zero && elapsed < Schedule)
                    {
                        var remainingSchedule = Schedule - elapsed;
                        logger.LogDebug("[{AppName}] Last run was at {LastRun} ({Elapsed} ago). Next run scheduled in {Remaining}.", AppName, lastRunDateTime.Value, elapsed, remainingSchedule);
                        await Task.Delay(remainingSchedule, stoppingToken);
                    }
                }
            }
            catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
            {
                // Cancellation during this initial wait returns straight away, so on this path
                // AfterWorkAsync and the stopping log do not run.
                return;
            }
            catch (Exception ex)
            {
                // Any other failure while working out the initial delay is logged, and the service
                // starts work immediately.
                logger.LogWarning(ex, "[{AppName}] Error checking last run schedule delay.", AppName);
            }

            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    await DoWorkAsync(stoppingToken);
                    // The timestamp is written only after DoWorkAsync completes without throwing,
                    // so a failed run leaves the previous timestamp in place.
                    await SetLastRunTimeAsync(DateTimeOffset.UtcNow, stoppingToken);
                }
                catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
                {
                    break;
                }
                catch (Exception ex)
                {
                    // Work errors are logged and the loop keeps going, so one failed run does not
                    // stop the service.
                    logger.LogError(ex, "[{AppName}] Error occurred while executing scheduled task.", AppName);
                }

                try
                {
                    // The interval counts from the end of each run, so runs start Schedule plus
                    // the work's duration apart; a zero Schedule makes runs follow one another
                    // with no pause.
                    await Task.Delay(Schedule, stoppingToken);
                }
                catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
                {
                    break;
                }
            }

            await AfterWorkAsync(stoppingToken);
            logger.LogInformation("[{AppName}] Service is stopping.", AppName);
        }

        protected virtual ValueTask BeforeWorkAsync(CancellationToken stoppingToken)
        {
            return new ValueTask();
        }

        protected virtual ValueTask DoWorkAsync(CancellationToken stoppingToken)
        {
            return new ValueTask();
        }

        protected virtual ValueTask AfterWorkAsync(CancellationToken stoppingToken)
        {
            return new ValueTask();
        }

        protected virtual string GetStateFilePath()
        {
            // Splitting on invalid file-name characters and joining with underscores replaces each
            // such character, so on Windows an AppName of Repair:Sync becomes Repair_Sync; a null
            // AppName uses app.
            var safeAppName = string.Join("_", (AppName ?? "app").Split(Path.GetInvalidFileNameChars()));
            var commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Falls back to the application's base directory when the common application data
            // folder path is empty; otherwise it uses a fixed subfolder under that folder.
            var baseDir = string.IsNullOrEmpty(commonAppDataPath) ? AppDomain.CurrentDomain.BaseDirectory : Path.Combine(commonAppDataPath, "AlriVan");
            return Path.Combine(baseDir, safeAppName + ".lastrun");
        }

        /// <summary>
        /// Returns null when the file is missing, cannot be read, or does not parse as a
        /// DateTimeOffset; the read itself is synchronous.
        /// </summary>
        protected virtual ValueTask<DateTimeOffset?> GetLastRunTimeAsync(CancellationToken cancellationToken)
        {
            try
            {
                var path = GetStateFilePath();
                if (File.Exists(path))
                {
                    var text = File.ReadAllText(path).Trim();
                    if (DateTimeOffset.TryParse(text, out var parsed))
                    {
                        return new ValueTask<DateTimeOffset?>(parsed);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, "[{AppName}] Failed to read last run timestamp from {Path}.", AppName, GetStateFilePath());
            }

            // A default ValueTask<DateTimeOffset?> carries null, meaning no recorded run.
            return new ValueTask<DateTimeOffset?>();
        }

        /// <summary>
        /// Creates the folder on first use, then overwrites the file with the round-trip o format,
        /// which keeps the offset and fractional seconds. Write errors are only logged, so the loop
        /// carries on, and the next start may run without waiting.
        /// </summary>
        protected virtual ValueTask SetLastRunTimeAsync(DateTimeOffset lastRun, CancellationToken cancellationToken)
        {
            try
            {
                var path = GetStateFilePath();
                var directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(path, lastRun.ToString("o"));
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, "[{AppName}] Failed to persist last run timestamp to {Path}.", AppName, GetStateFilePath());
            }

            return new ValueTask();
        }
    }
}
