using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Serilog;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops
{
    /// <summary>
    /// Base class for all shop-specific processors.
    /// Provides standard behavior for handling pre-transfer operations, query preparation, and table processing.
    /// Override only the methods that require shop-specific logic.
    /// </summary>
    public abstract class BaseShopProcessor : IShopProcessor
    {
        /// <summary>
        /// Several keyed registrations may share one processor, so this value need not match the
        /// key it was resolved by.
        /// </summary>
        public abstract SMSApp SupportedApp { get; }

        /// <summary>
        /// Standard pre-transfer implementation - no-op.
        /// Override to add shop-specific pre-processing.
        /// </summary>
        public virtual bool HandlePreTransfer(AlriVanSettings settings)
        {
            // Returning true lets the transfer continue; only Tracs overrides this to copy a file
            // first.
            return true;
        }

        /// <summary>
        /// Standard query preparation implementation.
        /// Handles basic column parsing, conditional schema column filtering, and adds BIGID.
        /// </summary>
        public virtual string PrepareSelectQuery(string tableName, string rawQuery, string connectionString, string accountId, IShopDataAccess dataAccess)
        {
            // Null, empty or whitespace input comes back unchanged, so callers must handle a null
            // or blank query.
            if (string.IsNullOrWhiteSpace(rawQuery)) return rawQuery;

            // CLEAN UP QUERY STRING
            string cleanQuery = rawQuery.Replace("[", "").Replace("]", "").Replace("\r\n", " ").Replace("\n", " ").Replace("\t", " ").Trim();
            // The 6 added below is the length of "SELECT".
            int selectIdx = cleanQuery.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase);
            // This is the first "FROM" standing as a whole word, so a column whose name merely
            // contains "from" does not cut the list short.
            Match fromMatch = Regex.Match(cleanQuery, @"\bFROM\b", RegexOptions.IgnoreCase);
            int fromIdx = fromMatch.Success ? fromMatch.Index : -1;

            string columnsStr;
            // For "SELECT a, b FROM t", selectIdx is 0 and fromIdx is 12, so the substring from 6
            // with length 6 gives " a, b ".
            if (selectIdx >= 0 && fromIdx > selectIdx)
            {
                columnsStr = cleanQuery.Substring(selectIdx + 6, fromIdx - (selectIdx + 6));
            }
            else if (selectIdx >= 0)
            {
                // With no FROM, everything after SELECT is taken as columns.
                columnsStr = cleanQuery.Substring(selectIdx + 6);
            }
            else
            {
                // Without SELECT the whole text is treated as a comma-separated column list.
                columnsStr = cleanQuery;
            }

            // Any @BigID placeholder is dropped because the account id column is appended again at
            // the end.
            var columns = columnsStr.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                    .Select(c => c.Trim())
                                    .Where(c => !string.IsNullOrEmpty(c) && !c.Equals("@BigID", StringComparison.OrdinalIgnoreCase))
                                    .ToList();

            // VERIFY COLUMNS WITH DATABASE SCHEMA
            ISet<string> existingColumns = null;
            // The schema check is optional; without data access, a table name or a connection
            // string, columns pass through unfiltered.
            if (dataAccess != null && !string.IsNullOrWhiteSpace(tableName) && !string.IsNullOrWhiteSpace(connectionString))
            {
                try
                {
                    existingColumns = dataAccess.GetTableColumns(tableName, connectionString);
                }
                catch (Exception ex)
                {
                    // A schema lookup failure is only logged so the query can still be built from
                    // the unfiltered columns.
                    Log.Warning(ex, "Failed to retrieve table columns for table {Table} via {DatabaseType}", tableName, dataAccess.DatabaseType);
                }
            }

            IEnumerable<string> validColumns;
            // An empty column set is treated like a failed lookup, so nothing gets filtered out.
            if (existingColumns != null && existingColumns.Count > 0)
            {
                // Match case follows the comparer of the set returned by GetTableColumns.
                validColumns = columns.Where(col => existingColumns.Contains(col.Trim()));
            }
            else
            {
                validColumns = columns;
            }

            string columnString = TransformColumns(validColumns, tableName);
            // Doubling single quotes keeps the account id inside its SQL string literal: O'Brien
            // becomes 'O''Brien'.
            string safeAccountId = (accountId ?? string.Empty).Trim().Replace("'", "''");

            // If every column is filtered out, the result starts "SELECT , ", which is not valid
            // SQL.
            return $"SELECT {columnString}, '{safeAccountId}' AS BigID FROM {tableName}";
        }

        /// <summary>
        /// Overridable column transformation logic.
        /// Default implementation joins columns directly.
        /// </summary>
        protected virtual string TransformColumns(IEnumerable<string> columns, string tableName)
        {
            // Subclasses override this to wrap columns, as YesShopProcessor does.
            return string.Join(", ", columns);
        }

        /// <summary>
        /// Standard table processing logic implementation - intentionally performs no modifications.
        /// </summary>
        public virtual void ProcessTable(DataTable dataTable, string tableName)
        {
        }

        /// <summary>
        /// Standard appointment insertion implementation - executes the prepared SQL statement via IShopDataAccess.
        /// </summary>
        public virtual void InsertAppointment(string query, string connectionString, IShopDataAccess dataAccess)
        {
            // A blank query throws, but a null dataAccess below silently skips the insert.
            if (string.IsNullOrWhiteSpace(query))
                throw new ArgumentNullException(nameof(query));

            if (dataAccess != null)
            {
                dataAccess.ExecuteNonQuery(query, connectionString);
            }
        }
    }

    /// <summary>
    /// Default Yes processor used for standard shop applications.
    /// </summary>
    public class StandardShopProcessor : BaseShopProcessor
	{
		public override SMSApp SupportedApp => SMSApp.Yes;
    }
}
