/*
 * Waits up to a minute on each configured occurrence, then runs the main app with CheckVersion.
 */
namespace ZaldeLor.CronJobs
{
    class CheckVersionJob : CronJobBase
    {
        public CheckVersionJob() : base(ConfigReader.CheckVersionCronExpression)
        {
        }
        public override void DoWork()
        {
            RandomDelay(60);
            RunApp("CheckVersion");
        }
    }
}
