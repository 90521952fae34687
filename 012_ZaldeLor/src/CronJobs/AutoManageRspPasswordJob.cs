/*
 * Waits a random 0 to 299 seconds on each configured occurrence, then runs the main app with
 * AutoManageRspPassword.
 */
namespace ZaldeLor.CronJobs
{
    class AutoManageRspPasswordJob : CronJobBase
    {
        public AutoManageRspPasswordJob() : base(ConfigReader.AutoManageRspPasswordCronExpression)
        {
        }
        public override void DoWork()
        {
            RandomDelay(300);
            RunApp("AutoManageRspPassword");
        }
    }
}
