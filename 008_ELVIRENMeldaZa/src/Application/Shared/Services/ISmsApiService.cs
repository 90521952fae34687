/*
 * Declares asynchronous operations for RSP credentials, their expiration, login details, softlock
 * records and data-app requests, plus a sync of AlriVanSettings. Most methods are keyed by a bigId
 * string. Every method takes an optional cancellation token. Updates and the sync report success
 * as a bool, while upserts and the completion call return an int.
 */
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Domain.Options;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface ISmsApiService
    {
        Task<RspCredentials> GetRspCredentialsAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the same bigId as GetRspCredentialsAsync but returns an RspCredentialsResponse
        /// instead of an RspCredentials model.
        /// </summary>
        Task<RspCredentialsResponse> GetRspCredentialsLegacyAsync(string bigId, CancellationToken cancellationToken = default);

        Task<bool> UpdateRspCredentialsAsync(string bigId, string username, string password, CancellationToken cancellationToken = default);
        Task<bool> UpdateRspExpirationAsync(string bigId, int daysBeforeExpiration, CancellationToken cancellationToken = default);
        Task<int> UpsertLoginDetailAsync(NewLoginDetailResponse item, CancellationToken cancellationToken = default);
        /// <summary>
        /// Softlocks are looked up by username, not by bigId.
        /// </summary>
        Task<RspSoftlockModel> GetSoftlockAsync(string username, CancellationToken cancellationToken = default);
        Task<int> UpsertSoftlockAsync(RspSoftlockModel item, CancellationToken cancellationToken = default);
        /// <summary>
        /// Settings default to null, so a caller can invoke this without passing AlriVanSettings.
        /// </summary>
        Task<bool> SyncAlriVanSettingsAsync(AlriVanSettings settings = null, CancellationToken cancellationToken = default);
        Task<DataAppRequestAllData> GetDataAppRequestAllDataAsync(string bigId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes an int id rather than a bigId string.
        /// </summary>
        Task<int> CompleteDataAppRequestAllDataAsync(int id, CancellationToken cancellationToken = default);
    }
}
