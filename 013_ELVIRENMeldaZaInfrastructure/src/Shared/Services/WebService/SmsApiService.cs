/*
 * Wraps the SMS and Rsp endpoints of the web API: reading and updating credentials and their
 * expiry, storing login details and softlock records, syncing the local settings, and fetching or
 * completing data-app requests. Each method builds a URI with BuildUri or puts the id straight
 * into the path, calls one of the inherited JSON GET, PUT or POST helpers and returns its result.
 * Nullable results pass straight through, with no fallback values, so callers must handle null.
 */
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Shared.Utils;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal class SmsApiService : BaseSubApiService, ISmsApiService
{
    public SmsApiService(HttpClient http) : base(http, Serilog.Log.ForContext<SmsApiService>()) { }

    public async Task<RspCredentials?> GetRspCredentialsAsync(
        string bigId,
        CancellationToken cancellationToken = default)
    {
        // The key is "bigId" here, while the legacy route below sends the same value under
        // "customerID".
        var uri = BuildUri("/api/sms/RspCredentials", new Dictionary<string, string?>
        {
            { "bigId", bigId }
        });

        return await GetJsonAsync<RspCredentials>(uri, cancellationToken).ConfigureAwait(false);
    }

    public async Task<RspCredentialsResponse?> GetRspCredentialsLegacyAsync(
        string bigId,
        CancellationToken cancellationToken = default)
    {
        var uri = BuildUri("/api/Rsp/Credentials", new Dictionary<string, string?>
        {
            { "customerID", bigId }
        });
        return await GetJsonAsync<RspCredentialsResponse>(uri, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> UpdateRspCredentialsAsync(
        string bigId,
        string username,
        string password,
        CancellationToken cancellationToken = default)
    {
        var body = new
        {
            username,
            password
        };

        // bigId is the last segment of the path, and the body carries only the username and
        // password.
        return await PutJsonAsync($"/api/Rsp/Credentials/{bigId}", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> UpdateRspExpirationAsync(
        string bigId,
        int daysBeforeExpiration,
        CancellationToken cancellationToken = default)
    {
        // The expiration is today's local date at midnight plus the given number of days; for
        // example, 30 gives the date thirty days ahead, and a negative value gives a past date.
        var body = new
        {
            expiration = DateTime.Today.AddDays(daysBeforeExpiration)
        };

        return await PutJsonAsync($"/api/Rsp/Expiration/{bigId}", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> UpsertLoginDetailAsync(
        NewLoginDetailResponse item,
        CancellationToken cancellationToken = default)
    {
        var result = await PutJsonAsync<int>("/api/sms/NewLogin", item, cancellationToken).ConfigureAwait(false);
        // A zero or negative result only triggers a warning; it is still returned so the caller
        // can decide what to do.
        if (result <= 0)
        {
            Log.Warning("Failed to update new credentials via /api/sms/NewLogin");
        }
        return result;
    }

    public async Task<RspSoftlockModel?> GetSoftlockAsync(
        string username,
        CancellationToken cancellationToken = default)
    {
        var uri = BuildUri("/api/sms/softlock", new Dictionary<string, string?>
        {
            { "username", username }
        });

        return await GetJsonAsync<RspSoftlockModel>(uri, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> UpsertSoftlockAsync(
        RspSoftlockModel item,
        CancellationToken cancellationToken = default)
    {
        return await PutJsonAsync<int>("/api/sms/softlock", item, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> SyncAlriVanSettingsAsync(
        AlriVanSettings? settings = null,
        CancellationToken cancellationToken = default)
    {
        // With no settings argument, the settings file is read; if that also yields null, null is
        // posted as the body.
        var currentSettings = settings ?? AlriVanSettingsReader.ReadFromFile();
        var macAddress = GetMacAddress();
        var tZone = System.TimeZone.CurrentTimeZone.StandardName;

        // The MAC address and the time zone's standard name travel in the query string, while the
        // settings object is the request body.
        var uri = BuildUri("/api/sms/RspSettings", new Dictionary<string, string?>
        {
            { "MacId", macAddress },
            { "Timezone", tZone }
        });

        return await PostJsonAsync(uri, currentSettings, cancellationToken).ConfigureAwait(false);
    }

    public async Task<DataAppRequestAllData?> GetDataAppRequestAllDataAsync(
        string bigId,
        CancellationToken cancellationToken = default)
    {
        var uri = BuildUri("/api/sms/GetDataAppRequestAllData", new Dictionary<string, string?>
        {
            { "bigId", bigId }
        });

        return await GetJsonAsync<DataAppRequestAllData>(uri, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> CompleteDataAppRequestAllDataAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // The id goes in the path, and an empty anonymous object is sent as the body.
        return await PostJsonAsync<int>($"/api/sms/CompleteDataAppRequestAllData/{id}", new { }, cancellationToken).ConfigureAwait(false);
    }
}
