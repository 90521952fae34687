/*
 * Implements IMembershipApiRepository with asynchronous GET calls on an injected RestClient whose
 * base URL and serializer are set by whoever builds it. GetShopMessage fetches message templates
 * for a facility and formats the first one with the member's name. GetMembershipNumber looks a
 * member up by name and zip, and GetExpirationDate reads a member's expiration by number.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Data.Responses;
using RestSharp;
using RestSharp.Serializers;
using System.Linq;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Data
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
            var request = new RestRequest($"/api/AARReport/ShopMessages/{clientFacNum}");

            var response = await client.ExecuteGetAsync<System.Collections.Generic.List<ClubTemplateResponse>>(request);

            // An empty list or missing data gives a null message, which is still passed on to
            // GetFormattedMessage.
            var message = response.Data?.FirstOrDefault()?.MemMessage;


            return ClubTemplateResponse.GetFormattedMessage(message, firstName, lastName);
        }

        public async Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode)
        {
            // The values are escaped before they go into the URL.
            var request = new RestRequest($"/api/Membership?firstName={System.Uri.EscapeDataString(firstName)}&lastName={System.Uri.EscapeDataString(lastName)}&zipCode={System.Uri.EscapeDataString(zipCode)}");

            var response = await client.ExecuteGetAsync<string>(request);

            // A 300 reply is reported as the enum's name, "MultipleChoices", in place of data, so
            // callers must compare against that text.
            if (response.StatusCode == System.Net.HttpStatusCode.MultipleChoices)
            {
                return System.Net.HttpStatusCode.MultipleChoices.ToString();
            }

            return response.Data;
        }

        public async Task<string> GetExpirationDate(string memberNumber)
        {
            var request = new RestRequest($"/api/Membership/{memberNumber}/expiration");

            var response = await client.ExecuteGetAsync<string>(request);
            // The status code is not checked; only Data is returned.
            return response.Data;
        }
    }
}
