using System;
using System.Linq;
using ELVIREN.MeldaZa.Core.Vast.Models;
using ELVIREN.MeldaZa.Core.Data;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Services.DataSync;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class ApiClientTests
    {
        private readonly ReplacementServer _server;

        public ApiClientTests(ReplacementServer server)
        {
            _server = server;
        }

        [Fact]
        public void AlriVanClient_StoresAppointmentAndReadsItBackWithMileageDigitsOnly()
        {
            var api = AlriVanClient.Instance;
            var accountId = api.GetAccountId("1001");
            Assert.Equal(1001, accountId);

            Assert.True(api.InsertAppointment(new VastApptModel
            {
                AccountId = accountId, FirstName = "Mia", LastName = "Api", Date = DateTime.Today.AddDays(1), Mileage = "45,000 mi"
            }));

            var item = api.GetWorkingDetail(accountId, 2).Single(x => x.FirstName == "Mia");
            Assert.Equal("45000", item.VehicleMileage);
            Assert.Equal(DateTime.Today.AddDays(1), item.Date);
        }

        [Fact]
        public void AlriVanClient_IsRefusedWithWrongLogin()
        {
            var api = new AlriVanClient(new AlriVanClientOptions { Host = ReplacementServer.Url, Username = "api", Password = "wrong" });
            Assert.Null(api.GetAccountId("1001"));
        }

        [Fact]
        public void VastCompanySync_SendsTheShopCompaniesStampedWithTheAccount()
        {
            var repo = new CompanyRepository(new VastCompany { CompanyNumber = "7", Name = "North" }, new VastCompany { CompanyNumber = "8", Name = "South" });
            var sync = new VastCompanySyncService(repo, new Data.Clients.VastApiClient(AlriVanClient.Instance), "1001");

            Assert.True(sync.Sync());

            var stored = _server.Stored("vastCompanies").Where(x => (string)x["BigId"] == "1001").Select(x => (string)x["CompanyNumber"]);
            Assert.Equal(new[] { "7", "8" }, stored.OrderBy(x => x));
        }

        private class CompanyRepository : IVastSqlRepository
        {
            private readonly VastCompany[] _companies;
            public CompanyRepository(params VastCompany[] companies) => _companies = companies;
            public VastCompany[] GetCompanies() => _companies;
        }
    }
}
