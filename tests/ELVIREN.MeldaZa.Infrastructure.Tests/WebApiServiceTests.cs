/*
 * Exercises the web API and membership services against the local replacement server. The
 * ReplacementServer class fixture starts that server once for the whole class, and the expected
 * values come from its seed data. Each test builds its own service provider from the application
 * and shared infrastructure registrations. The tests check round trips through the SMS, lookup,
 * settings, vendor and scrape services, and that a wrong API key yields empty results rather than
 * exceptions. They also check that the membership repository and client find members, expiry dates
 * and shop messages.
 */
using System.Linq;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application;
using ELVIREN.MeldaZa.Application.Membership.Options;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;
using ELVIREN.MeldaZa.Infrastructure.Shared;
using Microsoft.Extensions.DependencyInjection;
using RestSharp;
using Xunit;

namespace ELVIREN.MeldaZa.Infrastructure.Tests
{
    public class WebApiServiceTests : IClassFixture<ReplacementServer>
    {
        private static ServiceProvider Services()
        {
            var services = new ServiceCollection();
            services.AddApplicationServices();
            services.AddInfrastructureSharedServices();
            return services.BuildServiceProvider();
        }

        [Fact]
        public async Task Area_services_round_trip_through_the_web_api()
        {
            using var sp = Services();
            var sms = sp.GetRequiredService<ISmsApiService>();
            await sms.UpsertLoginDetailAsync(new NewLoginDetailResponse { BigId = "B1", Username = "shop1", Password = "pw1" });
            var credentials = await sms.GetRspCredentialsAsync("B1");
            Assert.Equal("shop1", credentials.Username);
            // An unknown BigId gives null rather than an exception.
            Assert.Null(await sms.GetRspCredentialsAsync("unknown"));

            var years = await sp.GetRequiredService<ILookupApiService>().GetYearsAsync();
            Assert.Equal(new[] { "2020", "2021" }, years.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray());

            var settings = sp.GetRequiredService<ISettingsApiService>();
            Assert.True(await settings.InsertRspScrapErrorLogIntoTableAsync("boom", "Run", "Job", "Error", "12", "B1"));
            Assert.True(await sp.GetRequiredService<IVendorApiService>().SendCompaniesAsync(new[] { new VastCompany { CompanyNumber = "7", Name = "Main St" } }));
            Assert.Single(await sp.GetRequiredService<IRspScrapeApiService>().GetRspFieldMappingAsync());
        }

        [Fact]
        public async Task A_refused_call_gives_no_data()
        {
            // The finally block restores the fixture's key, even when an assertion fails, so tests
            // run after this one still send a key the server accepts.
            ELVIREN.MeldaZa.Domain.Options.ConfigReader.LoadSettings(new[] { new System.Collections.Generic.KeyValuePair<string, string>("API:Key", "wrong") });
            try
            {
                using var sp = Services();
                // A refused call gives an empty list and a table with zero rows, not an exception.
                Assert.Empty(await sp.GetRequiredService<IRspScrapeApiService>().GetRspFieldMappingAsync());
                Assert.Equal(0, (await sp.GetRequiredService<ILookupApiService>().GetYearsAsync()).Rows.Count);
            }
            finally
            {
                ELVIREN.MeldaZa.Domain.Options.ConfigReader.LoadSettings(new[] { new System.Collections.Generic.KeyValuePair<string, string>("API:Key", "test-key") });
            }
        }

        [Fact]
        public async Task Membership_repository_finds_member_expiry_and_shop_message()
        {
            var repository = new MembershipApiRepository(new RestClient(ReplacementServer.Url));
            Assert.Equal("4290001", await repository.GetMembershipNumber("Ann", "Lee", "12345"));
            // An HTTP 300 reply comes back as the text "MultipleChoices" rather than a member
            // number. A search with no match gives null.
            Assert.Equal(System.Net.HttpStatusCode.MultipleChoices.ToString(), await repository.GetMembershipNumber("Bo", "Ray", "55555"));
            Assert.Null(await repository.GetMembershipNumber("Nina", "Ray", "12345"));
            // StartsWith allows the returned date to carry a time part after 2099-01-31. An
            // unknown member number gives null.
            Assert.StartsWith("2099-01-31", await repository.GetExpirationDate("4290001"));
            Assert.Null(await repository.GetExpirationDate("4299999"));
            Assert.Equal("Ann Lee is a member", await repository.GetShopMessage("FAC1", "Ann", "Lee"));
        }

        [Fact]
        public async Task Membership_repository_finds_a_member_whose_name_holds_an_ampersand()
        {
            var repository = new MembershipApiRepository(new RestClient(ReplacementServer.Url));
            // A first name that contains "&" must still find member 4290004.
            Assert.Equal("4290004", await repository.GetMembershipNumber("Ann & Bo", "Lee", "12345"));
        }

        [Fact]
        public void Membership_client_takes_a_token_then_searches()
        {
            // A search with no match returns an Error with code "404" rather than throwing. A
            // wrong secret makes GetMemberDetails throw AuthenticationException.
            var client = new MembershipApiClient(new MembershipApiOptions(ReplacementServer.Url, "notify", "s3cret", "tests"));
            Assert.NotNull(client.GetMemberDetails("Ann", "Lee", "12345").MemberInfo);
            Assert.Equal("404", client.GetMemberDetails("No", "Body", "00000").Error.ErrorCode);
            Assert.Throws<System.Security.Authentication.AuthenticationException>(() =>
                new MembershipApiClient(new MembershipApiOptions(ReplacementServer.Url, "notify", "bad", "tests")).GetMemberDetails("Ann", "Lee", "12345"));
        }
    }
}
