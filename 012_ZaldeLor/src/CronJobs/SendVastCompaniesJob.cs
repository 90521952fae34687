/*
 * Cron job that reads settings from file and syncs vast company data through a factory-built
 * service, using the shared client instance, but only when the settings name the DISPATCH
 * application and carry an account ID.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Services.Factories;
using ELVIREN.MeldaZa.Data;
using Serilog;

namespace ZaldeLor.CronJobs
{
    internal class SendVastCompaniesJob: CronJobBase
    {
        public SendVastCompaniesJob()
            : base(ConfigReader.SyncVastCompaniesCronExpression) { }
        public override void DoWork()
        {
            var settings = AlriVanSettings.ReadFromFile();
            // Missing settings, an empty account ID or another application name skip the sync and
            // log only a debug message.
            if (settings == null || string.IsNullOrEmpty(settings.AccountID) ||
                !string.Equals(SMSApp.DISPATCH.ToString(), settings.ApplicationName))
            {
                Log.Debug("Not valid for vast company sync");
                return;
            }
            var alriVanClient = AlriVanClient.Instance;
            VastDataSyncServiceFactory.Create(settings,alriVanClient).Sync();        }
    }
}
