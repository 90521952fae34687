using ELVIREN.MeldaZa.Domain.Constants;

namespace ZaldeLor.CronJobs
{
    /// <summary>
    /// Checks for updates on the updater cron setting and launches the updater script without
    /// waiting for it.
    /// </summary>
    internal class AutoUpdateJob : CronJobBase
    {
        public AutoUpdateJob() : base(ConfigReader.AutoUpdaterCronExpression)
        {
        }

        public override void DoWork()
        {
            Log.Debug("Checking for update");
            // Random delay spreads update checks so installs don't all hit at once.
            RandomDelay(60);
            RunApp(PrerequistesConstants.UpdaterAppBat, "", false);
        }
    }
}
