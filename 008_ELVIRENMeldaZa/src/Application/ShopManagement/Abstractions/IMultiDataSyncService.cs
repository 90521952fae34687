/*
 * Adds a Sync overload taking account-id-to-database pairs as a sequence rather than a dictionary.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    public interface IMultiDataSyncService : IDataSyncService
    {
        bool Sync(IEnumerable<KeyValuePair<string, string>> accountIdToDatabaseMap);
    }
}
