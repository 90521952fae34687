/*
 * Checks SQL Server connection settings by opening a connection, lists a server's databases, and
 * runs ad hoc queries on SQL Server or MySQL. ValidateConnection builds a connection string either
 * from a full string or from server, database and credential parts. It publishes that string to
 * AlriVanSettings.Instance.SourceConnectionString when the open succeeds, and reports problems
 * through ErrorMsg. GetDatabaseList, ExecuteQuery and ExecuteMySQLQuery take a connection string
 * directly and log failures through Common.ErrorLog instead of throwing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using AlriVan.App_Code;
using ELVIREN.MeldaZa.Data;
using MySql.Data.MySqlClient;

namespace AlriVan.App_Code
{
    class SQL
    {
        public SQL()
        {

        }
        /// <summary>
        /// ConnectionString holds a full connection string when sIsConnection is true, and only the
        /// server name otherwise.
        /// </summary>
        public SQL(bool sIsConnection, string sConnectionString, bool sIsWindowAuth, string sUsername,
            string sPassword, string sDatabase)
        {
                IsConnection = sIsConnection;
                ConnectionString = sConnectionString;
                IsWindowAuth = sIsWindowAuth;
                Username = sUsername;
                Password = sPassword;
                Database = sDatabase;
                SourceConnectionString = "";

        }
        public bool IsConnection { get; }
        public string ConnectionString { get; }
        public bool IsWindowAuth { get; }
        public string Username { get; }
        public string Password { get; }
        /// <summary>
        /// This is settable because ValidateConnection fills it from a full string's Initial
        /// Catalog.
        /// </summary>
        public string Database { get; set; }
        public string ErrorMsg { get; private set; }
        /// <summary>
        /// It is set empty here and not changed by ValidateConnection, which writes to
        /// AlriVanSettings instead.
        /// </summary>
        public string SourceConnectionString { get; }

        /// <summary>
        /// Returns true only after a connection really opens. isGetDBList drops the database
        /// requirement so a server can be checked before a database is chosen, and with no Database
        /// no InitialCatalog is set. The required-field checks call Trim, so a null value there
        /// throws before the try instead of setting ErrorMsg; Database is trimmed only when
        /// isGetDBList is false.
        /// </summary>
        public bool ValidateConnection(string ApplicationName, string AccountId, bool isGetDBList = false)
        {
            bool bSuccess = false;
            SqlConnectionStringBuilder sqlString = new SqlConnectionStringBuilder();

            if (IsConnection)
            {
                if (ConnectionString.Trim().Length == 0)
                {
                    ErrorMsg = "Connection string is required.";
                    return false;
                }
                else
                {
                    // The builder parses the string on assignment, so a malformed one throws
                    // ArgumentException here, outside the try.
                    sqlString.ConnectionString = ConnectionString;
                }
            }
            else
            {
                if (IsWindowAuth)
                {
                    if (ConnectionString.Trim().Length == 0 || (!isGetDBList && Database.Trim().Length == 0))
                    {
                        ErrorMsg = "Server and database are required.";
                        return false;
                    }
                    else
                    {
                        // Integrated security signs in as the Windows identity of the running
                        // process, so no user or password is set.
                        sqlString.IntegratedSecurity = true;
                        sqlString.DataSource = ConnectionString;
                        if (!String.IsNullOrEmpty(Database))
                        {
                            sqlString.InitialCatalog = Database;
                        }
                    }
                }
                else
                {
                    if (ConnectionString.Trim().Length == 0 || (!isGetDBList && Database.Trim().Length == 0) || Username.Trim().Length == 0 ||
                        Password.Trim().Length == 0)
                    {
                        ErrorMsg = "Server, username , password and database are required.";
                        return false;
                    }
                    else
                    {
                        sqlString.DataSource = ConnectionString;
                        sqlString.UserID = Username;
                        sqlString.Password = Password;
                        if (!String.IsNullOrEmpty(Database))
                        {
                            sqlString.InitialCatalog = Database;
                        }

                    }
                }
            }

            try
            {
                using (SqlConnection openCon = new SqlConnection(sqlString.ConnectionString))
                {
                    openCon.Open();
                    openCon.Close();

                    // The string is published to the shared settings only after Open succeeds, so
                    // a failed check leaves the earlier value in place.
                    AlriVanSettings.Instance.SourceConnectionString = sqlString.ConnectionString;

                }

                ErrorMsg = "";
                bSuccess = true;

                // A full string's catalog is copied back to Database, e.g. "Server=s;Initial
                // Catalog=Shop" sets Database to Shop.
                if (IsConnection && !String.IsNullOrEmpty(sqlString.InitialCatalog))
                {
                    Database = sqlString.InitialCatalog;
                }
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message.ToString();
                bSuccess = false;
                Common.ErrorLog("ValidateConnection: " + ex.Message, ApplicationName, AccountId);
            }

            return bSuccess;
        }

        /// <summary>
        /// Ids run from 0 in read order and count only kept names. Besides the SQL filter, any name
        /// containing "master" is skipped, so "masterdata" is left out too. On error the message is
        /// logged and the rows read so far are returned.
        /// </summary>
        public DataTable GetDatabaseList(string conString, string ApplicationName, string AccountID)
        {
            int iItems = 0;
            DataTable dtDataBase = new DataTable();
            dtDataBase.Columns.Add("Id");
            dtDataBase.Columns.Add("Name");

            try
            {
                string master = "SELECT name from sys.databases  where name != 'master'";
                using (SqlConnection con = new SqlConnection(conString))
                {
                    con.Open();

                    using (SqlCommand cmd = new SqlCommand(master, con))
                    {
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                if (!dr[0].ToString().Contains("master"))
                                    dtDataBase.Rows.Add((iItems++), dr[0].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrWhiteSpace(ex.Message))
                {
                    Common.ErrorLog("Error in GetDatabaseList Method :" + ex.Message, ApplicationName, AccountID);
                }
            }

            return dtDataBase;
        }


        /// <summary>
        /// Fills a new table from the query and returns null, not an empty table, on any failure,
        /// so callers must check for null. The inner exception's message is logged in place of the
        /// outer one when present.
        /// </summary>
        public DataTable ExecuteQuery(string sqlQuery, string Connectionstr, string ApplicationName, string AccountId)
        {
            DataTable dt = new DataTable();
            SqlConnection con = new SqlConnection(Connectionstr);
            try
            {
                con.Open();
                SqlDataAdapter sda = new SqlDataAdapter(new SqlCommand(sqlQuery, con)); 
                sda.Fill(dt);
                con.Close();
            }
            catch (Exception ex)
            {
                Common.ErrorLog("ExecuteQuery: " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message), ApplicationName, AccountId);
                dt = null;
                return null;
            }
            return dt;
        }

        /// <summary>
        /// Works like ExecuteQuery but through the MySQL provider: null marks failure, and the log
        /// prefix reads ExecuteMyQuery.
        /// </summary>
        public DataTable ExecuteMySQLQuery(string sqlQuery, string Connectionstr, string ApplicationName, string AccountId)
        {
            DataTable dt = new DataTable();
            MySqlConnection con = new MySqlConnection(Connectionstr);
            try
            {
                con.Open();
                MySqlDataAdapter sda = new MySqlDataAdapter(new MySqlCommand(sqlQuery, con));
                sda.Fill(dt);
                con.Close();
            }
            catch (Exception ex)
            {
                Common.ErrorLog("ExecuteMyQuery: " + (ex.InnerException == null?ex.Message:ex.InnerException.Message), ApplicationName, AccountId);
                dt = null;
                return null;
            }
            return dt;
        }

    }
}
