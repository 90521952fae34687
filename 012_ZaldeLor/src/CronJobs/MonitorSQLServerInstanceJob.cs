/*
 * Cron job that, on its configured SQL Server instance schedule, waits a random delay and then
 * runs the MonitorServerInstance app.
 */
namespace ZaldeLor.CronJobs
{
    internal class MonitorSQLServerInstanceJob : CronJobBase
    { 

        public MonitorSQLServerInstanceJob()
            : base(ConfigReader.MonitorSQLServerInstanceCronExpression) { }

        public override void DoWork()
        {
            RandomDelay(60);
            RunApp("MonitorServerInstance");
        }

    }
}
