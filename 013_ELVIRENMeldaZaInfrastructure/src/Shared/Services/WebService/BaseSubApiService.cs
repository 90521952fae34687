/*
 * Supplies the shared HTTP plumbing for the API service classes. Subclasses pass in an HttpClient
 * and a logger, build relative paths with BuildUri, and send JSON through the Get, Post and Put
 * helpers. The helpers serialise request bodies with Newtonsoft.Json and log a warning for any
 * non-success status. They turn failures, 204 responses and blank bodies into default(T) instead
 * of throwing. Network errors, cancellation and malformed JSON are not caught and reach the
 * caller.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Domain.Utils;
using Newtonsoft.Json;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal abstract class BaseSubApiService
{
    /// <summary>
    /// Paths given to the helpers are relative, so this client needs a base address to resolve them
    /// against.
    /// </summary>
    protected readonly HttpClient Http;
    protected readonly ILogger Log;

    protected BaseSubApiService(HttpClient http, ILogger log)
    {
        Http = http;
        Log = log;
    }

    protected string GetMacAddress() => DeviceUtils.GetMACAddress();

    /// <summary>
    /// Sorts the host's addresses so IPv4 ones come first (the sort key is false for IPv4, and
    /// false sorts before true), keeps at most two and joins them with a semicolon. A host with one
    /// IPv4 and one IPv6 address yields the IPv4 text, a semicolon, then the IPv6 text. A lookup
    /// failure is logged at debug level and yields an empty string.
    /// </summary>
    protected string GetLocalIPAddress()
    {
        try
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            return string.Join(";", host.AddressList
                .OrderBy(x => x.AddressFamily != AddressFamily.InterNetwork)
                .Take(2)
                .Select(x => x.ToString()));
        }
        catch (Exception ex)
        {
            Log.Debug(ex, "Failed to get local ip address");
            return string.Empty;
        }
    }

    /// <summary>
    /// Appends escaped key=value pairs, starting with '?' unless the path already holds one and
    /// using '&amp;' after that. Pairs with a null value are skipped, so "/x" with {A:"1", B:null,
    /// C:"a b"} gives "/x?A=1&amp;C=a%20b". A null or empty dictionary returns the path unchanged.
    /// </summary>
    protected string BuildUri(string relativePath, System.Collections.Generic.IDictionary<string, string>? queryParams = null)
    {
        if (queryParams == null || queryParams.Count == 0) return relativePath;
        var sb = new System.Text.StringBuilder(relativePath);
        var first = !relativePath.Contains("?");
        foreach (var kv in queryParams)
        {
            if (kv.Value == null) continue;
            sb.Append(first ? '?' : '&');
            first = false;
            sb.Append(Uri.EscapeDataString(kv.Key));
            sb.Append('=');
            sb.Append(Uri.EscapeDataString(kv.Value));
        }
        return sb.ToString();
    }

    protected HttpContent CreateJsonContent(object body)
    {
        var json = JsonConvert.SerializeObject(body);
        return new StringContent(json, System.Text.Encoding.UTF8, "application/json");
    }

    /// <summary>
    /// Returns default(T) for a failed status, a 204 or a blank body, so for value types such as
    /// int or bool a failure reads as 0 or false. When T is string the raw body is returned without
    /// JSON decoding, so a JSON string keeps its quotes.
    /// </summary>
    protected async Task<T?> GetJsonAsync<T>(string uri, CancellationToken cancellationToken = default)
    {
        using var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            Log.Warning("HTTP GET {Uri} failed with status {StatusCode}", uri, response.StatusCode);
            return default;
        }

        if (response.StatusCode == HttpStatusCode.NoContent) // 204
        {
            return default;
        }

        var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        if (string.IsNullOrWhiteSpace(jsonString))
        {
            return default;
        }

        if (typeof(T) == typeof(string))
        {
            return (T)(object)jsonString;
        }

        return JsonConvert.DeserializeObject<T>(jsonString);
    }

    /// <summary>
    /// Follows the same result rules as GetJsonAsync, with the body serialised to UTF-8 JSON; both
    /// the request content and the response are disposed when the call ends.
    /// </summary>
    protected async Task<T?> PostJsonAsync<T>(string uri, object body, CancellationToken cancellationToken = default)
    {
        using var postContent = CreateJsonContent(body);
        using var response = await Http.PostAsync(uri, postContent, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            Log.Warning("HTTP POST {Uri} failed with status {StatusCode}", uri, response.StatusCode);
            return default;
        }

        if (response.StatusCode == HttpStatusCode.NoContent) // 204
        {
            return default;
        }

        var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        if (string.IsNullOrWhiteSpace(jsonString))
        {
            return default;
        }

        if (typeof(T) == typeof(string))
        {
            return (T)(object)jsonString;
        }

        return JsonConvert.DeserializeObject<T>(jsonString);
    }

    /// <summary>
    /// Reports only whether the status was 2xx; the response body is never read.
    /// </summary>
    protected async Task<bool> PostJsonAsync(string uri, object body, CancellationToken cancellationToken = default)
    {
        using var postContent = CreateJsonContent(body);
        using var response = await Http.PostAsync(uri, postContent, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            Log.Warning("HTTP POST {Uri} failed with status {StatusCode}", uri, response.StatusCode);
        }

        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// PUT counterpart of the typed POST helper, with the same handling of failures, 204 and blank
    /// bodies.
    /// </summary>
    protected async Task<T?> PutJsonAsync<T>(string uri, object body, CancellationToken cancellationToken = default)
    {
        using var putContent = CreateJsonContent(body);
        using var response = await Http.PutAsync(uri, putContent, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            Log.Warning("HTTP PUT {Uri} failed with status {StatusCode}", uri, response.StatusCode);
            return default;
        }

        if (response.StatusCode == HttpStatusCode.NoContent) // 204
        {
            return default;
        }

        var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        if (string.IsNullOrWhiteSpace(jsonString))
        {
            return default;
        }

        if (typeof(T) == typeof(string))
        {
            return (T)(object)jsonString;
        }

        return JsonConvert.DeserializeObject<T>(jsonString);
    }

    /// <summary>
    /// Returns the 2xx check alone, logging a warning first when it fails.
    /// </summary>
    protected async Task<bool> PutJsonAsync(string uri, object body, CancellationToken cancellationToken = default)
    {
        using var putContent = CreateJsonContent(body);
        using var response = await Http.PutAsync(uri, putContent, cancellationToken).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            Log.Warning("HTTP PUT {Uri} failed with status {StatusCode}", uri, response.StatusCode);
        }

        return response.IsSuccessStatusCode;
    }
}
