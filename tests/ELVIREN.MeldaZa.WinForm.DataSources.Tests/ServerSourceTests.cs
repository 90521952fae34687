/*
 * Tests that ShopData.GetRecords reads the same two-row CUSTOMER table from a MariaDB server, a
 * Firebird server and an ODBC SQLite source, and that a Firebird file that cannot be opened
 * surfaces as an exception. Each test asks the shared ReplacementServer fixture to Prepare a shop
 * system, seeds the database directly through that database's own client library, and writes the
 * connection details into the AlriVanSettings singleton. It then reads through ShopData and checks
 * the rows with DataSourceTests.AssertCustomers. Because all tests share that singleton, each one
 * sets the settings fields its own source reads before calling GetRecords.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using AlriVan.App_Code;
using ELVIREN.MeldaZa.Core;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.DataSources.Tests
{
    /// <summary>
    /// The shop systems kept in a database server that runs here (.ci/run installs and starts
    /// MariaDB, Firebird and unixODBC with its SQLite driver), read through ShopData.
    /// </summary>
    [Collection("server")]
    public class ServerSourceTests
    {
        private const string Customers = "SELECT [CUSTNO],[NAME],@BigID FROM CUSTOMER";
        /// <summary>
        /// NOTES is created and filled but never named in Customers, so the table holds a column
        /// that the query leaves out.
        /// </summary>
        private const string Create = "CREATE TABLE CUSTOMER (CUSTNO VARCHAR(10), NAME VARCHAR(40), NOTES VARCHAR(40))";
        /// <summary>
        /// Two rows, C1 and C2, seed every database in this class; AssertCustomers checks the
        /// result against them.
        /// </summary>
        private static readonly string[] Inserts = { "INSERT INTO CUSTOMER VALUES ('C1', 'Ann Lee', 'x')", "INSERT INTO CUSTOMER VALUES ('C2', 'Bob Stone', 'y')" };
        private readonly ReplacementServer _server;

        public ServerSourceTests(ReplacementServer server)
        {
            _server = server;
        }

        [Fact]
        public void MariaDB_database_is_read()
        {
            // The folder Prepare returns is ignored here, because the MariaDB data lives on the
            // server rather than in a file.
            _server.Prepare("TransamDemo");
            using (var connection = new MySqlConnection("Server=127.0.0.1;Uid=meldaza;Pwd=meldaza"))
            {
                connection.Open();
                // The database is dropped and recreated in one multi-statement command, so a rerun
                // starts again from exactly the two seeded rows.
                new MySqlCommand("DROP DATABASE IF EXISTS transam; CREATE DATABASE transam; USE transam; " + Create + "; " + string.Join("; ", Inserts), connection).ExecuteNonQuery();
            }
            // As the settings screen saves the separate MySQL fields: the server box alone, and the
            // string its connection test built from the fields and opened.
            AlriVanSettings.Instance.SourceConnectionString = "127.0.0.1";
            // This is the full string the reader opens; it names the transam database that was
            // just created, on port 3306.
            AlriVanSettings.Instance.ConnectionString = "Server=127.0.0.1;Database=transam;User ID=meldaza;Password=meldaza;port=3306;SslMode=none";

            DataSourceTests.AssertCustomers(ShopData.GetRecords(AlriVanSettings.Instance, Customers, "CUSTOMER", "Customers"), "CUSTNO", "NAME");
        }

        [Fact]
        public void Firebird_database_is_read()
        {
            var folder = _server.Prepare("Tracs");
            // The Firebird server process creates the .fdb file itself, so it needs write access
            // to the prepared folder.
            Process.Start("chmod", "777 \"" + folder + "\"").WaitForExit();
            var connectionString = "User=SYSDBA;Password=masterkey;Database=" + Path.Combine(folder, "tracs.fdb") + ";DataSource=127.0.0.1;Port=3050;Dialect=3;Charset=NONE;";
            // CreateDatabase makes the file before the connection below can open it and create the
            // table.
            FbConnection.CreateDatabase(connectionString);
            using (var connection = new FbConnection(connectionString))
            {
                connection.Open();
                new FbCommand(Create, connection).ExecuteNonQuery();
                foreach (var insert in Inserts) new FbCommand(insert, connection).ExecuteNonQuery();
            }
            // This releases the pooled connections left over from seeding, so no open attachment
            // is still held when ShopData opens the file.
            FbConnection.ClearAllPools();
            // For Firebird, only SourceConnectionString is set; the full connection string,
            // including the file path, goes into it.
            AlriVanSettings.Instance.SourceConnectionString = connectionString;

            DataSourceTests.AssertCustomers(ShopData.GetRecords(AlriVanSettings.Instance, Customers, "CUSTOMER", "Customers"), "CUSTNO", "NAME");
        }

        [Fact]
        public void Firebird_database_file_that_cannot_be_opened_is_reported_to_the_caller()
        {
            var folder = _server.Prepare("Tracs");
            var connectionString = "User=SYSDBA;Password=masterkey;Database=" + Path.Combine(folder, "missing.fdb") + ";DataSource=127.0.0.1;Port=3050;Dialect=3;Charset=NONE;";
            AlriVanSettings.Instance.SourceConnectionString = connectionString;
            // Tracs is looked up by name on ShopData's assembly, and its methods are invoked by
            // reflection as static methods, with a null target.
            var tracs = typeof(ShopData).Assembly.GetType("AlriVan.App_Code.Tracs");

            // Each of the four entry points must fail on the missing file, not just the ShopData
            // path.
            foreach (var call in new Action[]
            {
                () => ShopData.GetRecords(AlriVanSettings.Instance, Customers, "CUSTOMER", "Customers"),
                () => tracs.GetMethod("GetTracsData").Invoke(null, new object[] { Customers, connectionString, "CUSTOMER" }),
                () => tracs.GetMethod("ExecuteTracsQuery").Invoke(null, new object[] { "SELECT * FROM CUSTOMER", connectionString }),
                () => tracs.GetMethod("InsertAppointmentDataInTracs").Invoke(null, new object[] { "DELETE FROM CUSTOMER", connectionString }),
            })
            {
                // Running the call on a task bounds it by the timeout. A faulted task makes Wait
                // throw an AggregateException, whereas a hang makes Wait return false after ten
                // seconds, so Assert.Throws fails instead of blocking the run.
                var run = Task.Run(call);
                Assert.Throws<AggregateException>(() => run.Wait(TimeSpan.FromSeconds(10)));
            }
        }

        [Fact]
        public void Odbc_data_source_is_read()
        {
            var folder = _server.Prepare("EasyRO");
            var file = Path.Combine(folder, "easyro.db");
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                new System.Data.SQLite.SQLiteCommand(Create + "; " + string.Join("; ", Inserts), connection).ExecuteNonQuery();
            }
            // SQLite3 is the driver name that unixODBC registers; the ODBC path reads
            // ConnectionString, not SourceConnectionString.
            AlriVanSettings.Instance.ConnectionString = "Driver=SQLite3;Database=" + file;

            DataSourceTests.AssertCustomers(ShopData.GetRecords(AlriVanSettings.Instance, Customers, "CUSTOMER", "Customers"), "CUSTNO", "NAME");
            // A column list with a space after each comma reads every column too.
            DataSourceTests.AssertCustomers(ShopData.GetRecords(AlriVanSettings.Instance, "SELECT [CUSTNO], [NAME],@BigID FROM CUSTOMER", "CUSTOMER", "Customers"), "CUSTNO", "NAME");
        }
    }
}
