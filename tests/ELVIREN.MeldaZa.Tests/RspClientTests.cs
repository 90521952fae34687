using System.Linq;
using ELVIREN.MeldaZa.Data;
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
            Assert.Equal("Completed", rsp.GetOrderById("100001").Status.Status);
        }

        [Fact]
        public void RspClient_SoftLocksAUserAfterFiveFailedLogins()
        {
            var rsp = RspClient.Instance;
            for (var i = 0; i < 4; i++)
                Assert.False(rsp.Login("lockuser", "wrong"));
            Assert.False(rsp.IsSoftLocked("lockuser"));

            Assert.False(rsp.Login("lockuser", "wrong"));
            Assert.True(rsp.IsSoftLocked("lockuser"));
        }
    }
}
