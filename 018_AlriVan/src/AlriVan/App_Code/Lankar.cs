/*
 * Reads rows from a table in an Access-style file over OLE DB and keeps only the requested columns
 * that exist. GetLankarConnection fills the folder placeholder in the AlriVanWinWorkConnection
 * template without testing the result. GetLankerData calls CheckColumnExistsLankar, which calls
 * CheckTableExistsLankar to load the table into the shared dtLankar and then checks each requested
 * name against its columns. A missing table or missing columns are logged and yield a shorter or
 * empty column list. Only GetLankerData's own connection and query can throw to the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Linq;

namespace AlriVan.App_Code
{
    class Lankar
    { 
         /// <summary>
         /// Shared by every caller and replaced on each table check, so the column lookup in
         /// CheckColumnExistsLankar relies on the table check it just ran.
         /// </summary>
         private static DataTable dtLankar = new DataTable();
        public static string GetLankarConnection(string DbName)
        {
            // The template is used as configured, with no provider fallback; a missing key makes
            // the ToString call throw NullReferenceException.
            string ConnectionString = ConfigurationManager.AppSettings["AlriVanWinWorkConnection"].ToString();
            
            string DbString = string.Empty;
            // With a blank FilePath the placeholder is replaced by an empty string.
            if(!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePath))
            {
                DbString = AlriVanSettings.Instance.FilePath + "\\" + DbName.Trim();
            }
            ConnectionString = ConnectionString.Replace("|FOLDERPATH|", DbString);

            return ConnectionString;
        }

        public static bool CheckTableExistsLankar(string tableName, String ConnectionString)
        {
            try
            {
                dtLankar = new DataTable();
                using (OleDbConnection oConnection = new OleDbConnection(ConnectionString))
                {
                    oConnection.Open();
                    var sql = "SELECT * FROM " + tableName;
                    oConnection.CreateCommand();
                    OleDbCommand oCommand = new OleDbCommand(sql, oConnection);
                    // The whole table is read into dtLankar, though later code uses only its
                    // column set.
                    dtLankar.Load(oCommand.ExecuteReader());
                    oConnection.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.ErrorLog("CheckTableExistsLankar : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return false;
            }
        }

        public static DataTable GetLankerData(string SelectQuery, string ConnectionString, string TableName)
        {
            DataTable _dtResult = new DataTable();

            SelectQuery = CheckColumnExistsLankar(TableName, SelectQuery, ConnectionString);

            // A blank list returns an empty table without querying. That happens when the table is
            // missing, when no column matches, or when parsing fails.
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName;
                // Example: list Name,Phone, table T and AccountID A'1 give SELECT Name,Phone
                // ,'A''1' AS BigID FROM T.
                SelectQuery = SelectQuery.Replace("@BIGID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "' AS BigID");
                OleDbConnection dbCon = new OleDbConnection(ConnectionString);
                try
                {
                    dbCon.Open();
                    OleDbCommand cmd = new OleDbCommand(SelectQuery, dbCon);
                    OleDbDataAdapter dta = new OleDbDataAdapter(cmd);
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

        public static string CheckColumnExistsLankar(string tableName, string query, string ConnectionString)
        {
            string validquery = string.Empty;
            try
            {
               
                if (CheckTableExistsLankar(tableName, ConnectionString))
                {

                    query = query.Trim();
                    // The query must contain ",@BigID" after SELECT, both case-sensitive;
                    // otherwise this Substring throws and the outer catch returns an empty list.
                    var tempstr = query.Substring(query.IndexOf("SELECT") + 6, query.IndexOf(",@BigID") - (query.IndexOf("SELECT") + 6));

                    query = query.Replace("[", "").Replace("]", "").Trim();
                    // Removing SELECT leaves a plain comma list; its last piece, taken to be
                    // @BigID, is removed below.
                    query = query.Replace("SELECT", "").Trim();
                    string[] columns = query.Split(',').ToList().ToArray();


                    System.Collections.Generic.List<string> listStr = columns.ToList();
                    if (listStr.Count > 0)
                    {
                        listStr.RemoveAt(listStr.Count - 1);

                        for (int i = 0; i < listStr.Count; i++)
                        {
                            try
                            {
                                OleDbConnection dbCon = new OleDbConnection(ConnectionString);

                                dbCon.Open();
                                // IndexOf on the column collection matches names regardless of
                                // case; the trimmed requested name is what goes into the result.
                                int colno = dtLankar.Columns.IndexOf(listStr[i].Trim());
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
                                    // Each missing column is logged on its own and the rest of the
                                    // list is still checked.
                                    Common.InsertErrorLogInformationIntoTable(listStr[i] + " column does not exist in " + tableName + " table", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.ErrorLog("CheckColumnExistsLankar: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                            }
                        }

                    }

                }
                else
                {
                    // Only the text after the last backslash and before the next semicolon is
                    // logged.
                    var tempstr = ConnectionString.Split('\\').LastOrDefault();
                    Common.InsertErrorLogInformationIntoTable("CheckColumnExists:  No " + tableName + " table exists in " + tempstr.Split(';').FirstOrDefault(), AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                }
            }
            catch (Exception ex)
            {
                Common.ErrorLog("CheckColumnExistsLankar : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return validquery;
        }
        
    }
}
