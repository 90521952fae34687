/*
 * Resolves OLE DB connection strings for Access-style database files and reads tables through
 * them. GetWorkingConnectionString test-opens a string. If that fails, it retries the string with
 * each other entry in FallbackProviders. The outcome goes into a process-wide cache keyed by the
 * string the caller passed in. GetAlriVanWinWorkConnection fills a settings template and passes it
 * through that resolution, and GetAlriVanWinWorkData resolves again, at the cost of a cache
 * lookup, before it fills a DataTable with the chosen columns plus a constant BigID column.
 */
using ELVIREN.MeldaZa.Core;
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace AlriVan.App_Code
{
    public class AlriVanWinWork
    {
        /// <summary>
        /// Maps each requested connection string, compared case-insensitively, to the string to use
        /// for it. Entries are never removed. A string that failed with every provider keeps
        /// returning its original form, without a new probe, for the life of the process.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _workingConnectionStringCache
            = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Tried in this order after the caller's own provider fails; an entry equal to that
        /// provider is skipped.
        /// </summary>
        private static readonly string[] FallbackProviders = new string[]
        {
            "Microsoft.Jet.OLEDB.4.0",
            "Microsoft.ACE.OLEDB.12.0",
            "Microsoft.ACE.OLEDB.16.0"
        };

        public static string GetWorkingConnectionString(string connectionString)
        {
            // Null or blank input is returned as is and is never probed or cached.
            if (string.IsNullOrWhiteSpace(connectionString)) return connectionString;

            if (_workingConnectionStringCache.TryGetValue(connectionString, out var cached))
            {
                return cached;
            }

            bool ok = TryOpenConnection(connectionString, out var firstException);
            if (ok)
            {
                _workingConnectionStringCache[connectionString] = connectionString;
                return connectionString;
            }

            // Log the original error and try fallback providers
            Serilog.Log.Warning("Primary OleDb connection failed: {Error}. Attempting fallback providers for: {DataSource}",
                firstException?.Message, GetDataSource(connectionString));

            // Try to replace provider with common Access engines and test
            try
            {
                // The builder is parsed once and only its Provider keyword changes per attempt, so
                // Data Source and all other settings carry over. If the builder cannot parse the
                // string, the catch below logs the error and the code falls through to caching the
                // original.
                var csb = new OleDbConnectionStringBuilder(connectionString);
                string originalProvider = csb.Provider;
                
                foreach (var provider in FallbackProviders)
                {
                    // Skip if it's the same as original to avoid duplicate attempts
                    if (string.Equals(provider, originalProvider, StringComparison.OrdinalIgnoreCase))
                        continue;

                    csb.Provider = provider;
                    var attemptConn = csb.ConnectionString;
                    
                    bool attemptOk = TryOpenConnection(attemptConn, out var attemptException);
                    if (attemptOk)
                    {
                        Serilog.Log.Information("Successfully connected using fallback provider: {Provider} for connection: {DataSource}", 
                            provider, GetDataSource(attemptConn));
                        // The rewritten string is stored under the original key, so later callers
                        // that pass the same failing string get the working provider at once.
                        _workingConnectionStringCache[connectionString] = attemptConn;
                        return attemptConn;
                    }
                }
            }
            catch (Exception fallbackEx)
            {
                Serilog.Log.Error(fallbackEx, "Error while attempting fallback providers for connection: {DataSource}", GetDataSource(connectionString));
            }

            // Nothing worked; cache the original and return it (giving caller raw connection string)
            _workingConnectionStringCache[connectionString] = connectionString;
            return connectionString;
        }

        /// <summary>
        /// Used only for log messages; a string the builder cannot parse yields an empty string, so
        /// logging never throws during a probe.
        /// </summary>
        private static string GetDataSource(string connectionString)
        {
            try
            {
                return new OleDbConnectionStringBuilder(connectionString).DataSource;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens a connection and disposes it at once to prove the string works. Any exception from
        /// construction or Open is handed back through exception, not thrown, and exception is null
        /// on success.
        /// </summary>
        private static bool TryOpenConnection(string connectionString, out Exception exception)
        {
            try
            {
                using (var conn = new OleDbConnection(connectionString))
                {
                    conn.Open();
                    exception = null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// EasyRO uses the AlriVanWinWork template, and every other app uses VastAccessConnection.
        /// |FOLDERPATH| becomes folder\DbName, or an empty string when no folder is set.
        /// </summary>
        public static string GetAlriVanWinWorkConnection(string DbName)
        {
            string ConnectionString = string.Empty;
            // The ApplicationName comparison is exact and case-sensitive. A missing settings key
            // makes AppSettings return null, so the ToString call throws NullReferenceException.
            if (AlriVanSettings.Instance.ApplicationName == SMSApp.EasyRO.ToString())
            {
                ConnectionString = ConfigurationManager.AppSettings["AlriVanWinWorkConnection"].ToString();
            }
            else
            {
                ConnectionString = ConfigurationManager.AppSettings["VastAccessConnection"].ToString();
            }
            string DbString = string.Empty;
            // Example: FilePath C:\Data and DbName " shop.mdb " give C:\Data\shop.mdb. With a
            // blank FilePath the placeholder is simply removed.
            if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePath))
            {
                DbString = AlriVanSettings.Instance.FilePath + "\\" + DbName.Trim();
            }
            ConnectionString = ConnectionString.Replace("|FOLDERPATH|", DbString);

            return GetWorkingConnectionString(ConnectionString);
        }

        public static DataTable GetAlriVanWinWorkData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable dtResult = new DataTable();
            ConnectionString = GetWorkingConnectionString(ConnectionString);
            SelectQuery = Common.CheckColumnExists(TableName, SelectQuery, ConnectionString);

            // A blank column list returns the empty, column-less DataTable without opening a
            // connection.
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                // Example: column list Name,Phone, table Customers and AccountID A'1 give SELECT
                // Name,Phone ,'A''1' AS BigID FROM Customers. Doubling the apostrophe keeps the
                // account ID inside one SQL string literal.
                SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName;
                SelectQuery = SelectQuery.Replace("@BIGID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "' AS BigID");
                try
                {
                    using (OleDbConnection dbCon = new OleDbConnection(ConnectionString))
                    {
                        dbCon.Open();
                        using (OleDbCommand cmd = new OleDbCommand(SelectQuery, dbCon))
                        using (OleDbDataAdapter dta = new OleDbDataAdapter(cmd))
                        {
                            dta.Fill(dtResult);
                        }
                    }

                    System.GC.Collect(2);
                    System.GC.WaitForPendingFinalizers();
                }
                catch (Exception ex)
                {
                    // The error is logged with the table name and then rethrown with its original
                    // stack.
                    Serilog.Log.Error(ex, "Failed to get AlriVanWinWork data for table {TableName}", TableName);
                    throw;
                }
            }
            return dtResult;
        }
    }
}
