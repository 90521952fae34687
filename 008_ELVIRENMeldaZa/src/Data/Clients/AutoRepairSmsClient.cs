/*
 * Fetches RSP credentials for a bigId through the parent AlriVanClient's shared RestClient. It
 * sends a GET to /api/sms/RspCredentials with bigId as a query parameter and deserializes the body
 * into RspCredentials.
 */
using ELVIREN.MeldaZa.Data.Models;
using RestSharp;

namespace ELVIREN.MeldaZa.Data.Clients
{
    /// <summary>
    /// Shares the parent's RestClient, so base address and settings come from AlriVanClient.
    /// </summary>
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
                .AddQueryParameter("bigId", bigId);
            var response = Client.Get<RspCredentials>(request);
            // The caller gets only response.Data, which RestSharp leaves null when the body could
            // not be deserialized.
            return response.Data;
        }
    }
}
