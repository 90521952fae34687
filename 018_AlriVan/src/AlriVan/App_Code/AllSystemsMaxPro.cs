/*
 * Reads a MySQL table and returns only the requested columns that exist in it, plus a BigID column
 * carrying the account ID. GetAllSystemsMaxProData asks CheckColumnsExistOrNot for the surviving
 * column list. That method first calls CheckTableExists, which loads the whole table into the
 * static dtSystemMaxProData, and then looks up each requested name among that table's columns. For
 * the AutoFluentWpf application with a TabsID configured, the final query keeps only rows with
 * that TabsID. For the vehicle table this is done through a join with Cust, and for other tables
 * that select TabsID through a direct WHERE. Missing tables and columns are skipped rather than
 * raised.
 */
using MongoDB.Driver.Core.Misc;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using ELVIREN.MeldaZa.Core;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace AlriVan.App_Code
{
    class AllSystemsMaxPro
    {
        /// <summary>
        /// Holds the table last loaded by CheckTableExists; CheckColumnsExistOrNot reads its
        /// columns, so the two must run in that order.
        /// </summary>
        static DataTable dtSystemMaxProData = new DataTable();
        public static bool CheckTableExists(string TableName, string Conectionstring)
        {
            MySqlConnection Conn = null;
            try
            {
                // Replaced before connecting, so a failed load cannot leave the previous table's
                // columns behind.
                dtSystemMaxProData = new DataTable();
                Conn = new MySqlConnection(Conectionstring);
                Conn.Open();

                string Query = "SELECT * FROM " + TableName;
                MySqlCommand MysqlCmd = new MySqlCommand(Query, Conn);
                // MySqlCommand.CommandTimeout is in seconds, so loading the full table may take up
                // to 1800000 seconds.
                MysqlCmd.CommandTimeout = 1800000;



                MySqlDataAdapter MysqlDataAdapter = new MySqlDataAdapter(MysqlCmd);
                MysqlDataAdapter.Fill(dtSystemMaxProData);
                Conn.Close();
                MysqlDataAdapter.Dispose();
                return true;
            }
            catch (MySqlException ex)
            {
                Serilog.Log.Error(ex, "Failed to check column exists");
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
                    query = query.Trim();
                    // If ,@BigID (exact case) is missing or comes before SELECT, this Substring
                    // gets a negative length and throws, and the outer catch returns an empty
                    // string.
                    string columns = query.Substring(query.IndexOf("SELECT") + 6, (query.IndexOf(",@BigID") - (query.IndexOf("SELECT") + 6)));
                    query = query.Replace("[", "").Replace("]", "").Trim();
                    query = query.Replace("SELECT", "").Trim();
                    // Pieces keep their surrounding spaces here; they are trimmed at lookup and
                    // when appended, but the missing-column log message uses the untrimmed text.
                    var columnsList = query.Split(',').ToList();
                    if (columnsList.Count > 0)
                    {
                        // The last piece holds @BigID and whatever follows it, so it is never
                        // checked as a column.
                        columnsList.RemoveAt(columnsList.Count - 1);
                        for (int i = 0; i < columnsList.Count; i++)
                        {
                            try
                            {
                                MySqlConnection Conn = new MySqlConnection(ConnectionString);
                                Conn.Open();
                                int ColumnIndex = dtSystemMaxProData.Columns.IndexOf(columnsList[i].Trim());
                                Conn.Close();
                                if (ColumnIndex != -1)
                                {
                                    // Example: requesting Name, City and Zip where City is absent
                                    // yields "Name,Zip".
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
                                    if (Common.CheckInternetConnectionExistOrNot())
                                        Common.InsertErrorLogInformationIntoTable(columnsList[i] + $" column does not exist in {tableName} table", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                                }
                            }
                            catch (Exception ex)
                            {
                                Serilog.Log.Error(ex, "Failed to check column exists");
                                if (Common.CheckInternetConnectionExistOrNot())
                                    Common.InsertErrorLogInformationIntoTable("CheckColumnsExistOrNot: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                            }
                        }
                    }
                }
                else
                {
                    if (Common.CheckInternetConnectionExistOrNot())
                        Common.InsertErrorLogInformationIntoTable("CheckColumnsExistOrNot : Table " + tableName + "not exists", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to check column exists");
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.ErrorLog("CheckColumnsExistOrNot : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return finalColumns;
        }
        public static DataTable GetAllSystemsMaxProData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable datatab = new DataTable();
            SelectQuery = CheckColumnsExistOrNot(TableName, SelectQuery, ConnectionString);
            // An empty list means the table or every requested column was missing; no query runs,
            // and a DataTable with no columns is returned.
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                // The join path applies only when all three hold: the application is
                // AutoFluentWpf, the table name is exactly "vehicle" (case-sensitive) and a TabsID
                // is configured.
                if(AlriVanSettings.Instance.ApplicationName == SMSApp.AutoFluentWpf.ToString() && TableName=="vehicle" && !string.IsNullOrWhiteSpace(AlriVanSettings.Instance.AutoFluentTabsID))
                {
                    // Qualifies custID, Vehid and Notes with vehicle. by plain, case-sensitive
                    // text replacement, and keeps only rows whose Cust.TabsID equals the @TabsID
                    // parameter.
                    SelectQuery = "SELECT  " + SelectQuery.Replace("custID","vehicle.custID").Replace("Vehid", "vehicle.Vehid").Replace("Notes", "vehicle.Notes") + " ,@BIGID FROM " + TableName + " INNER JOIN Cust ON "+ TableName + ".CustID = Cust.CustID WHERE Cust.TabsID=@TabsID";
                    // Word boundaries matter here: State becomes vehicle.State, while a name such
                    // as StateCode is left alone.
                    SelectQuery = Regex.Replace(SelectQuery, @"\bState\b", "vehicle.State");
                }
                else
                {
                    SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName;
                }
                
                // The trimmed account ID is escaped with MySqlHelper.EscapeString and inserted as
                // a quoted literal aliased BigID, so every row carries the same value.
                SelectQuery = SelectQuery.Replace("@BIGID", "'" + MySqlHelper.EscapeString(AlriVanSettings.Instance.AccountID.Trim()) + "' AS BigID");
                // A non-vehicle table gets the TabsID filter only when the built query text
                // contains TabsID somewhere, for example because TabsID is among the selected
                // columns.
                if (AlriVanSettings.Instance.ApplicationName == SMSApp.AutoFluentWpf.ToString() && !string.IsNullOrWhiteSpace(AlriVanSettings.Instance.AutoFluentTabsID) && SelectQuery.Contains("TabsID") && TableName != "vehicle")
                {
                    SelectQuery = string.Join(" ", SelectQuery, " WHERE TabsID=@TabsID");
                }
                MySqlConnection Conn = new MySqlConnection(ConnectionString);
                try
                {
                    Conn.Open();
                    MySqlCommand MysqlCmd = new MySqlCommand(SelectQuery, Conn);
                    MysqlCmd.CommandTimeout = 1800000;
                    // Bound on every path; only the two TabsID filters above refer to it.
                    MysqlCmd.Parameters.AddWithValue("@TabsID", AlriVanSettings.Instance.AutoFluentTabsID);
                    MySqlDataAdapter MysqlDataAdapter = new MySqlDataAdapter(MysqlCmd);
                    MysqlDataAdapter.Fill(datatab);
                    Conn.Close();
                    Conn.Dispose();
                    MysqlDataAdapter.Dispose();
                }
                catch
                {
                    throw;
                }
            }
            else
            {
                // Logs that no column list was produced for this table, only when an internet
                // connection is detected.
                if (Common.CheckInternetConnectionExistOrNot())
                    Common.InsertErrorLogInformationIntoTable("GetAllSystemsMaxProData : Select Query not getting for  " + TableName, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return datatab;
        }
    }
}
