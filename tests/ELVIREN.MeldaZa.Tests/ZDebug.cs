using RestSharp;
using Xunit;
namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class ZDebug
    {
        [Fact]
        public void Dbg()
        {
            var r = ELVIREN.MeldaZa.Data.AlriVanClient.Instance.Client.Post<int>(new RestRequest("/api/Appointment/InsertAppointment").AddJsonBody(new ELVIREN.MeldaZa.Data.Models.VastApptModel { AccountId = 1001, FirstName = "X", Date = System.DateTime.Today }));
            Assert.True(false, $"{r.StatusCode} {r.ResponseStatus} {r.Content} {r.ErrorException} {r.ContentType} base={ELVIREN.MeldaZa.Data.AlriVanClient.Instance.Client.BaseUrl}");
        }
    }
}
