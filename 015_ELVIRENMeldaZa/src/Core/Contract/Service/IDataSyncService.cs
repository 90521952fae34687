/*
 * Sync reports success as a bool; the multi variant also accepts account-id-to-database pairs,
 * whose enumerable form allows duplicate keys.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    public interface IDataSyncService
    {
        bool Sync();
    }

    public interface IMultiDataSyncService : IDataSyncService
    {
        bool Sync(IEnumerable<KeyValuePair<string, string>> accountIdToDatabaseMap);
    }
}
