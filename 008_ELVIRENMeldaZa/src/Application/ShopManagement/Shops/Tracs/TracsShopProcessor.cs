/*
 * Tracs processor that implements IShopProcessor directly rather than through the shared base
 * class. Before a transfer, it copies the database file named in settings over the file that the
 * connection string's Database value points at, and skips the copy when another process holds the
 * target open. Query preparation treats the raw query as a comma-separated column list, keeps the
 * columns the table schema reports, and appends the account id as a literal BIGID column. Inserts
 * run the given statement through the data access object.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Serilog;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Tracs
{
    /// <summary>
    /// Tracs-specific shop processor.
    /// Handles unique logic such as local file copy (pre-transfer) and custom query formatting.
    /// </summary>
    public class TracsShopProcessor : IShopProcessor
	{
		public SMSApp SupportedApp => SMSApp.Tracs;

		public bool HandlePreTransfer(AlriVanSettings settings)
		{
			if (settings == null)
				return false;

			try
			{
				var sourceFilePath = settings.GetFileAndDBPath;
				if (string.IsNullOrWhiteSpace(sourceFilePath))
				{
					Log.Debug("Tracs pre-transfer: Source path is empty, skipping file copy");
					return true;
				}

				var targetDbPath = ExtractDatabasePathFromConnectionString(settings.ConnectionString);
				if (string.IsNullOrWhiteSpace(targetDbPath))
				{
					Log.Debug("Tracs pre-transfer: Target database path could not be parsed, skipping file copy");
					return true;
				}

				// IsFileLocked reports false for a missing target, so a target that does not yet
				// exist still receives the copy. A locked target only logs a warning, and the
				// method still returns true.
				if (!IsFileLocked(new FileInfo(targetDbPath)))
				{
					if (File.Exists(sourceFilePath))
					{
						Log.Information("Tracs pre-transfer: Copying database from {Source} to {Target}", sourceFilePath, targetDbPath);
						File.Copy(sourceFilePath, targetDbPath, true);
					}
				}
				else
				{
					Log.Warning("Tracs pre-transfer: Target database file {Target} is locked by another process", targetDbPath);
				}

				return true;
			}
			catch (Exception e)
			{
				Log.Error(e, "Tracs pre-transfer file copy failed");
				return false;
			}
		}

		public string PrepareSelectQuery(string tableName, string rawQuery, string connectionString, string accountId, IShopDataAccess dataAccess)
		{
			if (string.IsNullOrWhiteSpace(rawQuery))
				return rawQuery;

			// Clean the raw query to extract columns
			var cleanedQuery = rawQuery.Replace("[", "").Replace("]", "").Trim();
			if (cleanedQuery.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
			{
				cleanedQuery = cleanedQuery.Substring(6).Trim();
			}

			var columns = cleanedQuery.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
									  .Select(c => c.Trim())
									  .Where(c => !string.IsNullOrEmpty(c) && !c.Equals("@BIGID", StringComparison.OrdinalIgnoreCase))
									  .ToArray();

			// Retrieve existing columns
			ISet<string> existingColumns = null;
			if (dataAccess != null && !string.IsNullOrEmpty(tableName) && !string.IsNullOrEmpty(connectionString))
			{
				try
				{
					existingColumns = dataAccess.GetTableColumns(tableName, connectionString);
				}
				catch (Exception ex)
				{
					Log.Warning(ex, "Failed to retrieve table columns for table {Table} in Tracs", tableName);
				}
			}

			IEnumerable<string> validColumns;
			if (existingColumns != null && existingColumns.Count > 0)
			{
				// Membership uses the returned set's own comparer, so case matching depends on how
				// GetTableColumns built it. An empty or failed lookup keeps all columns.
				validColumns = columns.Where(col => existingColumns.Contains(col));
			}
			else
			{
				validColumns = columns; // Fallback
			}

			var columnString = string.Join(", ", validColumns);
			var safeAccountId = (accountId ?? string.Empty).Trim().Replace("'", "''");

			return $"SELECT {columnString}, '{safeAccountId}' AS BIGID FROM {tableName}";
		}

		public void ProcessTable(DataTable dataTable, string tableName)
		{
			// Tracs columns are already cleaned in PrepareSelectQuery
		}

		public void InsertAppointment(string query, string connectionString, IShopDataAccess dataAccess)
		{
			if (string.IsNullOrWhiteSpace(query))
				throw new ArgumentNullException(nameof(query));
			if (dataAccess == null)
				throw new ArgumentNullException(nameof(dataAccess));

			dataAccess.ExecuteNonQuery(query, connectionString);
		}

		#region Private Helpers

		private static string ExtractDatabasePathFromConnectionString(string connectionString)
		{
			if (string.IsNullOrWhiteSpace(connectionString))
				return null;

			try
			{
				var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
				// The builder matches keys case-insensitively. The manual split below runs both
				// when parsing throws and when no Database key was found; for example, "Data
				// Source=s;Database=tracs.db" yields tracs.db.
				if (builder.TryGetValue("Database", out var value) && value != null)
				{
					return value.ToString();
				}
			}
			catch (Exception ex)
			{
				Log.Warning(ex, "Could not parse Database property from connection string using DbConnectionStringBuilder");
			}

			var connectionStringParts = connectionString.Split(';');
			foreach (var item in connectionStringParts)
			{
				var part = item.Trim();
				if (part.StartsWith("Database=", StringComparison.OrdinalIgnoreCase))
				{
					return part.Substring("Database=".Length).Trim();
				}
			}

			return null;
		}

		private static bool IsFileLocked(FileInfo file)
		{
			if (!file.Exists)
				return false;

			FileStream stream = null;
			try
			{
				// Opening with FileShare.None fails with IOException while any other handle is
				// open. Other exceptions, such as UnauthorizedAccessException, escape to
				// HandlePreTransfer's catch, which returns false.
				stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			}
			catch (IOException)
			{
				return true;
			}
			finally
			{
				stream?.Close();
			}

			return false;
		}

		#endregion
	}
}
