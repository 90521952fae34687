/*
 * Reads rows from a table over ODBC and keeps only the requested columns the table actually has.
 * GetEasyROData asks CheckColumnExistsEasyRO for the surviving column list. That method first
 * calls CheckTableExistsEasyRO, which loads the whole table into the shared static dtEasyRO, and
 * then looks up each requested name among its columns. Missing tables and columns are logged, not
 * thrown. Only failures in GetEasyROData's own connection and query reach the caller.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;

namespace AlriVan.App_Code
{
    class EasyRO
    {
        /// <summary>
        /// Holds the last table loaded by CheckTableExistsEasyRO. CheckColumnExistsEasyRO reads its
        /// columns, so the table check must run first within the same call, and all callers share
        /// this one field.
        /// </summary>
        private static DataTable dtEasyRO = new DataTable();

        public static bool CheckTableExistsEasyRO(string tableName, String ConnectionString)
        {
            try
            {
                // Reset before loading, so a connection that fails to open leaves no columns from
                // an earlier table.
                dtEasyRO = new DataTable();
                using (OdbcConnection oConnection = new OdbcConnection(ConnectionString))
                {
                    oConnection.Open();
                    // The check reads every row, not just the schema; a successful read is what
                    // counts as the table existing.
                    var sql = "SELECT * FROM " + tableName;
                    oConnection.CreateCommand();
                    OdbcCommand oCommand = new OdbcCommand(sql, oConnection);
                    dtEasyRO.Load(oCommand.ExecuteReader());
                    oConnection.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
               Common.ErrorLog("CheckTableExistsEasyRO : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
               return false;
            }
        }
        public static DataTable GetEasyROData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable _dtResult = new DataTable();

            SelectQuery = CheckColumnExistsEasyRO(TableName, SelectQuery, ConnectionString);

            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName;
                // Apostrophes in the account ID are doubled so it stays one SQL string literal,
                // and the placeholder becomes a constant BigID column.
                SelectQuery = SelectQuery.Replace("@BIGID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "' AS BigID");
                OdbcConnection dbCon = new OdbcConnection(ConnectionString);
                try
                {
                    dbCon.Open();
                    OdbcCommand cmd = new OdbcCommand(SelectQuery, dbCon);
                    OdbcDataAdapter dta = new OdbcDataAdapter(cmd);
                    dta.Fill(_dtResult);
                    dbCon.Close();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _dtResult;
        }


        public static string CheckColumnExistsEasyRO(string tableName, string query, string ConnectionString)
        {
            string validquery = string.Empty;
            try
            {
                if (CheckTableExistsEasyRO(tableName, ConnectionString))
                {

                    query = query.Trim();
                    // This Substring throws when ",@BigID" is missing after SELECT. Both are
                    // matched case-sensitively and with no space before the comma. The outer catch
                    // then returns an empty list.
                    var tempstr = query.Substring(query.IndexOf("SELECT") + 6, query.IndexOf(",@BigID") - (query.IndexOf("SELECT") + 6));

                    query = query.Replace("[", "").Replace("]", "").Trim();
                    query = query.Replace("SELECT", "").Trim();
                    string[] columns = query.Split(',').ToList().ToArray();

                    System.Collections.Generic.List<string> listStr = columns.ToList();
                    if (listStr.Count > 0)
                    {
                        // The last comma-separated piece is dropped as the @BigID entry. Example:
                        // "SELECT [Name],[Phone],@BigID" becomes Name, Phone and @BigID, and only
                        // Name and Phone are checked.
                        listStr.RemoveAt(listStr.Count - 1);

                        for (int i = 0; i < listStr.Count; i++)
                        {
                            try
                            {
                                // A connection that fails to open is logged by the inner catch and
                                // drops only this column.
                                OdbcConnection dbCon = new OdbcConnection(ConnectionString);

                                dbCon.Open();
                                // DataColumnCollection.IndexOf ignores case; the caller's trimmed
                                // spelling is what goes into the result.
                                int colno = dtEasyRO.Columns.IndexOf(listStr[i].Trim());
                                dbCon.Close();

                                if (colno != -1)
                                {
                                    if (validquery == "")
                                    {
                                        validquery = listStr[i].Trim();
                                    }
                                    else
                                    {
                                        validquery = validquery + ',' + listStr[i].Trim();
                                    }
                                }
                                else
                                {
                                    Common.InsertErrorLogInformationIntoTable(listStr[i] + " column does not exist in " + tableName + " table", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.ErrorLog("CheckColumnExistsEasyRO: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                            }
                        }

                    }

                }
                else
                {
                    // Example: a connection string ending in \shop.mdb;Uid=x logs shop.mdb as the
                    // place searched.
                    var tempstr = ConnectionString.Split('\\').LastOrDefault();
                    Common.InsertErrorLogInformationIntoTable("CheckColumnExists:  No " + tableName + " table exists in " + tempstr.Split(';').FirstOrDefault(), AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog("CheckColumnExistsEasyRO : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return validquery;
        }
    }
}
