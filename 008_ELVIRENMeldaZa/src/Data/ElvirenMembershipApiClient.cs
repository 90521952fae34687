/*
 * Wraps a RestSharp client for a membership lookup endpoint. The constructor builds one client
 * that serializes JSON in snake_case through Newtonsoft and keeps cookies across calls.
 * GetMemberDetails then sends a GET with name and zip query parameters and returns the body read
 * as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ELVIREN.MeldaZa.Data.Models;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;

namespace ELVIREN.MeldaZa.Data
{
    public class ElvirenMembershipApiClient
    {
        private readonly IRestClient _client;

        public ElvirenMembershipApiClient(ElvirenMembershipApiOptions options)
        {
            _client = CreateClient(options);   
        }
        public ElvirenMembershipApiClient() : this(new ElvirenMembershipApiOptions()) { }

        private static IRestClient CreateClient(ElvirenMembershipApiOptions options)
        {
            var client = new RestClient(options.BaseURL)
                .UseNewtonsoftJson(new JsonSerializerSettings { ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() } }); 
             
            client.CookieContainer = new System.Net.CookieContainer();
      
            return client;
        }

        public string GetMemberDetails(string firstName, string lastName, string zipCode, string streetNumber = null)
        {
            var request = new RestRequest("/api/Membership", Method.GET)
                .AddQueryParameter("firstName", firstName)
                .AddQueryParameter("lastName", lastName)
                .AddQueryParameter("zipCode", zipCode);

            // streetNumber is sent only when it has text, so null and "" both leave it out of the
            // query.
            if (!string.IsNullOrEmpty(streetNumber))
            {
                request = request.AddQueryParameter("streetNumber", streetNumber);
            }

            // The response status is not checked here; whatever Data RestSharp produced is
            // returned.
            var response = _client.Get<string>(request);

            return response.Data;
        }
    }
}
