using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Infrastructure.Clients;
using ELVIREN.MeldaZa.Infrastructure.Vast;
using ELVIREN.MeldaZa.Application.ShopManagementSystem.DataSync;

namespace ELVIREN.MeldaZa.Application.ShopManagementSystem
{
    public static class VastDataSyncServiceFactory
    {
        /// <summary>
        /// Builds the sync service over the SQL repository and an API client that wraps the given
        /// AlriVanClient, scoped to the settings' account.
        /// </summary>
        public static IDataSyncService Create(AlriVanSettings settings, AlriVanClient client)
        {
            var repository = new VastSqlRepository(settings.GetSqlConnectionString());
            var apiClient = new VastApiClient(client);

            return new VastCompanySyncService(repository, apiClient, settings.AccountID);
        }
    }
}
