/*
 * Cron job that, on the configured file-permission schedule, waits a random delay and then runs
 * the FixFileSecurity app.
 */
namespace ZaldeLor.CronJobs
{
    internal class FixFileSecurityJob : CronJobBase
    {
        public FixFileSecurityJob()
            : base(ConfigReader.FixFilePermissionCronExpression) { }

        public override void DoWork()
        {
            RandomDelay(60);
            RunApp("FixFileSecurity");
        }
    }
}
