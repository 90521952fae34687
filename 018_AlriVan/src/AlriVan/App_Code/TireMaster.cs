/*
 * Reads requested columns from one table through the SQL Anywhere provider, keeping only columns
 * the database reports for that table. GetTireMasterData hands the raw query to its own
 * CheckColumnExists, which opens a separate connection, checks the table and then each listed
 * column, logging those missing. The surviving names are rebuilt into a SELECT with the account ID
 * as BigID. An empty column list gives an empty table, and errors reach the caller.
 */
using iAnywhere.Data.SQLAnywhere;
using ELVIREN.MeldaZa.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace AlriVan.App_Code
{
    class TireMaster
    {
        public static DataTable GetTireMasterData(String SelectQuery, String ConnectionString, String TableName)
        {
            DataTable dtTireMaster = new DataTable();

            SelectQuery = CheckColumnExists(TableName, SelectQuery, ConnectionString);

            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BigID FROM " + TableName;
                SelectQuery = SelectQuery.Replace("@BigID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "'" + " AS BigID");
                SAConnection cnn = new SAConnection(ConnectionString);

                try
                {
                    cnn.Open();
                    SADataAdapter myAdapter = new SADataAdapter(new SACommand(SelectQuery, cnn));
                    myAdapter.Fill(dtTireMaster);
                    cnn.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Close is called again so the connection is closed even when Fill throws;
                    // Close on a closed connection does nothing.
                    cnn.Close();                    
                }
            }

            return dtTireMaster;
        }

        private static String CheckColumnExists(string TableName, string query, string ConnectionString)
        {
            try
            {
                string finalQueryString = string.Empty;
                SAConnection con = new SAConnection(ConnectionString);
                con.Open();
                //Check TableName Exists in database
                if (con.GetSchema("Tables", new string[] { null, TableName, null }).Rows.Count > 0)
                {
                    query = query.Trim();
                    string columnsString = query.Substring((query.IndexOf("SELECT") + 6), (query.IndexOf(",@BigID") - (query.IndexOf("SELECT") + 6)));
                    query = query.Replace("[", "").Replace("]", "").Trim();
                    query = query.Replace("SELECT", "").Trim();

                    List<String> colList = query.Split(',').ToList();

                    if (colList.Count > 0)
                    {
                        colList.RemoveAt(colList.Count - 1);
                        for (int i = 0; i < colList.Count; i++)
                        {
                            try
                            {
                                // The Columns schema is fetched again for each name and matched on
                                // exact table and column name; a lookup that throws is logged and
                                // only that column is skipped.
                                if (con.GetSchema("Columns").Select("TABLE_NAME='" + TableName + "' AND COLUMN_NAME ='" + colList[i].Trim() + "'").Length > 0)
                                {
                                    if (finalQueryString == "")
                                    {
                                        finalQueryString = colList[i].Trim();
                                    }
                                    else
                                    {
                                        finalQueryString = String.Join(",", finalQueryString, colList[i].Trim());
                                    }
                                }
                                else
                                {
                                    // Missing columns are logged through
                                    // InsertErrorLogInformationIntoTable, while lookup failures go
                                    // through ErrorLog.
                                    Common.InsertErrorLogInformationIntoTable("No " + colList[i] + " column exist in " + TableName, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                                }

                            }
                            catch (Exception ex)
                            {
                                Common.ErrorLog("CheckColumnExists: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                            }
                        }
                    }
                }
                else
                {
                    // Example: a string ending in "\Data\tires.db;UID=x" gives tires.db for the
                    // message.
                    string dbnamepath = ConnectionString.Split('\\').LastOrDefault();
                    Common.InsertErrorLogInformationIntoTable("CheckColumnExists:  No " + TableName + " table exists in " + dbnamepath.Split(';').FirstOrDefault(), AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                }

                con.Close();
                return finalQueryString;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
