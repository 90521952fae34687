/*
 * Job built with the "@hourly" cron expression; each DoWork call runs RandomDelay(60), then
 * RunApp("MonitorServerInstance").
 */
using Serilog;

namespace ZaldeLor.CronJobs
{
    class MoniforSQLServerInstanceJob : CronJobBase
    {

        public MoniforSQLServerInstanceJob() : base("@hourly")
        {

        }

        public override void DoWork()
        {
            RandomDelay(60);
            // Starts only after RandomDelay returns, because the two calls run in order.
            RunApp("MonitorServerInstance");
        }


    }
}
