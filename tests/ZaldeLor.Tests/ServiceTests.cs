/*
 * Tests the AlriVan service against the shared ServiceFixture of the "service" collection, which
 * supplies the portal password, a JSON store of portal tables (Store) and captured log events
 * (Events). Most tests first write settings through WriteSettings and then call a private handler
 * by name through ServiceFixture.Call: the shop status timer, settings parsing and password
 * renewal. Other tests run StartupMe on legacy config and missing folders. The last group has cron
 * sync jobs receive commands 128 and 129 during a run or through the Windows service, and checks
 * that one live timer remains and that the reloaded schedules are used.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZaldeLor.CronJobs;
using ZaldeLor.Models;

namespace ZaldeLor.Tests
{
    [Collection("service")]
    public class ServiceTests
    {
        private readonly ServiceFixture _f;

        public ServiceTests(ServiceFixture fixture) => _f = fixture;

        /// <summary>
        /// Puts the same day value on all seven weekdays and uses the fixture's portal password so
        /// the portal login matches.
        /// </summary>
        private AlriVanSettings ShopSettings(string accountId, string day) => new AlriVanSettings
        {
            AccountID = accountId, IsStatusReady = true, PortalUserName = "shopuser", PortalPassword = _f.PortalPassword,
            Sunday = day, Monday = day, Tuesday = day, Wednesday = day, Thursday = day, Friday = day, Saturday = day
        };

        [Fact]
        public void ShopStatusTimer_ClosesTheShopOnThePortal()
        {
            // Which shop an account maps to comes from the fixture's store; here account 1001 is
            // expected to switch shop 4711 to not accepting tows.
            ServiceFixture.WriteSettings(ShopSettings("1001", "Closed"));
            ServiceFixture.Call(new AlriVanService(), "OnChangeStatus", null, null);
            Assert.False((bool)_f.Store["rspShops"].Single(x => (string)x["ShopID"] == "4711")["AcceptingTows"]);
        }

        [Fact]
        public void ShopStatusTimer_MakesNoChangeOnAHoliday()
        {
            // The store's data makes account 2002 a holiday case; both log entries must appear in
            // this order.
            ServiceFixture.WriteSettings(ShopSettings("2002", "Closed"));
            ServiceFixture.Call(new AlriVanService(), "OnChangeStatus", null, null);
            var log = _f.Store["rspScrapErrorLog"].Cast<Newtonsoft.Json.Linq.JObject>()
                .Where(x => (string)x.GetValue("AccountId", StringComparison.OrdinalIgnoreCase) == "2002")
                .Select(x => (string)x.GetValue("ErrorMessage", StringComparison.OrdinalIgnoreCase)).ToList();
            Assert.Equal(new[] { "Shop on holiday. No Changes will be made", "No Change required" }, log);
        }

        [Fact]
        public void ShopStatus_OpenAndCloseTimes()
        {
            var settings = ShopSettings("1001", "No Change");
            settings.Monday = "Closed";
            settings.Wednesday = "Custom Time";
            settings.WednesdayTime = "9:30 PM";
            settings.Thursday = "8:00 AM";
            ServiceFixture.WriteSettings(settings);
            var service = new AlriVanService();
            // TryParseSettings returns its time through a by-reference argument, which reflection
            // writes back into args, so args[1] is read after the call and returned next to the
            // result.
            object[] Parse(DateTime day)
            {
                var args = new object[] { day, null, null };
                return new[] { ServiceFixture.Call(service, "TryParseSettings", args), args[1] };
            }
            // A fixed Monday, so each weekday setting below falls on a known offset from it.
            var monday = new DateTime(2024, 6, 3);
            // Monday is "Closed": result -1 with the time at midnight of that same day.
            Assert.Equal(new object[] { -1, monday }, Parse(monday));
            // Tuesday is "No Change": result 0 with the time 1:00 on Wednesday, two days after
            // Monday.
            Assert.Equal(new object[] { 0, monday.AddDays(2).AddHours(1) }, Parse(monday.AddDays(1)));
            // "Custom Time" with "9:30 PM" gives result 1 at 21.5 hours, which is 21:30 on
            // Wednesday.
            Assert.Equal(new object[] { 1, monday.AddDays(2).AddHours(21.5) }, Parse(monday.AddDays(2)));
            // A plain time as the day value, "8:00 AM", also gives result 1, at 8:00 on Thursday.
            Assert.Equal(new object[] { 1, monday.AddDays(3).AddHours(8) }, Parse(monday.AddDays(3)));
        }

        [Fact]
        public void RspPasswordTimer_RenewsAPasswordNearExpiry()
        {
            var settings = ShopSettings("1001", "No Change");
            settings.AutoChangeRspPassword = true;
            var old = settings.PortalPassword;
            ServiceFixture.WriteSettings(settings);
            // Both checks must hold: the new password is saved to the settings file and is also
            // what the fixture's portal now holds.
            ServiceFixture.Call(new AlriVanService(), "AutoUpdateRspPasswordTimer_Elapsed", null, null);
            var renewed = AlriVanSettings.ReadFromFile().PortalPassword;
            Assert.NotEqual(old, renewed);
            Assert.Equal(renewed, _f.PortalPassword);
        }

        [Fact]
        public void StartupMe_MigratesTheLegacyUserConfig()
        {
            // Builds a legacy per-user config folder and deletes the current settings file, so
            // StartupMe can only get AccountID and IsStatusReady by migrating it.
            var legacy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AlriVan", "AlriVan.exe_Url_test");
            Directory.CreateDirectory(Path.Combine(legacy, "1.0.0.0"));
            File.WriteAllText(Path.Combine(legacy, "1.0.0.0", "user.config"),
                "<configuration><userSettings><s><setting name=\"AccountID\"><value>1001</value></setting>" +
                "<setting name=\"IsStatusReady\"><value>True</value></setting></s></userSettings></configuration>");
            File.Delete(Paths.AlriVanSettingsPath);
            try
            {
                new StartupMe().Start();
                var settings = AlriVanSettings.ReadFromFile();
                Assert.Equal("1001", settings.AccountID);
                Assert.True(settings.IsStatusReady);
            }
            finally
            {
                Directory.Delete(legacy, true);
            }
        }

        [Fact]
        public void StartupMe_WithoutAnySettingsStillFixesAccessRights()
        {
            var legacy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AlriVan");
            var chrome = Path.Combine(Path.GetDirectoryName(typeof(StartupMe).Assembly.Location), "Chrome");
            // Removes the legacy folder, the Chrome folder beside the assembly and the settings
            // file, then expects StartupMe to create the Chrome folder anyway.
            if (Directory.Exists(legacy)) Directory.Delete(legacy, true);
            if (Directory.Exists(chrome)) Directory.Delete(chrome, true);
            File.Delete(Paths.AlriVanSettingsPath);
            new StartupMe().Start();
            Assert.True(Directory.Exists(chrome));
        }

        /// <summary>A sync whose run takes command 128 (below: 129) with a new schedule, as one may arrive during a sync.</summary>
        private class RunningSync : CronJobAppointmentSync
        {
            public RunningSync(AlriVanSettings settings) : base(settings) { }
            public System.Timers.Timer Timer => _timer;
            public System.Timers.Timer Restarted;
            public readonly ManualResetEventSlim Ran = new ManualResetEventSlim();
            public override void DoWork()
            {
                // Restarts the job from inside its own run; Restarted records the timer in use
                // right after that, so the test can tell if a later step replaces it.
                Restart(new AlriVanSettings { ApplicationName = SMSApp.TracsClient.ToString(), SyncAppointmentDuration = "2 hour" });
                Restarted = _timer;
                Ran.Set();
            }
        }

        private class RunningMultiSync : CronJobMultiAppointmentSync
        {
            public RunningMultiSync(SyncSettings settings) : base(settings) { }
            public System.Timers.Timer Timer => _timer;
            public System.Timers.Timer Restarted;
            public readonly ManualResetEventSlim Ran = new ManualResetEventSlim();
            public override void DoWork()
            {
                // Saves a new schedule and then sends command 129 from inside the run, the same
                // path the service uses to reload the multi sync.
                new SyncSettings { ApplicationName = SMSApp.Multi_ShopPlus_STANDCAP.ToString(), Schedule = "3 hour" }.Save();
                CustomCommandReceived(129);
                Restarted = _timer;
                Ran.Set();
            }
        }

        [Fact]
        public void Commands128And129_DuringARun_KeepOneSchedule()
        {
            var sync = new RunningSync(new AlriVanSettings { ApplicationName = SMSApp.TracsClient.ToString(), SyncAppointmentDuration = "5 min" });
            var multi = new RunningMultiSync(new SyncSettings { ApplicationName = SMSApp.Multi_ShopPlus_STANDCAP.ToString(), Schedule = "5 min" });
            sync.Start();
            multi.Start();
            // A 1 ms interval makes each job's first run fire almost at once instead of at the
            // next 5-minute boundary.
            sync.Timer.Interval = 1;
            multi.Timer.Interval = 1;
            Assert.True(sync.Ran.Wait(5000) && multi.Ran.Wait(5000));
            // Gives each job time to finish the rest of its run, so any rescheduling after DoWork
            // would already have swapped the timer before the checks.
            Thread.Sleep(500);

            Assert.NotNull(sync.Restarted);
            // The timer still in place must be the one set by the restart, not a second one
            // created when the run ended.
            Assert.Same(sync.Restarted, sync.Timer);
            Assert.NotNull(multi.Restarted);
            Assert.Same(multi.Restarted, multi.Timer);
            sync.Dispose();
            multi.Dispose();
        }

        [Fact]
        public void Commands128And129_RescheduleWithReloadedSettings()
        {
            ServiceFixture.WriteSettings(new AlriVanSettings { AccountID = "1001", ApplicationName = SMSApp.TracsClient.ToString(), SyncAppointmentDuration = "5 min" });
            var sync = new SyncSettings { ApplicationName = SMSApp.Multi_ShopPlus_STANDCAP.ToString(), Schedule = "5 min" };
            sync.Save();
            var service = new CronJobWindowsService();
            Assert.True(service.Start(null));
            try
            {
                // Changes both schedules on disk after Start, so only a reload prompted by
                // commands 128 and 129 can pick up 2 hours and 3 hours.
                ServiceFixture.WriteSettings(new AlriVanSettings { AccountID = "1001", ApplicationName = SMSApp.TracsClient.ToString(), SyncAppointmentDuration = "2 hour" });
                sync.Schedule = "3 hour";
                sync.Save();
                // Counts the events logged so far, so only events from the commands below are
                // read.
                var before = _f.Events.Count;
                service.CustomCommand(null, 128);
                service.CustomCommand(null, 129);
                // ToDictionary throws on a duplicate key, so each job may log exactly one
                // next-occurrence event after the commands.
                var next = _f.Events.Skip(before).Where(e => e.MessageTemplate.Text == "Next Occurrence for {0} at: {1}")
                    .ToDictionary(e => e.Properties["0"].ToString().Trim('"'), e => DateTimeOffset.Parse(e.Properties["1"].ToString()));
                // A 2-hour schedule lands on an even hour; the 3-hour one lands on a multiple of 3
                // at minute 0.
                Assert.Equal(0, next["CronJobAppointmentSync"].Hour % 2);
                Assert.Equal(0, next["CronJobMultiAppointmentSync"].Hour % 3);
                Assert.Equal(0, next["CronJobMultiAppointmentSync"].Minute);
            }
            finally
            {
                // Stops the service even when an assertion fails, so its jobs don't keep running
                // into later tests.
                service.Stop(null);
            }
        }
    }
}
