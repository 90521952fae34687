/*
 * Asynchronous calls for logging, settings, account data and data transfer. They write error,
 * watcher and check logs, read and update account, application, scrape-URL and proxy settings,
 * find table names and compare keys, delete or insert server records, and send client e-mail.
 * Every method accepts an optional CancellationToken. Results mix bool, string, DataTable,
 * DateTime? and tuples.
 */
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Domain.Options;
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface ISettingsApiService
    {
        /// <summary>
        /// First of three overloads: a prebuilt request, separate fields with line number as a
        /// string, or an Exception plus message. The overloads differ in parameter count and type.
        /// </summary>
        Task<bool> InsertRspScrapErrorLogIntoTableAsync(InsertRSPScrapErrorlogRequest body, CancellationToken cancellationToken = default);
        Task<bool> InsertRspScrapErrorLogIntoTableAsync(string message, string methodName, string className, string errorType, string lineNumber, string bigId, string memberId = null, CancellationToken cancellationToken = default);
        Task<bool> InsertRspScrapErrorLogIntoTableAsync(Exception ex, string message, string bigId, string memberId = null, CancellationToken cancellationToken = default);
        Task<bool> InsertIntoRspScrapeCheckAsync(bool state, string bigId, CancellationToken cancellationToken = default);
        Task InsertScrapErrorLogsAsync(string errorMessage, CancellationToken cancellationToken = default);
        /// <summary>
        /// The two overloads pick the account either from AlriVanSettings or from explicit
        /// application and account strings.
        /// </summary>
        Task<bool> InsertErrorLogIntoTableAsync(string message, AlriVanSettings settings, CancellationToken cancellationToken = default);
        Task<bool> InsertErrorLogIntoTableAsync(string message, string applicationName, string accountId, CancellationToken cancellationToken = default);
        Task<bool> InsertIntoApplicationSettingsAsync(string message, AlriVanSettings settings, CancellationToken cancellationToken = default);
        Task<bool> InsertIntoRspScrapSettingAsync(string message, AlriVanSettings settings, CancellationToken cancellationToken = default);
        Task<bool> UpdateIsAllDataTransferFlagAsync(AlriVanSettings settings, CancellationToken cancellationToken = default);
        Task UpdateVersionTableAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Every filter after applicationName is optional, and both flags default to false.
        /// </summary>
        Task<DataTable> GetTableNameAndCompareKeyAsync(string applicationName, string dbName = null, string bigId = null, bool isDataSend = false, bool isAutoSend = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a success flag together with a message.
        /// </summary>
        Task<(bool success, string message)> DeleteServerRecordBasedOnBigIdAsync(string tableName, string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Nullable, so a caller must handle the case where no date is returned.
        /// </summary>
        Task<DateTime?> GetMaxDateFromTableLogsBasedOnBigIDAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// username and password default to null.
        /// </summary>
        Task<DataTable> GetAccountDetailsAsync(string accountId, string username = null, string password = null, CancellationToken cancellationToken = default);
        Task<bool> InsertFileWatcherLogsAsync(string message, string applicationName, string accountId, CancellationToken cancellationToken = default);
        Task<bool> InsertErrorLogInformationIntoTableAsync(string errMsg, string applicationName, string accountId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes a DataTable together with a tableName and compareKey, the same names that
        /// GetTableNameAndCompareKeyAsync refers to.
        /// </summary>
        Task<string> InsertRecordIntoLiveServerAsync(DataTable dtRecord, string tableName, string compareKey, string accountId, CancellationToken cancellationToken = default);
        Task<DataTable> GetApplicationDetailsByBigIdAsync(string accountId, CancellationToken cancellationToken = default);
        Task<DataTable> GetScrapTypeAsync(CancellationToken cancellationToken = default);
        Task<bool> GetShopWiseSendDataSettingsAsync(string bigId, CancellationToken cancellationToken = default);
        Task<bool> UpdateShopWiseSendDataSettingsAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// accountId is an int here, while most other methods take it as a string.
        /// </summary>
        Task<DataTable> GetScrapUrlBasedOnAccountIdAsync(int accountId, string scrapType, CancellationToken cancellationToken = default);
        Task<DataTable> GetScrapeUrlParametersAsync(string scrapType, CancellationToken cancellationToken = default);
        Task<bool> SendEmailToClientAsync(string applicationName, string accountId, string message = null, CancellationToken cancellationToken = default);
        Task<string> GetProxySettingsAsync(CancellationToken cancellationToken = default);
        Task<string> InsertSyncAccountDataAsync(string bigId, string applicationName, CancellationToken cancellationToken = default);
        /// <summary>
        /// accountId is a string here, next to url and scrapTypeName.
        /// </summary>
        Task<int> InsertUpdateScrapUrlAsync(string accountId, string url, string scrapTypeName, CancellationToken cancellationToken = default);
        Task<DataTable> GetAAAStandardNotesAsync(CancellationToken cancellationToken = default);
        Task<DataTable> GetTracsSqlShopDataAsync(string accountId, CancellationToken cancellationToken = default);
    }
}
