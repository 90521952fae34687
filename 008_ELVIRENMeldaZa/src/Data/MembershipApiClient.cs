/*
 * Calls a membership search service with OAuth2 client credentials. No client exists until the
 * first request, when Authenticate posts the client ID and secret to the token endpoint and
 * returns a new RestClient carrying the bearer token. Execute creates that client lazily, sends
 * the request, and on a 401 authenticates once more and retries one time. GetMemberDetails builds
 * the search request and goes through Execute, so callers never handle tokens.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using System.Net;
using System.Security.Authentication;

namespace ELVIREN.MeldaZa.Data
{
    public class MembershipApiClient
    {
        private readonly MembershipApiOptions _options;
        /// <summary>
        /// Stays null until the first Execute; each reauthentication replaces it with a new client.
        /// </summary>
        private IRestClient _client = null;
        /// <summary>
        /// Emptied at the start of each Authenticate and set to the token only once one is
        /// received.
        /// </summary>
        private string _accessToken = null;

        public MembershipApiClient(MembershipApiOptions options)
        {
            _options = options;
        }
        public MembershipApiClient() : this(new MembershipApiOptions()) { }

        private static IRestClient CreateClient(MembershipApiOptions options)
        {
            var client = new RestClient(options.BaseURL)
                .UseNewtonsoftJson(new JsonSerializerSettings { ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() } });

            client.CookieContainer = new System.Net.CookieContainer();
            // Every request, including the token request, sends AppClient as its user agent.
            client.UserAgent = options.AppClient;

            return client;
        }

        private T Execute<T>(IRestRequest request)
        {
            if (_client == null)
            {
                _client = Authenticate();
            }

            var response = _client.Execute<T>(request);

            // Only one retry: if the second attempt is also 401, its Data is returned as it is.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                _client = Authenticate();
                response = _client.Execute<T>(request);
            }

            return response.Data;
        }

        private IRestClient Authenticate()
        {
            _accessToken = string.Empty;

            var authRequest = new RestRequest("/common/oauth2/token", Method.POST)
                                .AddHeader("Content-Type", "application/x-www-form-urlencoded")
                                .AddParameter("client_id", _options.ClientID)
                                .AddParameter("client_secret", _options.ClientSecret)
                                .AddParameter("grant_type", "client_credentials");

            // A fresh client per authentication means cookies from the previous client are not
            // carried over.
            var client = CreateClient(_options);

            var response = client.Execute<AuthenticationResponse>(authRequest);
            var accessToken = response?.Data?.AccessToken;

            if (string.IsNullOrEmpty(accessToken))
            {
                // The exception leaves Execute before the assignment, so _client keeps its
                // previous value (null on the first call).
                throw new AuthenticationException();

            }
            _accessToken = accessToken;
            client.Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(accessToken, "Bearer");


            return client;
        }


        public GetMemberInfoResponse GetMemberDetails(string firstName, string lastName, string zipCode, string streetNumber = null)
        {
            var request = new RestRequest("/membership/services/vendor/member/search", Method.GET)
                .AddQueryParameter("firstName", firstName)
                .AddQueryParameter("lastName", lastName)
                .AddQueryParameter("zipCode", zipCode);

            if (!string.IsNullOrEmpty(streetNumber))
            {
                request = request.AddQueryParameter("streetNumber", streetNumber);
            }

            return Execute<GetMemberInfoResponse>(request);
        }

    }
}
