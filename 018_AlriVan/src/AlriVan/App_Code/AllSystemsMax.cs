/*
 * Reads an Advantage database table and returns only the requested columns that exist in it, plus
 * a BigID column holding the account ID. GetAllSystemsMaxData calls CheckColumnsExistOrNot, which
 * first calls CheckTableExists. That call loads the whole table into the static dtSystemMaxData,
 * and the column check then looks each name up in that table's columns. The column check is only
 * meaningful right after CheckTableExists has refilled the shared table. Missing columns are
 * dropped rather than failing the read.
 */
using Advantage.Data.Provider;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AlriVan.App_Code
{
    class AllSystemsMax
    {
        /// <summary>
        /// Shared by every method here; each CheckTableExists call replaces it, and
        /// CheckColumnsExistOrNot reads its column names.
        /// </summary>
        static DataTable dtSystemMaxData = new DataTable();
        public static bool CheckTableExists(string TableName, string Conectionstring)
        {
            AdsConnection Conn = null;
            try
            {
                // Reset before connecting, so a failed read never leaves the previous table's
                // columns in place.
                dtSystemMaxData = new DataTable();
                Conn = new AdsConnection(Conectionstring);
                Conn.Open();

                // Fetches every row, not just the schema; the table counts as existing when this
                // query succeeds.
                string Query = "SELECT * FROM " + TableName;
                AdsCommand AdsCmd = Conn.CreateCommand();
                AdsCmd.CommandText = Query;

                AdsDataAdapter AdsDataAdapter = new AdsDataAdapter(AdsCmd);
                AdsDataAdapter.Fill(dtSystemMaxData);
                Conn.Close();
                AdsDataAdapter.Dispose();
                return true;
            }
            catch(AdsException ex)
            {
                Serilog.Log.Error(ex, "Failed to check table exists");
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.ErrorLog("CheckTableExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return false;
            }
            finally
            {
                if (Conn != null)
                    Conn.Close();
            }
        }

        public static string CheckColumnsExistOrNot(string tableName, string query, string ConnectionString)
        {
            string finalColumns = string.Empty;
            try
            {
                if (CheckTableExists(tableName, ConnectionString))
                {
                    // If ,@BigID (exact case) is absent or comes before SELECT, the Substring
                    // below gets a negative length and throws, and the outer catch then makes the
                    // method return an empty string.
                    query = query.Trim();
                    string columns = query.Substring(query.IndexOf("SELECT") + 6, (query.IndexOf(",@BigID") - (query.IndexOf("SELECT") + 6)));
                    query = query.Replace("[", "").Replace("]", "").Trim();
                    query = query.Replace("SELECT", "").Trim();
                    // Example: "SELECT [Name],[City],@BigID FROM T" becomes the trimmed pieces
                    // Name, City and "@BigID FROM T"; the next step drops the last piece, leaving
                    // Name and City.
                    var columnsList = query.Split(',').Select(c => c.Trim()).ToList();
                    if (columnsList.Count > 0)
                    {
                        // Drops the final comma-separated piece, the one holding @BigID and
                        // everything after it.
                        columnsList.RemoveAt(columnsList.Count - 1);
                        for (int i = 0; i < columnsList.Count; i++)
                        {
                            try
                            {
                                AdsConnection Conn = new AdsConnection(ConnectionString);
                                Conn.Open();

                                int ColumnIndex = dtSystemMaxData.Columns.IndexOf(columnsList[i]);
                                Conn.Close();
                                if (ColumnIndex != -1)
                                {
                                    // Builds a comma-separated list in request order; with Name
                                    // present and City missing the result is "Name".
                                    if (finalColumns == "")
                                    {
                                        finalColumns = columnsList[i].Trim();
                                    }
                                    else
                                    {
                                        finalColumns = string.Join(",", finalColumns, columnsList[i].Trim());
                                    }
                                }
                                else
                                {
                                    // A missing column is skipped, and it is logged only when an
                                    // internet connection is detected.
                                    if (Common.CheckInternetConnectionExistOrNot())
                                        Common.InsertErrorLogInformationIntoTable("No " + columnsList[i] + $" column exist in {tableName}", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                                }
                            }
                            catch (Exception ex) {
                                Serilog.Log.Error(ex, "Failed to check column exists");
                                if (Common.CheckInternetConnectionExistOrNot())
                                    Common.ErrorLog("CheckColumnsExistOrNot: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID); }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to check column exists");
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.ErrorLog("CheckColumnsExistOrNot : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return finalColumns;
        }
        public static DataTable GetAllSystemsMaxData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable datatab = new DataTable();
            // From here SelectQuery holds only the surviving column list, not a full query.
            SelectQuery = CheckColumnsExistOrNot(TableName, SelectQuery, ConnectionString);
            // With no surviving columns no query runs, and an empty DataTable with no columns is
            // returned.
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName;
                // The account ID becomes a quoted literal with single quotes doubled; an ID of "
                // A'1 " becomes 'A''1' AS BigID, so every row gets the same value.
                SelectQuery = SelectQuery.Replace("@BIGID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "' AS BigID");
                AdsConnection Conn = new AdsConnection(ConnectionString);
                try
                {
                    Conn.Open();
                    AdsCommand AdsCmd = Conn.CreateCommand();
                    AdsCmd.CommandText = SelectQuery;
                    AdsDataAdapter AdsDataAdapter = new AdsDataAdapter(AdsCmd);
                    AdsDataAdapter.Fill(datatab);
                    Conn.Close();
                    AdsDataAdapter.Dispose();
                }
                catch
                {
                    throw;
                }

            }
            return datatab;
        }
    }
}
