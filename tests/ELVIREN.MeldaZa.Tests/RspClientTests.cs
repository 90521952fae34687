/*
 * Exercises the RspClient singleton and RspService against the replacement portal. The tests cover
 * logging in and reading categories, reading, updating and completing an order, switching the shop
 * between open and closed, and the soft lock after repeated failed logins. All three tests share
 * the one client instance.
 */
using System.Linq;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Services;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class RspClientTests
    {
        public RspClientTests(ReplacementServer server)
        {
        }

        [Fact]
        public void RspClient_LogsInReadsUpdatesAndCompletesAnOrder()
        {
            var rsp = RspClient.Instance;
            Assert.True(rsp.Login("shopuser", "Secret#2024"));
            Assert.Contains(rsp.Categories, x => x.Label == "Brakes");

            var order = rsp.GetOrderById("100001");
            Assert.Equal("Ann", order.Member.FirstName);
            Assert.Equal("Honda", order.Vehicle.Make);

            order.OrderNumber = "RO-55";
            order.TotalCost = "120.50";
            order.RepairService.Category = rsp.GetCategory("brakes").Label;
            order = rsp.UpdateOrder(order);
            Assert.Equal("RO-55", order.OrderNumber);

            order = rsp.CompleteOrder(order);
            Assert.Equal("Completed", order.Status.Status);
            // Reading the order again shows the status was kept on the server, not only on the
            // returned copy.
            Assert.Equal("Completed", rsp.GetOrderById("100001").Status.Status);
        }

        [Fact]
        public void RspService_ClosesTheShopOnlyWhenItIsOpen()
        {
            var settings = new AlriVanSettings { AccountID = "1001", PortalUserName = "shopuser", PortalPassword = "Secret#2024" };
            var service = new RspService(RspClient.Instance, AlriVanClient.Instance);

            Assert.True(service.ChangeShopStatus(settings, -1, out var label));
            Assert.Equal("Status of Shop is Closed", label);
            // Closing an already closed shop reports false.
            Assert.False(service.ChangeShopStatus(settings, -1, out label));
            Assert.True(service.ChangeShopStatus(settings, 1, out label));
            Assert.Equal("Status of Shop is Open", label);
        }

        [Fact]
        public void RspClient_SoftLocksAUserAfterFiveFailedLogins()
        {
            var rsp = RspClient.Instance;
            // A separate user keeps the lock away from the account the other tests log in with.
            // Four failures leave it unlocked and the fifth locks it.
            for (var i = 0; i < 4; i++)
                Assert.False(rsp.Login("lockuser", "wrong"));
            Assert.False(rsp.IsSoftLocked("lockuser"));

            Assert.False(rsp.Login("lockuser", "wrong"));
            Assert.True(rsp.IsSoftLocked("lockuser"));
        }
    }
}
