/*
 * Reads a dBASE .dbf file into a DataTable and keeps only the columns named in a SELECT-style
 * column string. GetColumnsFromSelectQuery pulls those names out of the string. GetDbfData then
 * copies the matching DBF columns row by row, skipping deleted records. When the list contains
 * @BigID, it adds a BigID column that holds the trimmed account ID. GetDatabasePath builds the
 * file path from the configured folder.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using DbfDataReader;
using System.IO;
using System.Data.OleDb;
using Serilog;

namespace AlriVan.App_Code
{
    public class Dbf
    {
        public static string GetDatabasePath(string table)
        {
            // Example: FilePath " C:\Data " and table Cust give C:\Data\Cust.dbf.
            return System.IO.Path.Combine(AlriVanSettings.Instance.FilePath.Trim(), table + ".dbf");
        }

        public static DataTable GetDbfData(string columnString, string path, string TableName)
        {
            DataTable dt = new DataTable();
            string[] selectColumns = GetColumnsFromSelectQuery(columnString);

            DbfDataReaderOptions options = new DbfDataReaderOptions
            {
                SkipDeletedRecords = true
            };
            
            using (var reader = new DbfDataReader.DbfDataReader(path, options))
            {
                var dataTable = reader.DbfTable;
                long totalRows = dataTable.Header.RecordCount;
                Log.Debug("Total rows: {0:N0}. Database: {1}", totalRows, TableName);
                List<DbfColumn> list = new List<DbfColumn>();
                foreach (var column in dataTable.Columns)
                {
                    // The match is exact and case-sensitive, and kept columns follow the file's
                    // column order, not the order of the select list.
                    if (selectColumns.Contains(column.ColumnName))
                    {
                        list.Add(column);
                    }
                }
                
                foreach (var column in list)
                {
                    dt.Columns.Add(column.ColumnName, column.DataType);
                }

                // Only @BigID is matched case-insensitively. It is not a DBF column, so it never
                // enters list.
                bool hasBigId = selectColumns.Contains("@BigID", StringComparer.OrdinalIgnoreCase);
                if (hasBigId)
                {
                    dt.Columns.Add("BigID", typeof(string));
                }

                string accountId = AlriVanSettings.Instance.AccountID.Trim();
                
                while (reader.Read())
                {
                    var row = dt.NewRow();
                    foreach (var column in list)
                    {
                        // A value that cannot be read or stored in the column's type becomes
                        // DBNull, so one bad cell does not stop the load.
                        try
                        {
                            row[column.ColumnName] = reader[column.ColumnName];
                        }
                        catch (Exception ex)
                        {
                            Log.Debug(ex, "Failed to map data");
                            row[column.ColumnName] = DBNull.Value;
                        }

                    }

                    if (hasBigId)
                    {
                        row["BigID"] = accountId;
                    }
                    
                    dt.Rows.Add(row);
                }
            }
        
            return dt;
        }

        private static string[] GetColumnsFromSelectQuery(string query)
        {
            // If SELECT is absent, IndexOf gives -1 and start becomes 5. The first FROM anywhere,
            // in any case, ends the list, and with no FROM the length is 0 and no columns come
            // back. Example: "SELECT [Name], [Phone], @BigID FROM Cust" gives Name, Phone and
            // @BigID.
            int start = Math.Max(0, query.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase) + "SELECT".Length);
            int fromIndex = query.IndexOf("FROM", StringComparison.OrdinalIgnoreCase);
            int length = Math.Max(0, fromIndex - start);

            return query.Substring(start, length)
                .Replace("[", "")
                .Replace("]", "")
                .Replace("\t", "")
                .Replace(Environment.NewLine, "")
                .Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .ToArray();
        }
    }
}
