/*
 * Contract for per-app shop processing. Each implementation names its SMSApp and runs a
 * pre-transfer step from settings. It builds select queries and inserts appointments through a
 * supplied IShopDataAccess, and handles read tables.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using System.Data;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    public interface IShopProcessor
    {
        SMSApp SupportedApp { get; }
        bool HandlePreTransfer(AlriVanSettings settings);
        string PrepareSelectQuery(string tableName, string rawQuery, string connectionString, string accountId, IShopDataAccess dataAccess);
        void ProcessTable(DataTable dataTable, string tableName);
        void InsertAppointment(string query, string connectionString, IShopDataAccess dataAccess);
    }
}
