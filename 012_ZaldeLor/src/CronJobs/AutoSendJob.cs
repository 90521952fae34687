/*
 * Waits up to a minute on each configured occurrence, then runs the main app with AutoSendRecords.
 */
namespace ZaldeLor.CronJobs
{
    class AutoSendJob : CronJobBase
    {
        public AutoSendJob() : base(ConfigReader.AutoSendIntervalCronExpression)
        {
        }
        public override void DoWork()
        {
            RandomDelay(60);
            RunApp("AutoSendRecords");
        }
    }
}
