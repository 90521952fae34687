/*
 * No-op data sync that does nothing and always reports success.
 */
using ELVIREN.MeldaZa.Core.Contract.Service;

namespace ELVIREN.MeldaZa.Services.DataSync
{
    public class EmptyDataSyncService : IDataSyncService
    {
        public bool Sync()
        {
            return true;
        }
    }
}
