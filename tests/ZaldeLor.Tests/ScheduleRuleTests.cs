/*
 * Checks how cron expressions become timer schedules. Probe subclasses CronJobBase to expose its
 * protected timer. The first test checks that Start sets the interval to the time left until the
 * next 5-minute boundary and that an empty expression creates no timer. Reflection reads the
 * private parsed expression of AutoUpdateJob. The theory passes Schedule strings through the
 * private ParseCronExpression of the multi sync.
 */
using Cronos;
using System;
using System.Reflection;
using Xunit;
using ZaldeLor.CronJobs;
using ZaldeLor.Models;

namespace ZaldeLor.Tests
{
    public class ScheduleRuleTests
    {
        private class Probe : CronJobBase
        {
            public Probe(string expression) : base(expression) { }
            public System.Timers.Timer Timer => _timer;
        }

        [Fact]
        public void CronJobBase_WaitsForTheNextOccurrence()
        {
            var job = new Probe("*/5 * * * *");
            job.Start();
            var now = DateTime.Now;
            // Milliseconds to the next 5-minute mark: at 10:07:20.300, (5 - 2) * 60000 - 20000 -
            // 300 = 159700.
            var expected = (5 - now.Minute % 5) * 60000 - now.Second * 1000 - now.Millisecond;
            // now is read after Start, so the real interval can be larger than expected by the
            // time in between; the upper margin allows up to 2 s of that.
            Assert.InRange(job.Timer.Interval, expected - 100, expected + 2000);
            job.Dispose();

            var off = new Probe("");
            off.Start();
            Assert.Null(off.Timer);
        }

        [Fact]
        public void AutoUpdateJob_FollowsTheUpdaterSetting()
        {
            // Reads the private _expression field that CronJobBase keeps as a parsed
            // CronExpression and compares it with "@hourly".
            var expression = typeof(CronJobBase).GetField("_expression", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new AutoUpdateJob());
            Assert.Equal(CronExpression.Parse("@hourly"), expression);
        }

        /// <summary>
        /// Both "off" and "daily" give an empty expression, which, as the first test shows, leaves
        /// a job with no timer.
        /// </summary>
        [Theory]
        [InlineData("15 min", "*/15 * * * *")]
        [InlineData("2 hours", "0 */2 * * *")]
        [InlineData("off", "")]
        [InlineData("daily", "")]
        public void SyncSettings_Schedule(string schedule, string expected)
        {
            var settings = new SyncSettings { ApplicationName = ELVIREN.MeldaZa.Core.SMSApp.Multi_ShopPlus_STANDCAP.ToString(), Schedule = schedule };
            Assert.Equal(expected, ServiceFixture.Call(typeof(CronJobMultiAppointmentSync), "ParseCronExpression", settings));
        }
    }
}
