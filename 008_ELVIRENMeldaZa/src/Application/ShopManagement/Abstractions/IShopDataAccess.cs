using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Generic shop data reader/transfer abstraction.
    /// </summary>
    public interface IShopDataAccess
    {
        /// <summary>
        /// Tells a resolver which DatabaseType this implementation serves.
        /// </summary>
        DatabaseType DatabaseType { get; }

        /// <summary>Read all data in chunks.</summary>
        IEnumerable<DataTable> ReadInChunks(string query, string connectionString, int chunkSize);

        /// <summary>Read all data in chunks using provided table.</summary>
        IEnumerable<DataTable> ReadInChunks(string query, string connectionString, string tableName, int chunkSize);

        /// <summary>Read all data from the resource.</summary>
        DataTable Read(string query, string connectionString);

        /// <summary>Test data source connectivity.</summary>
        bool TestConnection(string connectionString, out string error);

        /// <summary>Execute non-query statement.</summary>
        int ExecuteNonQuery(string query, string connectionString);

        /// <summary>Get table columns from target data source.</summary>
        ISet<string> GetTableColumns(string tableName, string connectionString);
    }
}
