/*
 * Runs each scheduled job against the shared ServiceFixture. The fixture provides a fake main app,
 * a local web API server and captured log events. Most tests run a job's DoWork and then look for
 * its effect: the arguments the fake main app wrote to its log, a logged failure, or an exception.
 * The SQL jobs use a connection string whose server does not answer, so they fail fast in a known
 * way.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using Newtonsoft.Json;
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Xunit;
using ZaldeLor.CronJobs;
using ZaldeLor.Models;

namespace ZaldeLor.Tests
{
    /// <summary>
    /// Every class in the "service" collection shares one ServiceFixture and does not run in
    /// parallel with the others.
    /// </summary>
    [Collection("service")]
    public class JobTests
    {
        private readonly ServiceFixture _f;

        public JobTests(ServiceFixture fixture) => _f = fixture;

        [Theory]
        [InlineData(typeof(AutoSendJob), "AutoSendRecords")]
        [InlineData(typeof(CheckVersionJob), "CheckVersion")]
        [InlineData(typeof(FixFileSecurityJob), "FixFileSecurity")]
        [InlineData(typeof(AutoStartAppJob), "KeepAlive")]
        [InlineData(typeof(MonitorSQLServerInstanceJob), "MonitorServerInstance")]
        [InlineData(typeof(AutoManageRspPasswordJob), "AutoManageRspPassword")]
        public void Job_StartsMainAppWithItsArgument(Type job, string argument)
        {
            // Deletes the log first, because the fake main app appends to it. Trim then drops the
            // newline that echo adds.
            File.Delete(_f.MainAppLog);
            ((CronJobBase)Activator.CreateInstance(job)).DoWork();
            Assert.Equal(argument, File.ReadAllText(_f.MainAppLog).Trim());
        }

        [Fact]
        public void AppointmentSync_RunsTheShopSystemsClient()
        {
            ServiceFixture.WriteSettings(new AlriVanSettings
            {
                AccountID = "1001", ApplicationName = SMSApp.TracsClient.ToString(), SyncAppointmentDuration = "5 min", SourceConnectionString = ServiceFixture.DeadSql
            });
            new CronJobAppointmentSync(AlriVanSettings.ReadFromFile()).DoWork();
            // The connection to DeadSql fails, so the job logs the failure with sms set to TRACS.
            Assert.True(_f.Logged("Failed to update {sms} appointment", "sms", "TRACS"));
        }

        [Fact]
        public void MultiAppointmentSync_RunsTracsForEachShop()
        {
            var settings = new SyncSettings
            {
                ApplicationName = SMSApp.Multi_ShopPlus_STANDCAP.ToString(), ConnectionString = ServiceFixture.DeadSql, Schedule = "5 min",
                ShopSettings = { new AppointmentSyncSettingItem { IsEnabled = true, AccountId = "1001", ShopNumber = 7 } }
            };
            // Save writes the settings where the job can read them back.
            settings.Save();
            // Counts the events already logged, so only the ones from this run are searched.
            var before = _f.Events.Count;
            new CronJobMultiAppointmentSync(settings).DoWork();
            Assert.Contains(_f.Events.Skip(before), e => e.MessageTemplate.Text == "Failed to update {sms} appointment");
        }

        [Fact]
        public void SendVastCompanies_ReadsTheDispatchShopsCompanies()
        {
            ServiceFixture.WriteSettings(new AlriVanSettings
            {
                AccountID = "1001", ApplicationName = SMSApp.DISPATCH.ToString(), SourceConnectionString = ServiceFixture.DeadSql
            });
            // The database error reaches the caller; the job does not swallow it.
            Assert.ThrowsAny<DbException>(() => new SendVastCompaniesJob().DoWork());
        }
    }
}
