/*
 * Calls the repair-shop scrape endpoints through the base JSON helpers to fetch, insert, delete
 * and update scrape rows, settings and membership records. Each method turns a failed call into an
 * empty array, table or set, null, false or 0. GetMatchRSPScrapDataAsync is the long-running path:
 * it starts a server job tagged with the device's MAC and IP, polls for the result every 15
 * seconds for up to 40 attempts, then sorts the returned tables newest first by SMSRODate.
 */
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Application.Shared.Services;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal class RspScrapeApiService : BaseSubApiService, IRspScrapeApiService
{
    public RspScrapeApiService(System.Net.Http.HttpClient http) : base(http, Serilog.Log.ForContext<RspScrapeApiService>())
    {
    }

    /// <summary>
    /// Wraps the id in BasicRequest and returns an empty array on failure or a blank body, so
    /// callers can iterate without a null check.
    /// </summary>
    public async Task<RSPScrapDataResponse[]> GetRSPScrapDataByBigIdAsync(string bigId, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting RSP scrap data by id: {0}", bigId);
        var body = new BasicRequest(bigId);
        var result = await PostJsonAsync<RSPScrapDataResponse[]>("/api/jetcomdatatransfer/GetRSPScrapDataByBigId", body, cancellationToken).ConfigureAwait(false);
        return result ?? Array.Empty<RSPScrapDataResponse>();
    }

    public async Task<DataSet> GetMatchRSPScrapDataAsync(string bigId, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting match RSP scrap data by id: {0}", bigId);

        // An empty IP string from a failed lookup is still sent, because BuildUri drops only null
        // values.
        var parameters = new Dictionary<string, string>
        {
            { "bigID", bigId },
            { "macId", GetMacAddress() },
            { "ip", GetLocalIPAddress() }
        };
        var initiateUri = BuildUri("/api/Jobs/GetRecentAndMatchRSPScrapDataV2", parameters);

        // Null covers a failed job start, an empty job id, a poll that ran out of attempts, and a
        // loop that stopped on its cancellation check; all of these become a DataSet with no
        // tables.
        var dataSet = await PollJobDataAsync<DataSet>(initiateUri, cancellationToken).ConfigureAwait(false);
        if (dataSet is null)
        {
            return new DataSet();
        }

        // Either table may be absent, and SortTableBySmsRoDate skips a name the set does not
        // contain.
        SortTableBySmsRoDate(dataSet, "Table");
        SortTableBySmsRoDate(dataSet, "Table1");

        return dataSet;
    }

    /// <summary>
    /// Rebuilds the table in place by copying the rows, clearing the original and importing the
    /// copies back newest first, so the DataTable held by the DataSet keeps its identity and
    /// schema. SMSRODate is parsed with DateTime.TryParse, and blank or unparseable values sort as
    /// DateTime.MinValue at the end. The table must have a SMSRODate column.
    /// </summary>
    private static void SortTableBySmsRoDate(DataSet dataSet, string tableName)
    {
        if (!dataSet.Tables.Contains(tableName)) return;

        var dataTable = dataSet.Tables[tableName];
        var tableCopy = dataTable.Copy();
        dataTable.Rows.Clear();
        foreach (var row in tableCopy.AsEnumerable().OrderByDescending(x => DateTime.TryParse(x.Field<string>("SMSRODate"), out var dt) ? dt : DateTime.MinValue))
        {
            dataTable.ImportRow(row);
        }
    }

    /// <summary>
    /// One GET starts the job and returns its id, then GetJobData is polled with that id. A poll
    /// succeeds only on a 2xx status other than 204 with a non-blank body; error statuses are
    /// retried like "not ready". The loop stops after the 40th attempt without a final delay, so
    /// about 39 × 15 s = 9 min 45 s pass between first and last poll, plus request time.
    /// Cancellation during an awaited request or delay surfaces as an exception, not a default
    /// result.
    /// </summary>
    private async Task<T?> PollJobDataAsync<T>(string initialUri, CancellationToken cancellationToken)
    {
        string? jobId;

        // Initiate
        using (var initialResponse = await Http.GetAsync(initialUri, cancellationToken).ConfigureAwait(false))
        {
            if (!initialResponse.IsSuccessStatusCode)
            {
                Log.Warning("Failed to initiate job for {Uri}. Status: {Status}", initialUri, initialResponse.StatusCode);
                return default;
            }
            // Job ID is returned as a raw string or JSON string
            var jobIdStr = await initialResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Trimming quotes, spaces and line breaks from both ends makes a JSON-quoted body
            // "\"abc\"" and a raw body abc give the same id, abc.
            jobId = jobIdStr?.Trim(new[] { '"', ' ', '\r', '\n' });
        }

        if (string.IsNullOrWhiteSpace(jobId))
        {
            Log.Warning("Job initiation returned empty Job ID");
            return default;
        }

        Log.Debug("Job ID: {JobID}", jobId);
        var jobUri = BuildUri("/api/jobs/GetJobData", new Dictionary<string, string> { { "jobID", jobId } });

        // Poll until data arrives, the attempt limit is reached or cancellation is requested
        int attempt = 0;
        while (!cancellationToken.IsCancellationRequested)
        {
            attempt++;
            using (var statusResponse = await Http.GetAsync(jobUri, cancellationToken).ConfigureAwait(false))
            {
                if (statusResponse.StatusCode != System.Net.HttpStatusCode.NoContent && statusResponse.IsSuccessStatusCode)
                {
                    var dataStr = await statusResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!string.IsNullOrWhiteSpace(dataStr))
                    {
                        Log.Debug("Attempt: {Attempt} data found. Status: {Status}", attempt, statusResponse.StatusCode);
                        // Malformed JSON throws here from JsonConvert instead of being retried.
                        return JsonConvert.DeserializeObject<T>(dataStr);
                    }
                }
            }

            if (attempt >= 40)
            {
                Log.Warning("Polling job {JobID} timed out after {Attempts} attempts", jobId, attempt);
                break;
            }

            Log.Debug("Attempt {Attempt} - no data yet, retrying after 15s", attempt);
            await Task.Delay(TimeSpan.FromSeconds(15), cancellationToken).ConfigureAwait(false);
        }

        return default;
    }

    public async Task<bool> DeleteRSPScrapeDataAsync(string bigId, CancellationToken cancellationToken = default)
    {
        Log.Debug("Deleting RSP scrap data by id: {0}", bigId);
        var body = new BasicRequest(bigId);
        return await PostJsonAsync("/api/jetcomdatatransfer/DeleteRSPScrapeData", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<bool> InsertRSPScrapeDataAsync(InsertScrapRequest body, CancellationToken cancellationToken = default)
    {
        Log.Debug("Inserting RSP scrap data, id: {0}", body.BigId);
        return await PostJsonAsync("/api/jetcomdatatransfer/InsertRSPScrapeDataForUpdate", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> InsertRSPScrapUpdateMatchRecordAsync(IRspUpdateMatchRequest body, bool isAutomatic, CancellationToken cancellationToken = default)
    {
        Log.Debug("Insert RSPScrap Update Match Record. Automatic: {0}", isAutomatic);
        // The base helper yields 0 for a failed status, a 204 or a blank body, so a failure looks
        // the same as a server result of 0; only positive results are logged.
        var result = await PostJsonAsync<int>("/api/jetcomdatatransfer/InsertRSPScrapUpdateMatchRecord", body, cancellationToken).ConfigureAwait(false);
        if (result > 0)
        {
            Log.Debug("Matching record inserted with result: {0}", result);
        }
        return result;
    }

    public async Task<bool> InsertRSPScrapeDataForUpdateAsync(IInsertRspForUpdateRequest body, CancellationToken cancellationToken = default)
    {
        Log.Debug("Inserting RSP data for update. BigId: {0}, UserId: {1}", body.BigId, body.UserId);
        return await PostJsonAsync("/api/jetcomdatatransfer/InsertRSPScrapeDataForUpdate", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<RspFieldMappingResponse[]> GetRspFieldMappingAsync(CancellationToken cancellationToken = default)
    {
        var result = await GetJsonAsync<RspFieldMappingResponse[]>("/api/csi/RspFieldMappings", cancellationToken).ConfigureAwait(false);
        return result ?? Array.Empty<RspFieldMappingResponse>();
    }

    public async Task<ScrapeDetailSettingsResponse?> GetScrapeDetailSettingsAsync(string bigId, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting scrape detail settings: {0}", bigId);
        var parameters = new Dictionary<string, string> { { "bigId", bigId } };
        var uri = BuildUri("/api/jetcomdatatransfer/GetScrapeDetailSettings", parameters);
        // The endpoint answers with an array; only its first element is used, and null comes back
        // for a failed call or an empty array.
        var result = await GetJsonAsync<ScrapeDetailSettingsResponse[]>(uri, cancellationToken).ConfigureAwait(false);
        return result?.FirstOrDefault();
    }

    public async Task<bool> UpdateScrapeDetailSettingsAsync(string bigId, int sensitivity, CancellationToken cancellationToken = default)
    {
        Log.Debug("Update scrape detail settings: id: {0}", bigId);
        var body = new { BigId = bigId, Sensitivity = sensitivity };
        return await PostJsonAsync("/api/jetcomdatatransfer/UpdateScrapeDetailSettings", body, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the same device identity query as the match job, with the id under customerID.
    /// </summary>
    public async Task<IEnumerable<GetMembershipRequest>> GetRspMembersToScrapeAsync(string bigId, CancellationToken cancellationToken = default)
    {
        var parameters = new Dictionary<string, string>
        {
            { "customerID", bigId },
            { "macId", GetMacAddress() },
            { "ip", GetLocalIPAddress() }
        };
        var uri = BuildUri("/api/rsp/MemberScrapeV2", parameters);
        var result = await GetJsonAsync<GetMembershipRequest[]>(uri, cancellationToken).ConfigureAwait(false);
        return result ?? Array.Empty<GetMembershipRequest>();
    }

    public async Task<bool> InsertScrapedRspMembershipAsync(GetMembershipResponse data, CancellationToken cancellationToken = default)
    {
        // Returns true only when the body parses to true; a failed status, a 204 or a blank body
        // gives false.
        return await PostJsonAsync<bool>("/api/rsp/MemberScrape", data, cancellationToken).ConfigureAwait(false);
    }

    public async Task<DataTable> GetRSPScrapDataTableByBigIdAsync(string bigId, CancellationToken cancellationToken = default)
    {
        var body = new { BigId = bigId };
        var table = await PostJsonAsync<DataTable>("/api/AlriVanDataTransfer/GetRSPScrapDataByBigId", body, cancellationToken).ConfigureAwait(false);
        if (table is null) return new DataTable();

        // Sorted by Date in descending order
        var resultTable = table.Clone();
        // Clone copies the schema without rows, and the rows are imported into the new table in
        // descending Date order. Field<DateTime> needs every Date cell to hold a DateTime, so a
        // DBNull cell throws.
        foreach (var row in table.AsEnumerable().OrderByDescending(x => x.Field<DateTime>("Date")))
        {
            resultTable.ImportRow(row);
        }

        return resultTable;
    }

    public async Task<int> InsertRSPScrapeAAAMemberAsync(string date, string memberNumber, string firstName, string lastName,
        string phone, string email, string year, string make, string model, string vin, string odometer, string bigId,
        string trim, string roNumber, string serviceCategory, string servicesubCategory, string invoiceTotal,
        string aaaMemberDiscount, string total, string userId, string status, string type, string memberId, int addedToRsp, CancellationToken cancellationToken = default)
    {
        // The anonymous type's property names become the JSON field names, so renaming one changes
        // what the server receives; the reply is returned as an int, or 0 on failure.
        var body = new
        {
            Date = date, MemberNumber = memberNumber, FirstName = firstName, LastName = lastName,
            Phone = phone, Email = email, Year = year, Make = make, Model = model, VIN = vin, 
            Odometer = odometer, BigId = bigId, Trim = trim, RoNumber = roNumber, ServiceCategory = serviceCategory,
            ServiceSubCategory = servicesubCategory, InvoiceTotal = invoiceTotal, AaaMemberDiscount = aaaMemberDiscount,
            Total = total, UserId = userId, Status = status, Type = type, MemberId = memberId, AddedToRsp = addedToRsp
        };

        return await PostJsonAsync<int>("/api/AlriVanDataTransfer/InsertRSPScrapeAAAMember", body, cancellationToken).ConfigureAwait(false);
    }
}
