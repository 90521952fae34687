/*
 * Pushes the company list from the SQL repository to the API client in a single call, after
 * stamping each company with this account's id. An empty result returns true without calling the
 * API. Errors from either side are not caught and reach the caller.
 */
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Core.Data;

namespace ELVIREN.MeldaZa.Services.DataSync
{
    public class VastCompanySyncService : IDataSyncService
    {
        private readonly IVastSqlRepository vastRepo;
        private readonly IVastApiClient apiClient;
        private readonly string accountId;

        public VastCompanySyncService(IVastSqlRepository vastRepo, IVastApiClient apiClient, string accountId)
        {
            this.vastRepo = vastRepo;
            this.apiClient = apiClient;
            this.accountId = accountId;
        }

        public bool Sync()
        {
            var companies = vastRepo.GetCompanies();
            if (companies.Length == 0)
            {
                return true;
            }

            foreach (var comp in companies)
            {
                comp.BigId = accountId;
            }

            apiClient.SendCompanies(companies);
            return true;
        }
    }
}
