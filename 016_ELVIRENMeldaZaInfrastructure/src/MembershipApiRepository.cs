/*
 * Wraps a REST membership service behind IMembershipApiRepository, sending one GET per lookup
 * through a shared injected RestClient and returning strings. Shop messages are reduced to the
 * first template's message and formatted with the member's name. A 300 status on the
 * membership-number lookup becomes the text "MultipleChoices"; other lookups return the
 * deserialized body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Domain.Contract.Data;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using RestSharp;

namespace ELVIREN.MeldaZa.Infrastructure
{
    public class MembershipApiRepository : IMembershipApiRepository
    {
        private readonly RestClient client;

        public MembershipApiRepository(RestClient client)
        {
            this.client = client;
        }

        public async Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName)
        {
            var restRequest = new RestRequest("/api/AARReport/ShopMessages/{clientFacNum}");
            restRequest.AddUrlSegment("clientFacNum", clientFacNum);

            var response = await client.ExecuteGetAsync<List<ClubTemplateResponse>>(restRequest);

            // Null-conditionals send null to the formatter for an empty list or missing data
            // instead of throwing.
            var data = response.Data?.FirstOrDefault()?.MemMessage;

            return ClubTemplateResponse.GetFormattedMessage(data, firstName, lastName);
        }

        public async Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode)
        {
            var restRequest = new RestRequest("/api/Membership");
            // Null inputs become empty values, so all three query parameters are always sent.
            restRequest.AddQueryParameter("firstName", firstName ?? string.Empty);
            restRequest.AddQueryParameter("lastName", lastName ?? string.Empty);
            restRequest.AddQueryParameter("zipCode", zipCode ?? string.Empty);

            var response = await client.ExecuteGetAsync<string>(restRequest);

            // Callers must check for this "MultipleChoices" string before treating the result as a
            // number.
            if(response.StatusCode == HttpStatusCode.MultipleChoices)
            {
                return HttpStatusCode.MultipleChoices.ToString();
            }

            return response.Data;
        }

        public async Task<string> GetExpirationDate(string memberNumber)
        {
            var restRequest =
                new RestRequest("/api/Membership/{memberNumber}/expiration");
            restRequest.AddUrlSegment("memberNumber", memberNumber);

            var response = await client.ExecuteGetAsync<string>(restRequest);

            // The status code is not checked.
            return response.Data;
        }
    }
}
