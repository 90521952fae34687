/*
 * Copies company records from the Vast SQL repository to the API client, stamping each with the
 * account ID supplied at construction before sending them all in a single call. Sync returns true
 * in every path, and an empty result skips the send.
 */
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Domain.Data;
using ELVIREN.MeldaZa.Domain.ShopManagementSystem.Vast.Models;

namespace ELVIREN.MeldaZa.Application.ShopManagementSystem.DataSync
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

            foreach (var company in companies)
            {
                // Overwrites any existing BigId on each record.
                company.BigId = accountId;
            }

            apiClient.SendCompanies(companies);
            return true;
        }
    }
}
