/*
 * Drives the appointment sync against ShopSystem, a shop held in lists, and against the
 * replacement server's web bookings. Each test then checks three places: the web records, the shop
 * list, and the link table that LocalDataAccess reads from the account's local database. Each test
 * deletes that database first and uses its own account, so no links or web records from other runs
 * or tests take part. ShopSystem hands out estimate numbers from 500 upward. It sees list changes
 * made between syncs, since GetCompareData returns the live list.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Core.Contract;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Services;
using ELVIREN.MeldaZa.Services.AppointmentSyncService;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class AppointmentSyncTests
    {
        public AppointmentSyncTests(ReplacementServer server)
        {
        }

        [Fact]
        public void AppointmentSync_CopiesNewAppointmentsBothWaysOnceAndCancelsOnesRemovedFromTheShop()
        {
            File.Delete(Paths.LocalDbPath("1002"));
            var api = AlriVanClient.Instance;
            var tomorrow = DateTime.Today.AddDays(1);
            api.InsertAppointment(new VastApptModel { AccountId = 1002, FirstName = "Web", LastName = "Booking", Date = tomorrow.AddHours(10) });
            var sms = new ShopSystem("1002");
            sms.Appointments.Add(new AppointmentCompareItem { ESTIMATE_NUMBER = "700", ARRIVAL_TIME = tomorrow.AddHours(14) });

            // The second run must find everything already linked, and the Single asserts below
            // fail if it copied anything again.
            sms.SyncAppointments();
            sms.SyncAppointments();

            // The web booking was created once in the shop system and linked to its estimate.
            var created = Assert.Single(sms.Created);
            Assert.Contains(created.UniqueID, created.ServiceComments);
            var web = api.GetWorkingDetail(1002, 2).ToList();
            // 500 is the first estimate ShopSystem hands out, so the web booking records the shop
            // estimate it became.
            Assert.Equal(500, web.Single(x => x.UniqueID == created.UniqueID).OriginalApptID);
            // The shop's own appointment was copied to the web once.
            var copied = Assert.Single(web, x => x.LastName == "Shop700");
            Assert.Equal(tomorrow.AddHours(14), copied.Date);
            // The link table holds the web-born estimate 500 and the shop-born estimate 700.
            Assert.Equal(new[] { "500", "700" }, new LocalDataAccess("1002").GetELVIRENAppts().Select(x => x.EstimateNumber).OrderBy(x => x));

            sms.Appointments.RemoveAll(x => x.ESTIMATE_NUMBER == "700");
            sms.SyncAppointments();

            // Once 700 leaves the shop list, its web copy is flagged deleted rather than removed,
            // and its link is dropped.
            Assert.True(api.GetWorkingDetail(1002, 2).Single(x => x.LastName == "Shop700").IsDelete);
            Assert.Equal(new[] { "500" }, new LocalDataAccess("1002").GetELVIRENAppts().Select(x => x.EstimateNumber));
        }

        [Fact]
        public void AppointmentSync_CarriesDateChangesEachWay()
        {
            File.Delete(Paths.LocalDbPath("1003"));
            var api = AlriVanClient.Instance;
            var tomorrow = DateTime.Today.AddDays(1);
            api.InsertAppointment(new VastApptModel { AccountId = 1003, FirstName = "Web", LastName = "Moved", Date = tomorrow.AddHours(10) });
            var sms = new ShopSystem("1003");
            sms.Appointments.Add(new AppointmentCompareItem { ESTIMATE_NUMBER = "800", ARRIVAL_TIME = tomorrow.AddHours(14) });
            sms.SyncAppointments();

            var booking = api.GetWorkingDetail(1003, 2).Single(x => x.LastName == "Moved");
            api.UpdateAppointment(new VastApptModel { Id = booking.Id, Date = tomorrow.AddHours(11) });
            // Both sides change before one sync, so a single run has to carry the web move into
            // the shop and the shop move onto the web.
            sms.Appointments.Single(x => x.ESTIMATE_NUMBER == "800").ARRIVAL_TIME = tomorrow.AddHours(15);
            sms.SyncAppointments();

            Assert.Equal(tomorrow.AddHours(11), sms.Appointments.Single(x => x.ESTIMATE_NUMBER == "500").ARRIVAL_TIME);
            Assert.Equal(tomorrow.AddHours(15), api.GetWorkingDetail(1003, 2).Single(x => x.LastName == "Shop800").Date);
            // The link for estimate 500 records the moved web time, 11:00.
            Assert.Equal(tomorrow.AddHours(11), new LocalDataAccess("1003").GetELVIRENAppts().Single(x => x.EstimateNumber == "500").ELVIRENAppt);
        }

        /// <summary>
        /// A shop system held in memory: its appointments by estimate number.
        /// </summary>
        private class ShopSystem : AppointmentSync<AppointmentData>
        {
            public List<AppointmentCompareItem> Appointments { get; } = new List<AppointmentCompareItem>();
            public List<WorkingDetailJoinedModel> Created { get; } = new List<WorkingDetailJoinedModel>();

            public ShopSystem(string bigId) : base("Test", bigId, 1)
            {
            }

            protected override IDbConnection GetConnection() => null;

            /// <summary>
            /// Gives estimate 500 plus the number created so far, so the first call returns 500 and
            /// the second 501. It also adds the appointment to the shop list, as a real insert
            /// would.
            /// </summary>
            protected override string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime)
            {
                var estimate = (500 + Created.Count).ToString();
                Created.Add(item);
                Appointments.Add(new AppointmentCompareItem { ESTIMATE_NUMBER = estimate, ARRIVAL_TIME = item.Date });
                apptDateTime = item.Date;
                return estimate;
            }

            protected override IEnumerable<IAppointmentCompareItem> GetCompareData() => Appointments;

            /// <summary>
            /// Single throws when the estimate is absent or listed twice. The estimate number
            /// becomes both the Shop-prefixed last name and the TransactionID.
            /// </summary>
            protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
            {
                var appointment = Appointments.Single(x => x.ESTIMATE_NUMBER == id);
                return new VastApptModel { AccountId = _settings.AccountId, FirstName = "Sam", LastName = "Shop" + id, Date = appointment.ARRIVAL_TIME, TransactionID = id };
            }

            /// <summary>
            /// Finds the shop appointment through the link's EstimateNumber and gives it the web
            /// date.
            /// </summary>
            protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item) =>
                Appointments.Single(x => x.ESTIMATE_NUMBER == item.EstimateNumber).ARRIVAL_TIME = elvirenItem.Date;

            /// <summary>
            /// Removes nothing when the estimate is not listed.
            /// </summary>
            protected override void DeleteAppointment(string id) => Appointments.RemoveAll(x => x.ESTIMATE_NUMBER == id);
        }
    }
}
