using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Extensions.DependencyInjection;
using ELVIREN.MeldaZa.Application.ShopManagement.Shops;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    /// <summary>
    /// Abstract base for all shop data access implementations.
    /// Provides default implementations for optional methods.
    /// </summary>
    public abstract class ShopDataAccessBase : IShopDataAccess
    {
        /// <summary>
        /// The database technology used by this data source.
        /// Must be overridden by each shop implementation.
        /// </summary>
        public abstract DatabaseType DatabaseType { get; }

        /// <summary>
        /// Reads data in chunks for large result sets.
        /// </summary>
        public abstract IEnumerable<DataTable> ReadInChunks(string query, string connectionString, int chunkSize);

        /// <summary>
        /// Executes a query and returns the entire result as a DataTable.
        /// </summary>
        public abstract DataTable Read(string query, string connectionString);

        /// <summary>
        /// Tests if the connection string is valid.
        /// </summary>
        public abstract bool TestConnection(string connectionString, out string error);

        /// <summary>
        /// Reads data in chunks with explicit table name parameter.
        /// Default implementation delegates to ReadInChunks without table name.
        /// </summary>
        public virtual IEnumerable<DataTable> ReadInChunks(string query, string connectionString, string tableName, int chunkSize)
        {
            // Implementations that don't need the table name can override only the three-argument
            // form, and this overload will still work.
            return ReadInChunks(query, connectionString, chunkSize);
        }

        /// <summary>
        /// Reads data with explicit table name parameter.
        /// Default implementation delegates to Read without table name.
        /// </summary>
        public virtual DataTable Read(string query, string connectionString, string tableName)
        {
            return Read(query, connectionString);
        }

        /// <summary>
        /// Executes a non-query (INSERT, UPDATE, DELETE).
        /// Default returns 0 (no rows affected / not supported).
        /// </summary>
        public virtual int ExecuteNonQuery(string query, string connectionString)
        {
            // Zero means "not supported" as well as "no rows affected", so callers can't tell the
            // two apart.
            return 0;
        }

        /// <summary>
        /// Gets table columns from source.
        /// Default implementation returns an empty case-insensitive set.
        /// </summary>
        public virtual ISet<string> GetTableColumns(string tableName, string connectionString)
        {
            // The set ignores case, so column lookups stay case-insensitive even when the result
            // is empty.
            return new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Implementation of IShopDbResolver that uses
    /// the DI container to resolve the correct IShopDataAccess.
    /// </summary>
    internal class ShopDbResolver : IShopDbResolver
    {
        private readonly IServiceProvider _sp;

        public ShopDbResolver(IServiceProvider sp) => _sp = sp;

        /// <summary>
        /// A reader registered under the exact app name takes priority over the shared reader for
        /// its database kind.
        /// </summary>
        public IShopDataAccess Resolve(string appName)
        {
            var keyedService = _sp.GetKeyedService<IShopDataAccess>(appName);
            if (keyedService != null) return keyedService;
            // If no keyed reader exists, the app's database kind is used. A name that maps to
            // Unknown throws unless something is registered under Unknown.
            return Resolve(DatabaseTypeMapper.FromAppName(appName));
        }

        public IShopDataAccess Resolve(DatabaseType dbType)
        {
            // Throws when no reader is registered for dbType. Unlike the string overload, it never
            // returns null.
            return _sp.GetRequiredKeyedService<IShopDataAccess>(dbType);
        }
    }
}
