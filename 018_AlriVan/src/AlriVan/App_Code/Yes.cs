/*
 * Reads shop data through OleDb. GetYesSoftwareConnection builds a connection string from settings
 * and test-opens it. GetYesSoftwareData takes a bracketed column list, narrows it through
 * Common.CheckColumnExists and adds a BigID account column. For the CarsDpcMS application, it also
 * wraps numeric and date columns in STR(). Rows are copied by hand from a data reader into a
 * DataTable typed from the reader's schema. A blank column list is logged and gives an empty
 * table.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Net.Http;
using RestSharp;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Configuration;
using Newtonsoft.Json.Linq;
using MongoDB.Driver;
using MongoDB.Bson;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Utils;

namespace AlriVan.App_Code
{
    class Yes
    {
        public static string GetYesSoftwareConnection()
        {
            string connString;
            // The YesSoftwareConnection app setting is a template whose |FOLDERPATH| marker is
            // replaced by the file path.
            connString = ConfigurationManager.AppSettings["YesSoftwareConnection"].ToString();
            string filePath = string.Empty;
            if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePath))
            {
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePathDBName))
                {
                    filePath = AlriVanSettings.Instance.FilePath.Trim() + "\\" + AlriVanSettings.Instance.FilePathDBName.Trim();
                }
                else
                {
                    filePath = AlriVanSettings.Instance.FilePath.Trim();
                }
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePassword) && !string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FileUserName))
                {
                    // Credentials are appended to the path text, so they land wherever
                    // |FOLDERPATH| sits in the template. They are added only when both the user
                    // name and the password are set.
                    filePath = filePath + ";User=" + AlriVanSettings.Instance.FileUserName + ";password=" + AlriVanSettings.Instance.FilePassword;
                }
                connString = connString.Replace("|FOLDERPATH|", filePath);
            }
            else
            {
                connString = AlriVanSettings.Instance.SourceConnectionString;
            }
            try
            {
                // The connection is opened only as a test; any failure is rethrown to the caller.
                OleDbConnection Conn = new OleDbConnection(connString);
                Conn.Open();
                Conn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return connString;
        }

        public static DataTable GetYesSoftwareData(string SelectQuery, string ConnectionString, string TableName)
        {
            // Brackets, line breaks and tabs are stripped, so the column check receives a single
            // line of bare names.
            SelectQuery = SelectQuery.Replace("[", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("]", "");
            DataTable dt = new DataTable();
            SelectQuery = Common.CheckColumnExists(TableName, SelectQuery, ConnectionString);
            if (!string.IsNullOrWhiteSpace(SelectQuery))
            {
                SelectQuery = "SELECT " + SelectQuery + " ,@BigID FROM " + TableName + "";
                // The account ID becomes a quoted literal with single quotes doubled, aliased
                // BigID, so every row carries it.
                SelectQuery = SelectQuery.Replace("@BigID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "'" + " AS BigID");
                if (AlriVanSettings.Instance.ApplicationName == SMSApp.CarsDpcMS.ToString())
                {
                    SelectQuery = SelectQuery.Replace("in_miles", "STR(in_miles) as in_miles");
                    // Trace for esttotal: the first Replace marks it as [esttotal], and the second
                    // turns that into STR(esttotal) as esttotal. The \btotal\b pattern below then
                    // leaves it alone, since there is no word boundary before total inside
                    // esttotal.
                    if (SelectQuery.Contains("esttotal"))
                    {
                        SelectQuery = SelectQuery.Replace("esttotal", "[esttotal]");
                        SelectQuery = SelectQuery.Replace("[esttotal]", "STR(esttotal) as esttotal");
                    }

                    if (SelectQuery.Contains("total"))
                    {
                        // Word boundaries keep this from matching names that merely contain total,
                        // unlike the plain Replace calls, which match any substring.
                        SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\btotal\b", "STR(total) as total");
                    }

                    SelectQuery = SelectQuery.Replace("tot_cost", "STR(tot_cost) as tot_cost");
                    SelectQuery = SelectQuery.Replace("tot_hours", "STR(tot_hours) as tot_hours");
                    SelectQuery = SelectQuery.Replace("bal_due", "STR(bal_due) as bal_due");
                    SelectQuery = SelectQuery.Replace("serv_id", "STR(serv_id) as serv_id");

                    SelectQuery = SelectQuery.Replace("totlabhr", "STR(totlabhr) as totlabhr");
                    // \bid\b skips serv_id and vehicle_id because the underscore is a word
                    // character. It also skips BigID because the match is case-sensitive.
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bid\b", "STR(id) as id");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bprom_date\b", "STR(prom_date) as prom_date");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bout_date\b", "STR(out_date) as out_date");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\borig_date\b", "STR(orig_date) as orig_date");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bsch_date\b", "STR(sch_date) as sch_date");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bvehicle_id\b", "STR(vehicle_id) as vehicle_id");
                    SelectQuery = System.Text.RegularExpressions.Regex.Replace(SelectQuery, @"\bin_date\b", "STR(in_date) as in_date");
                }
                OleDbConnection conn = new OleDbConnection(ConnectionString);
                try
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand(SelectQuery, conn);
                    OleDbDataReader rdr = cmd.ExecuteReader();

                    for (int i = 0; i < rdr.FieldCount; i++)
                    {
                        // Columns take the reader's names and field types, so a column wrapped in
                        // STR() arrives as text.
                        DataColumn dc = new DataColumn(rdr.GetName(i), rdr.GetFieldType(i));
                        dt.Columns.Add(dc);
                    }

                    while (rdr.Read())
                    {

                        DataRow row = dt.NewRow();
                        for (int i = 0; i < rdr.FieldCount; i++)
                        {
                            try
                            {
                                // A field the reader cannot return raises
                                // InvalidOperationException and is stored as DBNull instead of
                                // failing the row.
                                row[i] = rdr[i];
                            }
                            catch(InvalidOperationException IE)
                            {
                                row[i] = DBNull.Value;
                            }
                        }
                        dt.Rows.Add(row);
                    }
                    conn.Close();
                    // DataColumnCollection lookup falls back to a case-insensitive match, so bigid
                    // finds the account column and renames it BigID. The SqlServerDBLoader app,
                    // compared with spaces removed, is skipped.
                    if (AlriVanSettings.Instance.ApplicationName.Replace(" ", "") != SMSApp.SqlServerDBLoader.ToString() && dt.Rows.Count > 0)
                    {
                        dt.Columns["bigid"].ColumnName = "BigID";
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            else
            {
                Common.InsertErrorLogInformationIntoTable("GetYesSoftwareData : Select Query getting null for get data in " + AlriVanSettings.Instance.ApplicationName + "", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
            }
            return dt;
        }
    }


}
