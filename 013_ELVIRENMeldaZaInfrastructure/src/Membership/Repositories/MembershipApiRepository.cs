/*
 * Wraps the RestClient passed in with three async GET calls to the membership API. The calls fetch
 * a shop message for a facility, a membership number by name and ZIP code, and an expiration date
 * for a member number. Results are returned from the deserialized response data as they are, apart
 * from the 300 case.
 */
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;

public class MembershipApiRepository : IMembershipApiRepository
{
    /// <summary>
    /// This is the caller's client, and the constructor changes its redirect setting.
    /// </summary>
    private readonly RestClient client;

    public MembershipApiRepository(RestClient client)
    {
        this.client = client;
        // A 300 answer (several members match) must reach GetMembershipNumber, not be followed as a
        // redirect: Mono's HttpWebRequest fails it as an ambiguous redirect.
        this.client.FollowRedirects = false;
    }

    public async Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName)
    {
        var request = new RestRequest($"/api/AARReport/ShopMessages/{clientFacNum}");
        var response = await client.ExecuteGetAsync<List<ClubTemplateResponse>>(request);

        // Only the first template's MemMessage is used; an empty list or a failed call gives null.
        string? message = response.Data?.FirstOrDefault()?.MemMessage;

        return ClubTemplateResponse.GetFormattedMessage(message, firstName, lastName);
    }

    public async Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode)
    {
        // The values are escaped before they go into the URL.
        var request = new RestRequest($"/api/Membership?firstName={Uri.EscapeDataString(firstName)}&lastName={Uri.EscapeDataString(lastName)}&zipCode={Uri.EscapeDataString(zipCode)}");
        var response = await client.ExecuteGetAsync<string>(request);

        if (response.StatusCode == HttpStatusCode.MultipleChoices)
        {
            // Returns the enum's name as a marker string instead of a member number, so callers
            // must tell it apart from real numbers.
            return HttpStatusCode.MultipleChoices.ToString();
        }

        // Data is the default (null) when the call fails or the body does not deserialize, even
        // though the return type is not nullable.
        return response.Data;
    }

    public async Task<string> GetExpirationDate(string memberNumber)
    {
        var request = new RestRequest($"/api/Membership/{memberNumber}/expiration");
        var response = await client.ExecuteGetAsync<string>(request);

        return response.Data;
    }
}
