/*
 * Fetches RspCredentials for a bigId with a GET request, sending it through the RestClient of the
 * parent AlriVanClient. Client is read from Parent on every access rather than stored.
 */
using ELVIREN.MeldaZa.Infrastructure.Models;
using RestSharp;

namespace ELVIREN.MeldaZa.Infrastructure.Clients
{
    public class AutoRepairSmsClient
    {
        public AlriVanClient Parent { get; }
        public RestClient Client => Parent.Client;

        public AutoRepairSmsClient(AlriVanClient parent)
        {
            Parent = parent;
        }

        public RspCredentials GetRspCredentials(string bigId)
        {
            var request = new RestRequest("/api/sms/RspCredentials")
                .AddQueryParameter("bigId",bigId);

            // Returns only the deserialized body of the response.
            return Client.Get<RspCredentials>(request).Data;
        }
    }
}
