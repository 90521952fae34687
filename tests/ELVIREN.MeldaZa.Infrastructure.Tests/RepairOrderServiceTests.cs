/*
 * Tests the repair order services against two in-memory fakes. ShopOrders serves the shop's latest
 * orders as a DataTable and records each member write-back as an "estimate|customer|member|expiry"
 * string. Members returns fixed membership answers and counts name lookups. One test polls
 * NotifyRepairOrderService repeatedly, one makes three write-backs through
 * NotifyAndUpdateDbRepairOrderService, and one checks which service the factories build for each
 * shop system name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Factories;
using ELVIREN.MeldaZa.Infrastructure.Appointment.Services;
using ELVIREN.MeldaZa.Infrastructure.Membership.Factories;
using ELVIREN.MeldaZa.Infrastructure.Membership.Services;
using Xunit;

namespace ELVIREN.MeldaZa.Infrastructure.Tests
{
    public class RepairOrderServiceTests
    {
        /// <summary>
        /// Table is a public field, so a test can swap it between polls to imitate a shop database
        /// that gains new orders.
        /// </summary>
        private class ShopOrders : IRepairOrderRepository
        {
            public DataTable Table = NewTable();
            public readonly List<string> Updates = new List<string>();
            public DataTable GetLatestRepairOrders() => Table;
            public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate) =>
                Updates.Add($"{estimateNumber}|{customerNumber}|{memberNumber}|{expDate}");
        }

        /// <summary>
        /// Expiration defaults to a far-future date, and a test may set it to a past date. Lookups
        /// counts only GetMembershipNumber calls.
        /// </summary>
        private class Members : IMembershipApiRepository
        {
            public string Expiration = "2099-01-31";
            public int Lookups;
            public Task<string> GetExpirationDate(string memberNumber) => Task.FromResult(Expiration);
            public Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode)
            {
                Lookups++;
                return Task.FromResult($"M-{firstName}-{lastName}");
            }
            public Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName) =>
                Task.FromResult($"{clientFacNum}:{firstName} {lastName}");
        }

        private static DataTable NewTable()
        {
            var table = new DataTable();
            foreach (var column in new[] { "ESTIMATE_NUMBER", "CUSTOMER_NUMBER", "FIRST_NAME", "LAST_NAME", "ZIPCODE" })
                table.Columns.Add(column);
            return table;
        }

        private static DataTable Orders(params string[] estimates)
        {
            var table = NewTable();
            // Each row's names carry a trailing comma and a leading space ("Ann,", " Lee"). The
            // later expectations "M-Ann-Lee" and "Ann Lee" show the service trims these before it
            // calls Members.
            foreach (var estimate in estimates)
                table.Rows.Add(estimate, "C" + estimate, "Ann,", " Lee", "12345");
            return table;
        }

        [Fact]
        public async Task Notify_service_reports_only_orders_not_seen_before()
        {
            var shop = new ShopOrders { Table = Orders("100") };
            var members = new Members();
            var service = new NotifyRepairOrderService(shop, members);

            // The first call only takes in order 100 and reports nothing. The next call, with 100
            // and 101, reports just 101. A third call on the same table reports nothing again.
            Assert.Empty(service.GetNewRepairOrders());
            shop.Table = Orders("100", "101");
            var row = Assert.Single(service.GetNewRepairOrders());
            Assert.Equal("101", row["ESTIMATE_NUMBER"]);
            Assert.Empty(service.GetNewRepairOrders());

            Assert.Equal("M-Ann-Lee", await service.GetMembershipNumber(row));
            Assert.Equal("FAC1:Ann Lee", await service.GetAlertMessage(row, "FAC1"));
            // An empty facility number gives an empty message.
            Assert.Equal(string.Empty, await service.GetAlertMessage(row, ""));
            // The notify-only service writes nothing back: UpdateDatabase leaves Updates empty.
            await service.UpdateDatabase(row, "M-Ann-Lee");
            Assert.Empty(shop.Updates);

            // A blank zip code makes GetMembershipNumber return an empty string without asking
            // Members, so Lookups stays at the 1 from the earlier call.
            row["ZIPCODE"] = " ";
            Assert.Equal(string.Empty, await service.GetMembershipNumber(row));
            Assert.Equal(1, members.Lookups);
        }

        [Fact]
        public async Task Update_service_writes_the_member_and_clears_an_expired_one()
        {
            var shop = new ShopOrders { Table = Orders("200") };
            var members = new Members();
            var service = new NotifyAndUpdateDbRepairOrderService(shop, members);
            var row = shop.Table.Rows[0];

            // Trace: M1 is written with the default expiry, giving "200|C200|M1|2099-01-31". With
            // Expiration set to yesterday, M2 adds no record at all. The empty member number
            // writes "200|C200||", which clears both member and expiry.
            await service.UpdateDatabase(row, "M1");
            members.Expiration = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            await service.UpdateDatabase(row, "M2");
            await service.UpdateDatabase(row, "");

            Assert.Equal(new[] { "200|C200|M1|2099-01-31", "200|C200||" }, shop.Updates.ToArray());
        }

        [Fact]
        public void Factories_choose_the_service_for_each_shop_system()
        {
            ConfigReader.LoadSettings(new[] { new KeyValuePair<string, string>("MembershipApi2:BaseURL", "http://127.0.0.1:5181") });
            const string cs = "Data Source=127.0.0.1;Initial Catalog=Shop;User ID=u;Password=p";

            // Mitchel and TracsSQL get the notify-only service, VAST gets the one that also writes
            // back, and YesSoftware gets the empty service. An empty system name gives null.
            Assert.IsType<NotifyRepairOrderService>(RepairOrderServiceFactory.Create("Mitchel", cs));
            Assert.IsType<NotifyRepairOrderService>(RepairOrderServiceFactory.Create("TracsSQL", cs));
            Assert.IsType<NotifyAndUpdateDbRepairOrderService>(RepairOrderServiceFactory.Create("VAST", cs));
            Assert.IsType<EmptyRepairOrderService>(RepairOrderServiceFactory.Create("YesSoftware", cs));
            Assert.Null(RepairOrderServiceFactory.Create("", cs));
            Assert.True(RepairOrderServiceFactory.IsUpdateDatabaseSupported("VAST"));

            // Only VAST gets a real appointment service; Mitchel gets the empty one.
            Assert.IsType<VastAppointmentService>(AppointmentServiceFactory.Create("VAST", cs));
            Assert.IsType<EmptyAppointmentService>(AppointmentServiceFactory.Create("Mitchel", cs));
        }
    }
}
