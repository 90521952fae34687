/*
 * Waits up to a minute on each configured occurrence, then runs the main app with KeepAlive.
 */
namespace ZaldeLor.CronJobs
{
    class AutoStartAppJob : CronJobBase
    {
        public AutoStartAppJob() : base(ConfigReader.AutoAppStartCronExpression)
        {
        }
        public override void DoWork()
        {
            RandomDelay(60);
            RunApp("KeepAlive");
        }
    }
}
