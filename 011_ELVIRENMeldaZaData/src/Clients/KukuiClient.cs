/*
 * Wraps the "/api/kukui" REST endpoint: a GET with an accountID query parameter returns that
 * account's items, and a POST sends items as a JSON body and returns the integer the server
 * replies with. It owns no connection of its own and sends every request through the parent's
 * RestClient.
 */
using ELVIREN.MeldaZa.Data.Models;
using RestSharp;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Data.Clients
{
    public class KukuiClient
    {
        public AlriVanClient Parent { get; }

        /// <summary>
        /// Reads Parent.Client on each access, so this always uses whatever client the parent
        /// currently holds.
        /// </summary>
        public RestSharp.RestClient Client { get { return Parent.Client; } }

        public KukuiClient(AlriVanClient parent)
        {
            Parent = parent;
        }

        public IReadOnlyCollection<SocialMediaItem> GetLatestItems(int accountID)
        {
            var request = new RestRequest("/api/kukui")
                .AddQueryParameter("accountID", accountID.ToString());
            var response = Client.Get<SocialMediaItem[]>(request);
            return response.Data;
        }

        public int InsertItems(IEnumerable<SocialMediaItem> items)
        {
            var request = new RestRequest("/api/kukui").AddJsonBody(items);
            var response = Client.Post<int>(request);
            return response.Data;
        }
    }
}
