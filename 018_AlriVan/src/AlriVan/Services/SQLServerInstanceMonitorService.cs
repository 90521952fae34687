using Serilog;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace AlriVan.Services
{
    public class SQLServerInstanceMonitorService
    {
        protected readonly AlriVanSettings _settings;

        public SQLServerInstanceMonitorService(AlriVanSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Check if the knackwurst application is used
        /// </summary>
        public bool IsAppSupported()
        {
            // This is an exact, case-sensitive match against the enum name.
            if (ELVIREN.MeldaZa.Core.SMSApp.KnackWurst.ToString() == _settings.ApplicationName)
                return true;
            return false;
        }

        /// <summary>
        /// Check the connection and if it does not work, connect to another one and update it in config setting if possible
        /// </summary>
        /// <returns>If true is returned connection is updated</returns>
        public bool UpdateConnection()
        {
            // SQLConnection doesn't allow connecting without database. So use SqlConnectionStringBuilder to build the connection-string.
            var csBuilder = new SqlConnectionStringBuilder(_settings.GetSqlConnectionString());

            // Check if the current setting works fine
            if (CheckConnection(csBuilder))
                return false; // Nothing to do if it's working

            // Counts the servers tried, for the log line when none of them connect.
            var tested = 0;
            foreach (string server in GetAvailableServerNames())
            {
                // Only DataSource changes. The database, credentials and other options from the
                // stored string are reused for every candidate.
                csBuilder.DataSource = server;
                tested++;
                // The first server that opens wins, so the order of enumeration decides the
                // choice.
                if (CheckConnection(csBuilder))
                {
                    Log.Information("SQL server name changed from {Old} to {New}", _settings.SqlServerName, server);
                    // The server name and the full connection string are updated together and
                    // saved only after a successful open, so a failed search leaves the stored
                    // settings as they were.
                    _settings.SqlServerName = server;
                    _settings.SourceConnectionString = csBuilder.ConnectionString;
                    _settings.Save();
                    return true;
                }
            }
            Log.Debug("No servers available with successful connection. Tested for {tested}", tested);
            return false;
        }

        /// <summary>
        /// Check if the SQL connection is working fine
        /// </summary>
        /// <param name="csBuilder"></param>
        /// <returns></returns>
        private bool CheckConnection(SqlConnectionStringBuilder csBuilder)
        {
            try
            {
                // Any exception counts as a failed check, including bad credentials or a missing
                // database. Each failed candidate also waits out its connect timeout.
                using (var conn = new SqlConnection(csBuilder.ConnectionString))
                {
                    conn.Open();
                    return true;
                }
            } catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get SQL Server instance names
        /// </summary>
        /// <returns>SQLServer names</returns>
        private IEnumerable<string> GetAvailableServerNames()
        {
            // Retrieve the enumerator instance and then the data.
            DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
            // This is an iterator, so the network enumeration runs only when UpdateConnection
            // reaches the loop, i.e. after the current setting has failed.
            foreach (DataRow row in table.Rows)
            {
                string instanceName = row.Field<string>("InstanceName");      // might be null
                string serverName = row.Field<string>("ServerName");
                // A default instance has no instance name and yields just the server. A named one
                // yields e.g. HOST\SQLEXPRESS.
                if (string.IsNullOrEmpty(instanceName))
                    yield return serverName;
                else
                    yield return serverName + @"\" + instanceName;
            }
        }
    }
}
