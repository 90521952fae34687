/*
 * Reads from and writes to a Firebird database through FbConnection. GetTracsConnection builds a
 * connection string from application settings and test-opens it. Callers pass that string to
 * GetTracsData, which builds a SELECT over the requested columns plus a BIGID account column; to
 * ExecuteTracsQuery, for a ready-made query; or to InsertAppointmentDataInTracs, for a non-query
 * statement. Each method opens and disposes its own connection per call, and each loop ends on its
 * first pass.
 */
using System;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.Configuration;
using ELVIREN.MeldaZa.Utils;

namespace AlriVan.App_Code
{
    class Tracs
    {
        /// <summary>
        /// Builds the Firebird connection string from the settings and test-opens it.
        /// </summary>
        public static string GetTracsConnection()
        {
            // Test the Connection
            string connString;
            // The file-open error is rethrown like any other, as the other shop data sources do:
            // Firebird gives it for a missing file or a wrong path too, which no retry mends. The
            // loop ends on its first pass, and the caller's next run tries again.
            while (true)
            {
                // The TracsConnection app setting is a template. |FOLDERPATH| is filled with the
                // file path, and SYSDBA and masterkey are swapped for the configured user and
                // password.
                connString = ConfigurationManager.AppSettings["TracsConnection"].ToString();
                string filePath = string.Empty;
                if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePath))
                {
                    if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePathDBName))
                    {
                        // When a separate database file name is set, the template's fixed
                        // \tracs.fdb suffix is dropped and the path becomes
                        // FilePath\FilePathDBName; for example, C:\Shop and data.fdb give
                        // C:\Shop\data.fdb.
                        connString = connString.Replace("\\tracs.fdb", string.Empty);
                        filePath = AlriVanSettings.Instance.FilePath.Trim() + "\\" + AlriVanSettings.Instance.FilePathDBName.Trim();
                    }
                    else
                    {
                        filePath = AlriVanSettings.Instance.FilePath.Trim();
                    }
                    // Credentials are swapped only when both the user name and the password are
                    // set; otherwise the template's own pair stays.
                    if (!string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FilePassword) && !string.IsNullOrWhiteSpace(AlriVanSettings.Instance.FileUserName))
                    {
                        connString = connString.Replace("SYSDBA", AlriVanSettings.Instance.FileUserName);
                        connString = connString.Replace("masterkey", AlriVanSettings.Instance.FilePassword);
                    }

                    connString = connString.Replace("|FOLDERPATH|", filePath);
                }
                else
                {
                    // Without a file path, the stored source connection string is used whole, with
                    // no substitutions.
                    connString = AlriVanSettings.Instance.SourceConnectionString;
                }
                FbConnection Conn = new FbConnection(connString);
                try
                {
                    // The open is only a test: the string is returned, not the connection.
                    Conn.Open();
                    Conn.Close();
                    break;

                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Error while trying to open file"))
                    {
                        throw;
                    }

                    else
                    {
                        // Both branches rethrow the same exception. throw keeps its original stack
                        // trace, while throw ex restarts the trace here.
                        throw ex;
                    }
                }
                finally
                {
                    if (Conn != null)
                    {
                        Conn.Close();
                        Conn.Dispose();
                    }
                }
            }

            return connString;
        }

        public static DataTable GetTracsData(string SelectQuery, string ConnectionString, string TableName)
        {
            // Firebird does not take square brackets around names, so they are stripped. The list
            // is then passed to Common.CheckTracsColumnsExists, and its return value replaces the
            // list.
            SelectQuery = SelectQuery.Replace("[", "").Replace("]", "").Trim();
            SelectQuery = Common.CheckTracsColumnsExists(TableName, SelectQuery, ConnectionString);
            SelectQuery = "SELECT " + SelectQuery + " ,@BIGID FROM " + TableName + "";
            // The account ID goes in as a string literal with single quotes doubled, so ab'c
            // becomes 'ab''c' AS BIGID, a constant column on every row.
            SelectQuery = SelectQuery.Replace("@BIGID", "'" + AlriVanSettings.Instance.AccountID.Trim().Replace("'", "''") + "'" + " AS BIGID ");
            DataTable dt;
            // A fresh table is made in the loop; it ends on its first pass, as in GetTracsConnection.
            while (true)
            {
                dt = new DataTable();
                FbConnection conn = new FbConnection(ConnectionString);
                try
                {
                    conn.Open();
                    FbCommand fb = new FbCommand(SelectQuery, conn);
                    FbDataAdapter da = new FbDataAdapter(fb);
                    da.Fill(dt);
                    conn.Close();
                    break;

                }
                catch (Exception ex)
                {
                    // The file-open error is rethrown too, as in GetTracsConnection.
                    if (ex.Message.Contains("Error while trying to open file"))
                    {
                        throw;
                    }

                    else
                    {
                        throw ex;
                    }


                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }



            return dt;
        }

        public static DataTable ExecuteTracsQuery(string SelectQuery, string ConnectionString)
        {
            DataTable dt;
            while (true)
            {
                // Brackets are removed from the whole statement, including any inside string
                // literals; otherwise the query runs as given.
                SelectQuery = SelectQuery.Replace("[", "").Replace("]", "").Trim();
                dt = new DataTable();
                FbConnection conn = new FbConnection(ConnectionString);
                try
                {
                    conn.Open();
                    FbCommand fb = new FbCommand(SelectQuery, conn);
                    FbDataAdapter da = new FbDataAdapter(fb);
                    da.Fill(dt);
                    conn.Close();
                    break;

                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("Error while trying to open file"))
                    {
                        throw;
                    }
                    throw ex;
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs one non-query statement; the file-open error is thrown, as in GetTracsConnection,
        /// and other errors are logged and end the loop, not thrown.
        /// </summary>
        public static void InsertAppointmentDataInTracs(string Query, string ConnectionString)
        {
            while (true)
            {

                FbConnection con = new FbConnection();
                try
                {
                    con = new FbConnection(ConnectionString);
                    con.Open();
                    // Query runs exactly as passed, as plain text with no parameters, so quoting
                    // any values is up to the caller.
                    var cmd = new FbCommand(Query, con) as System.Data.Common.DbCommand;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                    con.Close();
                    break;
                }

                catch (Exception ex)
                {
                    if (ex.Message.Contains("Error while trying to open file"))
                    {
                        throw;
                    }
                    else
                    {
                        Common.ErrorLog("InsertAppointmentDataInTracs : " + ex.ToString(), AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                        // After logging, the method returns normally, so the caller cannot tell a
                        // failed statement from a successful one.
                        break;
                    }
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                        con.Dispose();
                    }
                }
            }
        }



    }
}
