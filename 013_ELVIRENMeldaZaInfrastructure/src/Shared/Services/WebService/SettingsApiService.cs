/*
 * Sends error logs, scrape checks, application settings, version details and data-transfer
 * requests to a remote web API, and fetches tables and flags back from it, all through the JSON
 * helpers inherited from BaseSubApiService. Most methods build an anonymous payload, post or get
 * it, and then normalise the reply: string replies are trimmed of surrounding double quotes and
 * spaces before use, and a null DataTable reply becomes an empty table. Settings come from the
 * caller, from AlriVanSettings.Instance or from the settings file, and a fresh AlriVanSettings is
 * the last fallback, so a missing settings object yields default or null fields at these points
 * rather than an exception. The exception-based and string-based error-log overloads both funnel
 * into the request-based one, and UpdateIsAllDataTransferFlagAsync reports its own failure through
 * InsertErrorLogIntoTableAsync. Only InsertScrapErrorLogsAsync and UpdateVersionTableAsync catch
 * exceptions; they log them with Serilog and swallow them.
 */
using ELVIREN.MeldaZa.Data.Requests;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Shared.Utils;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal class SettingsApiService : BaseSubApiService, ISettingsApiService
{
    /// <summary>
    /// Hands the shared HttpClient to the base class together with a Serilog logger whose source
    /// context is this class.
    /// </summary>
    public SettingsApiService(HttpClient http) : base(http, Serilog.Log.ForContext<SettingsApiService>()) { }

    public async Task<bool> InsertRspScrapErrorLogIntoTableAsync(
        InsertRSPScrapErrorlogRequest body,
        CancellationToken cancellationToken = default)
    {
        // The null-conditional keeps this debug line from throwing when body is null; a null body
        // is still passed on to PostJsonAsync unchanged.
        Log.Debug("Inserting rsp scrap error, Message: {0}", body?.ErrorMessage);
        return await PostJsonAsync("/api/jetcomdatatransfer/InsertRspScrapErrorLogIntoTable", body, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Convenience overload that maps the loose strings onto an InsertRSPScrapErrorlogRequest, with
    /// bigId going into AccountId, and delegates to the request overload so the debug log and
    /// endpoint live in one place.
    /// </summary>
    public Task<bool> InsertRspScrapErrorLogIntoTableAsync(string message, string methodName, string className, string errorType, string lineNumber, string bigId, string? memberId = null, CancellationToken cancellationToken = default)
    {
        var request = new InsertRSPScrapErrorlogRequest
        {
            ErrorMessage = message,
            AccountId = bigId,
            MethodName = methodName,
            ClassName = className,
            ErrorType = errorType,
            LineNumber = lineNumber,
            MemberId = memberId
        };
        return InsertRspScrapErrorLogIntoTableAsync(request, cancellationToken);
    }

    public Task<bool> InsertRspScrapErrorLogIntoTableAsync(
        Exception ex,
        string message,
        string bigId,
        string? memberId = null,
        CancellationToken cancellationToken = default)
    {
        // Logs locally before anything else, so the exception is recorded even if building the
        // request or posting it fails; the caller's message goes only to this local log, while the
        // server receives ex.Message.
        Log.Error(ex, message);

        // StackTrace(ex) orders frames from the throw point outward, so the last frame is the
        // outermost method the exception passed through; for an exception that was never thrown
        // there are no frames and both names below come out null.
        var trace = new StackTrace(ex);
        var methodName = trace.GetFrames()?.LastOrDefault()?.GetMethod()?.Name;
        var className = trace.GetFrames()?.LastOrDefault()?.GetMethod()?.DeclaringType?.Name;
        var lineNumber = ex.StackTrace?.Length >= 7 ? ex.StackTrace.Substring(ex.StackTrace.Length - 7, 7) : string.Empty;

        // ErrorType is ex.GetType().ToString(), the full type name with its namespace, not just
        // the short class name.
        var request = new InsertRSPScrapErrorlogRequest
        {
            ErrorMessage = ex.Message,
            AccountId = bigId,
            MethodName = methodName,
            ClassName = className,
            ErrorType = ex.GetType().ToString(),
            LineNumber = lineNumber,
            MemberId = memberId
        };
        return InsertRspScrapErrorLogIntoTableAsync(request, cancellationToken);
    }

    public async Task<bool> InsertIntoRspScrapeCheckAsync(
        bool state,
        string bigId,
        CancellationToken cancellationToken = default)
    {
        // Date is taken from DateTime.Now, the machine's local clock, with no UTC conversion.
        var payload = new { AccountID = bigId, Date = DateTime.Now, State = state };
        return await PostJsonAsync("/api/jetcomdatatransfer/InsertIntoRspScrapeCheck", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task InsertScrapErrorLogsAsync(
        string errorMessage,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // ReadFromFile may return null; falling back to a default AlriVanSettings lets the
            // payload still be built, with default values in its fields.
            var settings = AlriVanSettingsReader.ReadFromFile() ?? new AlriVanSettings();
            var ipAddress = GetLocalIPAddress();
            var appVersion = ProductInfo.Version;
            var macAddress = GetMacAddress();
            var payload = new {
                ApplicationName = settings.ApplicationName,
                Message = errorMessage,
                AccountID = settings.AccountID,
                IPAddress = ipAddress,
                IsAutoSendEnabled = settings.IsAutoSendEnabled,
                ApplicationVersion = appVersion,
                MacAddress = macAddress
            };

            // The post result is discarded; this method only returns a Task, so callers cannot
            // tell whether the server accepted the log.
            await PostJsonAsync("/api/jetcomdatatransfer/InsertScrapErrorLogs", payload, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Every exception, cancellation included, is logged and swallowed here, so reporting a
            // scrape error never fails the caller.
            Log.Error(ex, "Failed to InsertScrapErrorLogs");
        }
    }

    public async Task<bool> InsertErrorLogIntoTableAsync(
        string message,
        AlriVanSettings? settings,
        CancellationToken cancellationToken = default)
    {
        // Fallback order is explicit settings, then the shared Instance, then a default object;
        // InsertIntoApplicationSettingsAsync and InsertIntoRspScrapSettingAsync skip the Instance
        // step.
        var currentSettings = settings ?? AlriVanSettings.Instance ?? new AlriVanSettings();
        
        var ipAddress = GetLocalIPAddress();
        var appVersion = ProductInfo.Version;
        var macAddress = GetMacAddress();

        var payload = new {
            ApplicationName = currentSettings.ApplicationName,
            Message = message,
            AccountID = currentSettings.AccountID,
            IPAddress = ipAddress,
            IsAutoSendEnabled = currentSettings.IsAutoSendEnabled,
            ApplicationVersion = appVersion,
            MacAddress = macAddress
        };

        return await PostJsonAsync("/api/jetcomdatatransfer/InsertErrorLogIntoTable", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> InsertErrorLogIntoTableAsync(
        string message,
        string? applicationName,
        string? accountId,
        CancellationToken cancellationToken = default)
    {
        // A null, empty or whitespace argument falls back to the shared Instance; if Instance is
        // also null, the field is sent as null.
        var finalAppName = !string.IsNullOrWhiteSpace(applicationName) ? applicationName : AlriVanSettings.Instance?.ApplicationName;
        var finalAccId = !string.IsNullOrWhiteSpace(accountId) ? accountId : AlriVanSettings.Instance?.AccountID;

        var ipAddress = GetLocalIPAddress();
        var appVersion = ProductInfo.Version;
        var macAddress = GetMacAddress();

        // IsAutoSendEnabled is taken only from the shared Instance and is false when there is
        // none, regardless of the name and account passed in.
        var payload = new {
            ApplicationName = finalAppName,
            Message = message,
            AccountID = finalAccId,
            IPAddress = ipAddress,
            IsAutoSendEnabled = AlriVanSettings.Instance?.IsAutoSendEnabled ?? false,
            ApplicationVersion = appVersion,
            MacAddress = macAddress
        };

        return await PostJsonAsync("/api/jetcomdatatransfer/InsertErrorLogIntoTable", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> InsertIntoApplicationSettingsAsync(
        string message,
        AlriVanSettings? settings,
        CancellationToken cancellationToken = default)
    {
        // A null settings argument yields a default object here, not AlriVanSettings.Instance.
        var currentSettings = settings ?? new AlriVanSettings();

        // Each of these picks the first non-empty value of a pair: the user name prefers
        // SqlUsername over FileUserName, the database name prefers FilePathDBName over
        // SourceDBName, and the password prefers FilePassword over SqlPassword; for example, an
        // empty SqlUsername with a FileUserName of "u" sends "u".
        var username = !string.IsNullOrEmpty(currentSettings.SqlUsername) ? currentSettings.SqlUsername : currentSettings.FileUserName;
        var dbName = !string.IsNullOrEmpty(currentSettings.FilePathDBName) ? currentSettings.FilePathDBName : currentSettings.SourceDBName;
        var password = !string.IsNullOrEmpty(currentSettings.FilePassword) ? currentSettings.FilePassword : currentSettings.SqlPassword;
        var ipAddress = GetLocalIPAddress();

        var payload = new
        {
            AccountID = currentSettings.AccountID,
            ApplicationName = currentSettings.ApplicationName,
            IsAutoSendEnabled = currentSettings.IsAutoSendEnabled,
            SendDataTime = currentSettings.DataSendTime,
            FileFilePath = currentSettings.FilePath,
            SqlDefaultdb = currentSettings.SourceConnectionString,
            FilePathDbName = dbName,
            FileServerName = currentSettings.SqlServerName,
            IP = ipAddress,
            Message = message,
            Version = ProductInfo.Version,
            UserName = username,
            Password = password,
            ScrapType = currentSettings.ScrapType
        };

        return await PostJsonAsync("/api/jetcomdatatransfer/InsertIntoApplicationSetting", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> InsertIntoRspScrapSettingAsync(
        string message,
        AlriVanSettings? settings,
        CancellationToken cancellationToken = default)
    {
        var currentSettings = settings ?? new AlriVanSettings();
        var macAddress = GetMacAddress();
        // StandardName gives the local zone's standard-time name even while daylight saving time
        // is in effect.
        var tZone = System.TimeZone.CurrentTimeZone.StandardName;

        // IsPortalAutoLaunchShowOfflineMode is always sent as false, whatever the settings hold.
        var payload = new
        {
            UserName = currentSettings.PortalUserName,
            Password = currentSettings.PortalPassword,
            PortalSyncTime = currentSettings.PortalSyncTime,
            MondayTime = currentSettings.MondayTime,
            TuesdayTime = currentSettings.TuesdayTime,
            WednesdayTime = currentSettings.WednesdayTime,
            ThursdayTime = currentSettings.ThursdayTime,
            FridayTime = currentSettings.FridayTime,
            SaturdayTime = currentSettings.SaturdayTime,
            SundayTime = currentSettings.SundayTime,
            AccountID = currentSettings.AccountID,
            ApplicationName = currentSettings.ApplicationName,
            Monday = currentSettings.Monday,
            Tuesday = currentSettings.Tuesday,
            Wednesday = currentSettings.Wednesday,
            Thursday = currentSettings.Thursday,
            Friday = currentSettings.Friday,
            Saturday = currentSettings.Saturday,
            Sunday = currentSettings.Sunday,
            IsPortalUpdate = currentSettings.IsPortalUpdate,
            IsPortalAutoLaunch = currentSettings.IsPortalAutoLaunch,
            IsPortalAutoLaunchShowOfflineMode = false,
            IsStatusReady = currentSettings.IsStatusReady,
            Timezone = tZone,
            MacId = macAddress,
            PortalSyncIntervalValue = currentSettings.PortalSyncIntervalValue,
            PortalSyncIntervalType = currentSettings.PortalSyncIntervalType,
            PortalSyncEndTime = currentSettings.PortalSyncEndTime
        };

        return await PostJsonAsync("/api/jetcomdatatransfer/InsertIntoRspScrapSetting", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> UpdateIsAllDataTransferFlagAsync(
        AlriVanSettings? settings,
        CancellationToken cancellationToken = default)
    {
        var s = settings ?? new AlriVanSettings();
        var payload = new { ApplicationName = s.ApplicationName, AccountID = s.AccountID };

        // The reply is read as a string; null or blank settings fall back to a default object, so
        // ApplicationName and AccountID may be sent with default values.
        var response = await PostJsonAsync<string>("/api/AlriVanDataTransfer/UpdateIsAllDataTransferFlag", payload, cancellationToken).ConfigureAwait(false);
        // Trim strips any double quotes and spaces at both ends, so a JSON-quoted "Success" or "
        // success " counts, compared case-insensitively; a null reply fails.
        var success = string.Equals(response?.Trim('"', ' '), "Success", StringComparison.OrdinalIgnoreCase);

        if (!success)
        {
            // On failure the raw reply is reported through the settings overload with the same
            // settings object (a null reply leaves just the prefix); that call's result is ignored
            // and false is still returned.
            await InsertErrorLogIntoTableAsync("UpdateIsAllDataTransferFlag:" + response, s, cancellationToken).ConfigureAwait(false);
        }

        return success;
    }

    public async Task UpdateVersionTableAsync(
        string bigId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var pcName = Environment.MachineName;
            // Uses the executing assembly's version, while several other methods here send
            // ProductInfo.Version, and the application name is a fixed string instead of coming
            // from settings.
            var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString();
            var applicationName = "MeldaZa";
            var ipAddresses = GetLocalIPAddress();
            var mac = GetMacAddress();
            var osVersion = Environment.OSVersion.ToString();
            var userName = Environment.UserName;

            var payload = new { PCName = pcName, Version = version, ApplicationName = applicationName, AccountID = bigId, IPAddresses = ipAddresses, MACAddress = mac, OSVersion = osVersion, UserName = userName };
            // The post result is discarded and any exception is caught below, so a failed version
            // update never reaches the caller.
            await PostJsonAsync("/api/Version", payload, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to update version table");
        }
    }

    public async Task<DataTable> GetTableNameAndCompareKeyAsync(
        string applicationName,
        string? dbName = null,
        string? bigId = null,
        bool isDataSend = false,
        bool isAutoSend = false,
        CancellationToken cancellationToken = default)
    {
        var payload = new { BigId = bigId, ApplicationName = applicationName, DbName = dbName, IsDataSend = isDataSend, IsAutoSend = isAutoSend };
        // A null reply becomes an empty DataTable, so callers can read Rows without a null check.
        return await PostJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetTableNameAndCompareKeyV2", payload, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<(bool success, string? message)> DeleteServerRecordBasedOnBigIdAsync(
        string? tableName,
        string? bigId,
        CancellationToken cancellationToken = default)
    {
        var payload = new { TableName = tableName, BigID = bigId };
        var response = await PostJsonAsync<string>("/api/AlriVanDataTransfer/DeleteRecordFromTableBasedOnBigId", payload, cancellationToken).ConfigureAwait(false);
        // Success needs a non-blank reply that does not contain "Error" (an ordinal,
        // case-sensitive match); for example, "Error: no table" gives false. The raw reply is
        // returned as well, so callers can show it.
        var success = !string.IsNullOrWhiteSpace(response) && !response.Contains("Error");
        return (success, response);
    }

    public async Task<DateTime?> GetMaxDateFromTableLogsBasedOnBigIDAsync(
        string? bigId,
        CancellationToken cancellationToken = default)
    {
        // bigId is passed to BuildUri as the BigID entry, so a null id is handed on as a null
        // dictionary value.
        var uri = BuildUri("/api/AlriVanDataTransfer/GetMaxDateFromTableLogsBasedOnBigID", new Dictionary<string, string?>
        {
            { "BigID", bigId }
        });
        // The result is nullable, and callers must handle the case where no date comes back.
        return await GetJsonAsync<DateTime?>(uri, cancellationToken).ConfigureAwait(false);
    }

    public async Task<DataTable> GetAccountDetailsAsync(
        string accountId,
        string? username = null,
        string? password = null,
        CancellationToken cancellationToken = default)
    {
        // Empty credentials fall back to the AlriVanUserName and AlriVanPassword app settings; a
        // missing key becomes an empty string, so Encrypt is never given null from here.
        if (string.IsNullOrEmpty(username)) username = System.Configuration.ConfigurationManager.AppSettings["AlriVanUserName"]?.ToString() ?? "";
        if (string.IsNullOrEmpty(password)) password = System.Configuration.ConfigurationManager.AppSettings["AlriVanPassword"]?.ToString() ?? "";

        // Both credentials are encrypted before sending, while the account id is sent as given.
        var payload = new { AccountID = accountId, UserName = ELVIREN.MeldaZa.Domain.Utils.EncryptionUtils.Encrypt(username), Password = ELVIREN.MeldaZa.Domain.Utils.EncryptionUtils.Encrypt(password) };
        return await PostJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetAccountDetails", payload, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<bool> InsertFileWatcherLogsAsync(
        string message,
        string? applicationName,
        string? accountId,
        CancellationToken cancellationToken = default)
    {
        var currentSettings = AlriVanSettings.Instance;
        // Here the shared Instance takes precedence when it holds a non-blank value, and the
        // arguments are only a fallback, the reverse of the string-based
        // InsertErrorLogIntoTableAsync overload.
        var appToUse = !string.IsNullOrWhiteSpace(currentSettings?.ApplicationName) ? currentSettings.ApplicationName : applicationName;
        var accToUse = !string.IsNullOrWhiteSpace(currentSettings?.AccountID) ? currentSettings.AccountID : accountId;

        var ipAddress = GetLocalIPAddress();
        var isAuto = currentSettings?.IsAutoSendEnabled ?? false;
        // The version comes from the executing assembly rather than from ProductInfo.Version.
        var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString();
        var mac = GetMacAddress();

        var payload = new { ApplicationName = appToUse, Message = message, AccountID = accToUse, IPAddress = ipAddress, IsAutoSendEnabled = isAuto, ApplicationVersion = version, MacAddress = mac };
        return await PostJsonAsync("/api/AlriVanDataTransfer/InsertFileWatcherLogs", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> InsertErrorLogInformationIntoTableAsync(
        string errMsg,
        string? applicationName,
        string? accountId,
        CancellationToken cancellationToken = default)
    {
        var currentSettings = AlriVanSettings.Instance;
        // Same precedence as InsertFileWatcherLogsAsync: non-blank Instance values win over the
        // arguments.
        var finalAppName = !string.IsNullOrWhiteSpace(currentSettings?.ApplicationName) ? currentSettings.ApplicationName : applicationName;
        var finalAccId = !string.IsNullOrWhiteSpace(currentSettings?.AccountID) ? currentSettings.AccountID : accountId;

        var ipAddress = GetLocalIPAddress();
        var isAuto = currentSettings?.IsAutoSendEnabled ?? false;
        var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString();
        var mac = GetMacAddress();

        var payload = new { ApplicationName = finalAppName, Message = errMsg, AccountID = finalAccId, IPAddress = ipAddress, IsAutoSendEnabled = isAuto, ApplicationVersion = version, MacAddress = mac };
        return await PostJsonAsync("/api/AlriVanDataTransfer/InsertErrorLogInformationIntoTable", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<string?> InsertRecordIntoLiveServerAsync(
        DataTable? dtRecord,
        string? tableName,
        string? compareKey,
        string? accountId,
        CancellationToken cancellationToken = default)
    {
        var currentSettings = AlriVanSettings.Instance;
        // The application name and auto-send flag come only from the shared Instance, and the
        // account id comes only from the caller.
        var appName = currentSettings?.ApplicationName;
        var isAuto = currentSettings?.IsAutoSendEnabled ?? false;

        var payload = new {
            DtRecord = dtRecord,
            TableName = tableName,
            ApplicationName = appName,
            AccountID = accountId,
            IsAutoSendEnabled = isAuto,
            CompareKey = compareKey
        };

        var response = await PostJsonAsync<string>("/api/AlriVanDataTransfer/InsertRecordIntoLiveServer", payload, cancellationToken).ConfigureAwait(false);
        // The trimmed server reply is returned as is; a null reply stays null, and interpreting it
        // is left to the caller.
        return response?.Trim('"', ' ');
    }

    public async Task<DataTable> GetApplicationDetailsByBigIdAsync(
        string? accountId,
        CancellationToken cancellationToken = default)
    {
        // A null accountId becomes an empty string, and EscapeDataString percent-encodes
        // characters such as spaces or & so that they cannot split the query string.
        var uri = $"/api/AlriVanDataTransfer/GetAppliactionDetailsByBigID?BigID={Uri.EscapeDataString(accountId ?? string.Empty)}";
        return await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<DataTable> GetScrapTypeAsync(CancellationToken cancellationToken = default)
    {
        return await GetJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetScrapType", cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<bool> GetShopWiseSendDataSettingsAsync(string? bigId, CancellationToken cancellationToken = default)
    {
        var uri = $"/api/AlriVanDataTransfer/GetShopWiseSendDataSettings?BigID={Uri.EscapeDataString(bigId ?? string.Empty)}";
        var response = await GetJsonAsync<string>(uri, cancellationToken).ConfigureAwait(false);
        // Only a trimmed reply of exactly "1" gives true; "0", null or any other text gives false.
        return response?.Trim('"', ' ') == "1";
    }

    public async Task<bool> UpdateShopWiseSendDataSettingsAsync(string? bigId, CancellationToken cancellationToken = default)
    {
        var uri = $"/api/AlriVanDataTransfer/UpdateShopWiseSendDataSettings?BigID={Uri.EscapeDataString(bigId ?? string.Empty)}";
        var response = await GetJsonAsync<string>(uri, cancellationToken).ConfigureAwait(false);
        // True only when the trimmed reply equals "Success", ignoring case.
        return string.Equals(response?.Trim('"', ' '), "Success", StringComparison.OrdinalIgnoreCase);
    }

    public async Task<DataTable> GetScrapUrlBasedOnAccountIdAsync(int accountId, string? scrapType, CancellationToken cancellationToken = default)
    {
        var payload = new { AccountID = accountId, ScrapType = scrapType };
        return await PostJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetScrapUrlBasedOnAccountId", payload, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<DataTable> GetScrapeUrlParametersAsync(string? scrapType, CancellationToken cancellationToken = default)
    {
        // Same payload shape as GetScrapUrlBasedOnAccountIdAsync, but with AccountID fixed at 0.
        var payload = new { AccountID = 0, ScrapType = scrapType };
        return await PostJsonAsync<DataTable>("/api/AlriVanDataTransfer/Get_ScrapeURLParameters", payload, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<bool> SendEmailToClientAsync(
        string applicationName,
        string accountId,
        string? message = null,
        CancellationToken cancellationToken = default)
    {
        // The local machine's IP address is added to the payload alongside the caller's values.
        var payload = new { AccountID = accountId, ApplicationName = applicationName, IPAddress = GetLocalIPAddress(), Message = message };
        return await PostJsonAsync("/api/AlriVanDataTransfer/SendEmail", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<string?> GetProxySettingsAsync(CancellationToken cancellationToken = default)
    {
        var response = await GetJsonAsync<string>("/api/AlriVanDataTransfer/GetProxySettings", cancellationToken).ConfigureAwait(false);
        return response?.Trim('"', ' ');
    }

    public async Task<string?> InsertSyncAccountDataAsync(string? bigId, string applicationName, CancellationToken cancellationToken = default)
    {
        var payload = new { BigId = bigId, ApplicationName = applicationName };
        var response = await PostJsonAsync<string>("/api/AlriVanDataTransfer/InsertSyncAccountData", payload, cancellationToken).ConfigureAwait(false);
        return response?.Trim('"', ' ');
    }

    public async Task<int> InsertUpdateScrapUrlAsync(string? accountId, string? url, string? scrapTypeName, CancellationToken cancellationToken = default)
    {
        string columnName = string.Empty;
        // Maps seven recognised scrap type names to the server column names, using exact,
        // case-sensitive matches; a null or unrecognised name leaves columnName empty, and the
        // request is still posted with it.
        if (scrapTypeName == "CarFax") columnName = "CarFaxReviewsURL";
        else if (scrapTypeName == "Facebook") columnName = "facebookReview";
        else if (scrapTypeName == "Google") columnName = "GoogleReview";
        else if (scrapTypeName == "SureCritic") columnName = "SureCriticReviewsURL";
        else if (scrapTypeName == "Yelp") columnName = "yelp";
        else if (scrapTypeName == "CarWise") columnName = "CarWiseReviewsURL";
        else if (scrapTypeName == "Kukui") columnName = "kukuiReviewsURL";

        var payload = new { AccountID = accountId, ScrapURL = url, columnName = columnName };
        // The server's integer reply is passed back unchanged.
        return await PostJsonAsync<int>("/api/AlriVanDataTransfer/InsertUpdateScrapUrl", payload, cancellationToken).ConfigureAwait(false);
    }

    public async Task<DataTable> GetAAAStandardNotesAsync(CancellationToken cancellationToken = default)
    {
        return await GetJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetAAAStandardNotes", cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }

    public async Task<DataTable> GetTracsSqlShopDataAsync(string? accountId, CancellationToken cancellationToken = default)
    {
        // A blank account id returns an empty table right away, without sending any request.
        if (string.IsNullOrWhiteSpace(accountId)) return new DataTable();
        var uri = $"/api/AlriVanDataTransfer/GetTracsSqlShopData?Bigid={Uri.EscapeDataString(accountId)}";
        return await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false) ?? new DataTable();
    }
}
