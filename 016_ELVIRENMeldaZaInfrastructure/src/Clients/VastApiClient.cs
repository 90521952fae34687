/*
 * Posts a batch of companies as a JSON body to the vast companies endpoint through the parent
 * AlriVanClient's RestClient, and reduces the reply to a success flag.
 */
using ELVIREN.MeldaZa.Domain.Data;
using ELVIREN.MeldaZa.Domain.ShopManagementSystem.Vast.Models;
using RestSharp;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Infrastructure.Clients
{
    public class VastApiClient : IVastApiClient
    {
        private readonly string accountId;
        public AlriVanClient Parent { get; }
        public RestClient Client { get => Parent.Client; }

        public VastApiClient(AlriVanClient parent)
        {
            Parent = parent;
        }

        public bool SendCompanies(IEnumerable<VastCompany> data)
        {
            var request = new RestRequest("/api/vast/companies").AddJsonBody(data);
            var response = Client.Post(request);
            // Any failure detail or response body is dropped, so callers learn only whether the
            // post succeeded.
            return response.IsSuccessful;
        }
    }
}
