/*
 * Asynchronous calls for scraped repair-shop records keyed by bigId. They read records as arrays,
 * a DataSet or a DataTable, delete and insert records, record match and update rows through the
 * two read-only request interfaces, read field mappings and scrape settings, and fetch members to
 * look up and then store the membership found. GetRspMembersToScrapeAsync returns the
 * GetMembershipRequest type that GetMembershipResponse wraps with its number before
 * InsertScrapedRspMembershipAsync takes it.
 */
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface IRspScrapeApiService
    {
        Task<RSPScrapDataResponse[]> GetRSPScrapDataByBigIdAsync(string bigId, CancellationToken cancellationToken = default);
        Task<DataSet> GetMatchRSPScrapDataAsync(string bigId, CancellationToken cancellationToken = default);
        Task<bool> DeleteRSPScrapeDataAsync(string bigId, CancellationToken cancellationToken = default);
        Task<bool> InsertRSPScrapeDataAsync(InsertScrapRequest body, CancellationToken cancellationToken = default);
        /// <summary>
        /// isAutomatic is passed alongside the request body and is not a field of it.
        /// </summary>
        Task<int> InsertRSPScrapUpdateMatchRecordAsync(IRspUpdateMatchRequest body, bool isAutomatic, CancellationToken cancellationToken = default);
        Task<bool> InsertRSPScrapeDataForUpdateAsync(IInsertRspForUpdateRequest body, CancellationToken cancellationToken = default);
        Task<RspFieldMappingResponse[]> GetRspFieldMappingAsync(CancellationToken cancellationToken = default);
        Task<ScrapeDetailSettingsResponse> GetScrapeDetailSettingsAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// sensitivity is an int passed next to bigId.
        /// </summary>
        Task<bool> UpdateScrapeDetailSettingsAsync(string bigId, int sensitivity, CancellationToken cancellationToken = default);
        Task<IEnumerable<GetMembershipRequest>> GetRspMembersToScrapeAsync(string bigId, CancellationToken cancellationToken = default);
        Task<bool> InsertScrapedRspMembershipAsync(GetMembershipResponse data, CancellationToken cancellationToken = default);
        Task<DataTable> GetRSPScrapDataTableByBigIdAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes twenty-three strings in a row plus an int, so swapping two string arguments still
        /// compiles. Named arguments keep the order explicit. Both memberNumber and memberId are
        /// parameters, and addedToRsp is the only non-string value.
        /// </summary>
        Task<int> InsertRSPScrapeAAAMemberAsync(
            string date,
            string memberNumber,
            string firstName,
            string lastName,
            string phone,
            string email,
            string year,
            string make,
            string model,
            string vin,
            string odometer,
            string bigId,
            string trim,
            string roNumber,
            string serviceCategory,
            string servicesubCategory,
            string invoiceTotal,
            string aaaMemberDiscount,
            string total,
            string userId,
            string status,
            string type,
            string memberId,
            int addedToRsp,
            CancellationToken cancellationToken = default);
    }
}
