/*
 * Posts a batch of VastCompany records as one JSON body to /api/vast/companies through the
 * parent's shared RestClient. It reports the outcome only as a bool.
 */
using ELVIREN.MeldaZa.Core.Data;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using RestSharp;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Data.Clients
{
    public class VastApiClient : IVastApiClient
    {
        private readonly string accountId;
        public AlriVanClient Parent { get; }
        public RestClient Client => Parent.Client;

        public VastApiClient(AlriVanClient parent)
        {
            Parent = parent;
        }

        public bool SendCompanies(IEnumerable<VastCompany> data)
        {
            var request = new RestRequest("/api/vast/companies")
                .AddJsonBody(data);
            var response = Client.Post(request);
            // RestSharp sets IsSuccessful only for a completed request with a 2xx status, so
            // transport errors and error statuses both give false.
            return response.IsSuccessful;
        }
    }
}
