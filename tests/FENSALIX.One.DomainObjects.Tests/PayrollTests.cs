/*
 * Tests payroll calculations. OvertimeCalculator.Compute splits timecard items into regular,
 * first-overtime and second-overtime hours. It works per day or per week, using the facility's
 * limits, and sets each item's pay. TimePeriodFactory builds pay periods from recurrence settings.
 * Paysheets and timecard messages must keep their types and values through XML. Some tests write
 * at an older version and read at that same version, to see what an older reader receives.
 */
using System;
using System.Linq;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using Xunit;

namespace FENSALIX.One.DomainObjects.Tests
{
    public class PayrollTests
    {
        // 13:00 UTC is 07:00 in Central time on 5 March 2024 (a Tuesday).
        private static readonly DateTime TuesdayMorning = new DateTime(2024, 3, 5, 13, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Builds an item that runs for the given hours at a rate of 20. The same number serves as
        /// both of the first two IDs.
        /// </summary>
        private static PaysheetTimecardItem Item(long sessionID, DateTime clockIn, decimal hours)
        {
            return new PaysheetTimecardItem(sessionID, sessionID, clockIn, clockIn.AddHours((double)hours), 20m, hours, false);
        }

        [Fact]
        public void DailyOvertimeTakesHoursOverEachLimitFromTheLatestItem()
        {
            var facility = new RepairFacility { Overtime1DayLimit = 8m, Overtime2DayLimit = 12m, Overtime1Multiplier = 1.5m, Overtime2Multiplier = 2m };
            var morning = Item(1, TuesdayMorning, 6m);
            var afternoon = Item(2, TuesdayMorning.AddHours(7), 7m);

            // Compute changes the items in place. No result is returned.
            OvertimeCalculator.Compute(new[] { morning, afternoon }, facility);

            Assert.Equal(new[] { 6m, 0m, 0m, 120m }, new[] { morning.Hours, morning.Overtime1Hours, morning.Overtime2Hours, morning.PayAmount });
            // The day's total is 6 + 7 = 13 hours. The afternoon keeps 2 regular hours, up to the
            // 8-hour limit, and 4 overtime-1 hours, up to 12. The last hour is overtime-2. Pay is
            // 2×20 + 4×20×1.5 + 1×20×2 = 40 + 120 + 40 = 200.
            Assert.Equal(new[] { 2m, 4m, 1m, 200m }, new[] { afternoon.Hours, afternoon.Overtime1Hours, afternoon.Overtime2Hours, afternoon.PayAmount });
        }

        [Fact]
        public void WeeklyOvertimeGroupsHoursByTheFacilityWeekStartDay()
        {
            var facility = new RepairFacility { Overtime1WeekLimit = 10m, Overtime1Multiplier = 1.5m, OvertimeWeekStartDay = DayOfWeek.Wednesday };
            var tuesday = Item(1, TuesdayMorning, 8m);
            var wednesday = Item(2, TuesdayMorning.AddDays(1), 8m);
            var thursday = Item(3, TuesdayMorning.AddDays(2), 8m);

            OvertimeCalculator.Compute(new[] { tuesday, wednesday, thursday }, facility);

            Assert.Equal(new[] { 8m, 8m, 2m }, new[] { tuesday.Hours, wednesday.Hours, thursday.Hours });
            // A new week begins on Wednesday, so Tuesday's 8 hours count toward the week before.
            // Wednesday and Thursday come to 16 hours against the limit of 10, so Thursday keeps 2
            // regular hours and 6 overtime-1 hours.
            Assert.Equal(6m, thursday.Overtime1Hours);
        }

        [Fact]
        public void WeeklyPayPeriodsRunToThePayDayThenWholeWeeks()
        {
            var info = new TimePeriodRecurrenceInfo(TimePeriodFrequency.Weekly, TimePeriodRecurrence.OccurrenceCount, new DateTime(2024, 1, 3), null, 3, DayOfWeek.Friday);

            // 3 January 2024 is a Wednesday. The first period runs only to the Friday pay day.
            // Each later period is a whole week from Saturday to Friday, and three periods are
            // made.
            Assert.Equal(new[] { "01/03-01/05", "01/06-01/12", "01/13-01/19" }, TimePeriodFactory.Create(info).Select(Text));
        }

        [Fact]
        public void TwiceAMonthPayPeriodsEndOnBothPayDaysUntilTheEndDate()
        {
            var info = new TimePeriodRecurrenceInfo(TimePeriodFrequency.TwiceAMonth, TimePeriodRecurrence.EndDate, new DateTime(2024, 1, 1), new DateTime(2024, 2, 20), null, 15, -1);

            // Pay day -1 is taken as the month's last day, which is 29 February in 2024. The
            // period that holds the 20 February end date is still made.
            Assert.Equal(new[] { "01/01-01/15", "01/16-01/31", "02/01-02/15", "02/16-02/29" }, TimePeriodFactory.Create(info).Select(Text));
        }

        [Fact]
        public void TwiceAMonthPayPeriodForPayDay30EndsOnTheLastDayOfFebruary()
        {
            var info = new TimePeriodRecurrenceInfo(TimePeriodFrequency.TwiceAMonth, TimePeriodRecurrence.EndDate, new DateTime(2023, 2, 1), new DateTime(2023, 3, 20), null, 15, 30);

            // Pay day 30 becomes 28 in February 2023 and stays 30 in March.
            Assert.Equal(new[] { "02/01-02/15", "02/16-02/28", "03/01-03/15", "03/16-03/30" }, TimePeriodFactory.Create(info).Select(Text));
        }

        private static string Text(TimePeriod period)
        {
            return period.StartDate.ToString("MM/dd") + "-" + period.EndDate.ToString("MM/dd");
        }

        [Fact]
        public void PaysheetFactoryRebuildsWorkerAndTeamPaysheetsFromXml()
        {
            int version = SerializationVersion.LatestVersion;
            var start = new DateTime(2024, 1, 1);
            var worker = new WorkerPaysheet(5, 9, start, start.AddDays(13), new AbstractWorker(7, AbstractWorkerType.Worker, "Pat Lee"));
            var team = new TeamPaysheet(6, 9, start, start.AddDays(13), new AbstractWorker(3, AbstractWorkerType.Team, "Frame crew"));

            // PaysheetFactory picks the paysheet subtype from the XML alone.
            var readWorker = PaysheetFactory.Create(worker.Serialize(version));
            var readTeam = PaysheetFactory.Create(team.Serialize(version));

            Assert.IsType<WorkerPaysheet>(readWorker);
            Assert.Equal(7, readWorker.AbstractWorker.ID);
            Assert.IsType<TeamPaysheet>(readTeam);
            Assert.Equal("Frame crew", readTeam.AbstractWorker.WorkerName);
        }

        [Fact]
        public void TimecardSessionTotalsItsLinesAndLocksPostedSessions()
        {
            var clockIn = new DateTime(2024, 3, 5, 7, 0, 0);
            var session = new TimecardSession(1, TimecardPayStatus.Unpaid, 7, "Pat Lee", 12, "North", 20m, clockIn, clockIn.AddHours(8));
            session.CreateShopLine(1.5m);
            session.Lines.Add(new TimecardSessionLine(2, false, "RO-100", null, clockIn, clockIn.AddHours(6), 6m, 6.25m, true, null));

            // The shop line's 1.5 hours plus the line's 6.25 = 7.75. The total uses 6.25, not the
            // 6 passed just before it.
            Assert.Equal(7.75m, session.TotalHours);
            Assert.Equal(1.5m, session.ShopLine.FinalHours);
            Assert.False(session.IsReadOnly);
            Assert.True(new TimecardSession(1, TimecardPayStatus.PostedForPayment, 7, "Pat Lee", 12, "North", 20m, clockIn, clockIn.AddHours(8)).IsReadOnly);
            // With no pay status and no clock-out time, the session is read-only as well.
            Assert.True(new TimecardSession(1, null, 7, "Pat Lee", 12, "North", 20m, clockIn, null).IsReadOnly);
        }

        [Fact]
        public void ClockInRequestKeepsContinuingJobIDsBeyondTheInt32Range()
        {
            var request = new TimecardClockInRequest(7, 12, new[] { 5000000001L, 42L });

            var copy = new TimecardClockInRequest();
            copy.Deserialize(request.Serialize());

            // 5000000001 is above Int32.MaxValue (2147483647), so the IDs must survive as 64-bit
            // values.
            Assert.Equal(new[] { 5000000001L, 42L }, copy.ContinuingJobs);
        }

        [Fact]
        public void TimecardSessionSendsRevisedClockTimesToReadersBeforeV25()
        {
            var clockIn = new DateTime(2024, 3, 5, 7, 0, 0);
            var session = new TimecardSession(1, null, 7, "Pat Lee", 12, "North", null, clockIn, clockIn.AddHours(8), clockIn.AddMinutes(15), null);

            var old = new TimecardSession();
            old.Deserialize(session.Serialize(24), 24);
            var latest = XmlRoundTrip.Copy(session);

            // A reader before version 25 gets the revised clock-in time in ClockInDateTime and no
            // revised field.
            Assert.Equal(clockIn.AddMinutes(15), old.ClockInDateTime);
            Assert.Null(old.RevisedClockInDateTime);
            Assert.Equal(clockIn, latest.ClockInDateTime);
            // At the latest version both times keep their own fields.
            Assert.Equal(clockIn.AddMinutes(15), latest.RevisedClockInDateTime);
        }
    }
}
