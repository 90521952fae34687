/*
 * Runs SQL text against SQL Server and returns the rows as DataTables, either all at once or in
 * fixed-size pages. GetDataFromServer fills one table, then swaps each binary column for a string
 * column of the same name that holds the bytes as hex text. GetDataInChunk lazily yields
 * successive pages from one adapter. The two methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Serilog;

namespace AlriVan.App_Code
{
    class SQLDataAccess
    {

        #region " Datatable building for SQL server conntection "
        /// <summary>
        /// To get datatable objects from server
        /// </summary>
        /// <param name="SelectQuery"></param>
        /// <returns></returns>
        public static DataTable GetDataFromServer(string SelectQuery, string ConnectionString)
        {
            string TempColumnName = "tempColumn_";
            int Column = 0;
            DataTable DTResult = new DataTable();
            try
            {
                string Sconnection = string.Empty;
                // A blank or whitespace connection string falls back to the app setting named
                // below.
                if (!string.IsNullOrWhiteSpace(ConnectionString))
                {
                    Sconnection = ConnectionString;
                }
                else
                {
                    Sconnection = ConfigurationManager.AppSettings["MithcellConnection"].ToString();
                }
                // A null query skips all database work, and the empty table is returned.
                if (SelectQuery != null)
                {
                    using (SqlConnection Conn = new SqlConnection(Sconnection))
                    {
                        SqlCommand cmd = new SqlCommand(SelectQuery, Conn);

                        Conn.Open();
                        SqlDataAdapter DTAdpt = new SqlDataAdapter(SelectQuery, Conn);
                        DTAdpt.Fill(DTResult);

                        // The loop keeps walking the columns of the table first filled, even when
                        // DTResult is replaced by a modified copy. Each later copy is taken from
                        // the already converted table, so the changes build up.
                        foreach (DataColumn column in DTResult.Columns)
                        {
                            string Colname = string.Empty;
                            Colname = column.ColumnName;
                            if (column.DataType.Name == "Byte[]")
                            {
                                DataTable DTReplica = new DataTable();
                                DTReplica = DTResult.Copy();

                                DataTable DTBinRemoved = DTReplica;
                                // The counter keeps temporary names apart when there are several
                                // binary columns, for example tempColumn_0 and then tempColumn_1.
                                DTBinRemoved.Columns.Add(TempColumnName + Column.ToString(), typeof(string));

                                for (int i = 0; i < DTBinRemoved.Rows.Count; i++)
                                {
                                    // Null or empty cells are left null in the new column. Only
                                    // cells with content are converted to hex.
                                    if (!string.IsNullOrWhiteSpace(Convert.ToString(DTBinRemoved.Rows[i][column.ColumnName])))
                                    {
                                        DTBinRemoved.Rows[i][TempColumnName + Column.ToString()] = Common.ByteArrayToHexString((byte[])DTBinRemoved.Rows[i][column.ColumnName]);
                                    }
                                }
                                DTBinRemoved.Columns.Remove(Colname);
                                // The new column takes the removed column's name but sits at the
                                // end, so the column order changes.
                                DTBinRemoved.Columns[TempColumnName + Column.ToString()].ColumnName = Colname;
                                Column++;
                                DTResult = DTBinRemoved;

                            }
                        }

                        Conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors whose message contains "Invalid object " are logged, and the table is
                // returned as it stands. Any other exception is rethrown.
                if(ex.Message.Contains("Invalid object "))
                {
                    Common.InsertErrorLogInformationIntoTable("GetDataFromServer :" + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                }
                else
                {
                    throw ex;
                }
            }
            return DTResult;

        }

        /// <summary>
        /// Nothing runs until the caller enumerates the result. Each yielded table is disposed once
        /// the caller asks for the next page, so a page should not be kept after that.
        /// </summary>
        public static IEnumerable<DataTable> GetDataInChunk(string query, string connectionString, int chunkSize)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(query, connectionString))
            {
                int start = 0;
                long totalCount = 0;

                while (true)
                {
                    using (DataTable result = new DataTable())
                    {
                        Log.Verbose("Reading records. Start: {0}, Size: {1}", start, chunkSize);
                        // Each Fill runs the query again and skips the first start records. With
                        // chunkSize 500, the pages begin at 0, 500 and 1000, and so on, until a
                        // Fill returns no rows.
                        adapter.Fill(start, chunkSize, result);
                        if (result.Rows.Count <= 0)
                        {
                            break;
                        }

                        yield return result;

                        totalCount += result.Rows.Count;
                        start += chunkSize;
                    }
                }
                Log.Verbose("Total Record: {0}", totalCount);
            }
        }
        #endregion
    }
}
