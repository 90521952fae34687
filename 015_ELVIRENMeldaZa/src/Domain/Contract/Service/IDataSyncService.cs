/*
 * A parameterless Sync that returns a bool, plus a variant taking account-id-to-database pairs
 * that still inherits the parameterless one.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Service {
    using System.Collections.Generic;

    public interface IDataSyncService {
        bool Sync();
    }

    public interface IMultiDataSyncService : IDataSyncService {
        bool Sync(IEnumerable<KeyValuePair<string, string>> accountIdToDatabaseMap);
    }
}
