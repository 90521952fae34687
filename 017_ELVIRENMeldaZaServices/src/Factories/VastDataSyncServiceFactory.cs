/*
 * Wires the company sync from a VastSqlRepository over the settings' SQL connection string, a
 * VastApiClient wrapping the supplied AlriVanClient, and the settings' AccountID as the id stamped
 * on every company.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Clients;
using ELVIREN.MeldaZa.Data.Vast;
using ELVIREN.MeldaZa.Services.DataSync;

namespace ELVIREN.MeldaZa.Services.Factories
{
    public static class VastDataSyncServiceFactory
    {
        public static IDataSyncService Create(AlriVanSettings settings, AlriVanClient client)
        {
            var vastRepo = new VastSqlRepository(settings.GetSqlConnectionString());
            var apiClient = new Data.Clients.VastApiClient(client);

            return new VastCompanySyncService(vastRepo, apiClient, settings.AccountID);
        }
    }
}
