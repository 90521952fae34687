/*
 * Calls the membership vendor API with an OAuth 2.0 client-credentials token. No client exists
 * until the first request; Execute then calls Authenticate, which posts the client ID and secret
 * to the token endpoint and builds a client that sends the bearer token. On a 401 answer Execute
 * authenticates again and retries the request once. JSON bodies are read and written with
 * snake_case names through Newtonsoft.Json.
 */
using ELVIREN.MeldaZa.Application.Membership.Options;
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using Newtonsoft.Json.Serialization;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using System.Net;
using System.Security.Authentication;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;

public class MembershipApiClient
{
    private readonly MembershipApiOptions _options;
    /// <summary>
    /// Stays null until the first Execute; each Authenticate call replaces it with a new client.
    /// </summary>
    private IRestClient? _client;
    /// <summary>
    /// Holds the latest token; it is set to empty while a token request is in flight and stays
    /// empty if that request fails.
    /// </summary>
    private string? _accessToken;

    public MembershipApiClient(MembershipApiOptions options)
    {
        _options = options;
    }

    public MembershipApiClient() : this(new())
    {
    }

    /// <summary>
    /// Each call gives a new client with its own cookie container, and the user agent comes from
    /// AppClient. With snake_case naming, a property such as AccessToken maps to access_token.
    /// </summary>
    private static IRestClient CreateClient(MembershipApiOptions options)
    {
        // Replace default serializer with Newtonsoft.Json
        var client = new RestClient(options.BaseURL)
        .UseNewtonsoftJson(
            new()
            {
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new SnakeCaseNamingStrategy()
                }
            });

        client.CookieContainer = new CookieContainer();
        client.UserAgent = options.AppClient;

        return client;
    }

    private T? Execute<T>(IRestRequest request)
    {
        // The first request authenticates here, and an AuthenticationException from Authenticate
        // leaves the client null.
        _client ??= Authenticate();

        var response = _client.Execute<T>(request);

        // There is only one retry, so a second 401 falls through and its Data is returned. Other
        // error codes are not checked.
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            _client = Authenticate();
            response = _client.Execute<T>(request);
        }

        return response.Data;
    }

    /// <summary>
    /// Authenticate with OAuth 2.0
    /// </summary>
    private IRestClient Authenticate()
    {
        _accessToken = string.Empty;

        var request = new RestRequest("/common/oauth2/token", Method.POST)
        .AddHeader("Content-Type", "application/x-www-form-urlencoded")
        .AddParameter("client_id", _options.ClientID)
        .AddParameter("client_secret", _options.ClientSecret)
        .AddParameter("grant_type", "client_credentials");

        var client = CreateClient(_options);

        // A missing response, a body that does not deserialize or an empty token all end as null
        // or empty here, which leads to the exception below.
        var accessToken = client.Execute<AuthenticationResponse>(request)?.Data?.AccessToken;

        if (string.IsNullOrEmpty(accessToken))
        {
            throw new AuthenticationException();
        }

        _accessToken = accessToken;
        // Every later request on this client carries the header "Authorization: Bearer <token>".
        client.Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(accessToken, "Bearer");
        return client;
    }

    public GetMemberInfoResponse? GetMemberDetails(
            string firstName,
            string lastName,
            string zipCode,
            string? streetNumber = null)
    {
        var request = new RestRequest("/membership/services/vendor/member/search", Method.GET)
        .AddQueryParameter("firstName", firstName)
        .AddQueryParameter("lastName", lastName)
        .AddQueryParameter("zipCode", zipCode);

        // The street number is added only when it is non-empty.
        if (!string.IsNullOrEmpty(streetNumber))
        {
            request = request.AddQueryParameter("streetNumber", streetNumber);
        }

        return Execute<GetMemberInfoResponse>(request);
    }
}
