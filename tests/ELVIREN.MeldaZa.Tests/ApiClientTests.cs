/*
 * Runs the API client singleton against the replacement server that the "server" collection
 * shares. One test stores an appointment and reads the account's working details back. The other
 * runs the company sync and reads the server's store file to see which companies arrived under
 * account 1001. Records from every test in the collection land in the same store, so reads filter
 * by account.
 */
using System;
using System.Linq;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using ELVIREN.MeldaZa.Core.Data;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Services.DataSync;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    /// <summary>
    /// Every class in this collection gets the one ReplacementServer instance, and xUnit runs their
    /// tests one after another rather than in parallel.
    /// </summary>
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

            Assert.True(api.InsertAppointment(new VastApptModel { AccountId = accountId, FirstName = "Ivy", LastName = "Api", Date = DateTime.Today.AddDays(1) }));

            var details = api.GetWorkingDetail(accountId, 2).ToList();
            Assert.Equal(DateTime.Today.AddDays(1), details.Single(x => x.FirstName == "Ivy").Date);
            // The seeded record W-SEED must return its mileage as the plain digits 45000.
            Assert.Equal("45000", details.Single(x => x.UniqueID == "W-SEED").VehicleMileage);
        }

        [Fact]
        public void VastCompanySync_SendsTheShopCompaniesStampedWithTheAccount()
        {
            var repo = new CompanyRepository(new VastCompany { CompanyNumber = "7", Name = "North" }, new VastCompany { CompanyNumber = "8", Name = "South" });
            var sync = new VastCompanySyncService(repo, new Data.Clients.VastApiClient(AlriVanClient.Instance), "1001");

            Assert.True(sync.Sync());

            // Filtering on BigId skips companies that other tests stored, and sorting makes the
            // check ignore send order.
            var stored = _server.Stored("vastCompanies")
                .Where(x => ReplacementServer.Field(x, "BigId") == "1001").Select(x => ReplacementServer.Field(x, "CompanyNumber"));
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
