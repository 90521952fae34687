/*
 * Prepare must run before the settings are filled in, because it replaces AlriVanSettings.Instance
 * and would drop any value set earlier. The shop database is a SQLite file holding only a CUSTOMER
 * table. The run therefore sends those rows and logs an error for the missing VEHICLE table.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using AlriVan;
using ELVIREN.MeldaZa.Core;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.DataSources.Tests
{
    /// <summary>
    /// AutoSendRecords as the mode runs it: the tables the web API names for the shop system are
    /// read from the shop's database and sent in chunks, each row carrying the account's BigID.
    /// </summary>
    [Collection("server")]
    public class AutoSendTests
    {
        private readonly ReplacementServer _server;

        public AutoSendTests(ReplacementServer server)
        {
            _server = server;
        }

        [Fact]
        public void SendsTheShopRecordsInChunksAndReportsAMissingTable()
        {
            var folder = _server.Prepare("AllSystemsMax");
            var file = Path.Combine(folder, "shop.add");
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                // NOTES must not appear in the sent records.
                new SQLiteCommand("CREATE TABLE CUSTOMER (CUSTNO TEXT, NAME TEXT, PHONE TEXT, NOTES TEXT);"
                    + "INSERT INTO CUSTOMER VALUES ('C1', 'Ann Lee', '5551234567', 'x'), ('C2', 'Bob Stone', '5559876543', 'y'), ('C3', 'Cara May', '5550001111', 'z');", connection).ExecuteNonQuery();
            }
            AlriVanSettings.Instance.SourceConnectionString = "Data Source=" + file + ";ServerType=LOCAL;TableType=ADT";
            // With a chunk size of 2, the three customers go as one chunk of two and one of one.
            AlriVanSettings.Instance.InsertRecordChunkSize = 2;

            // PerformAutoSend returns the count of rows sent.
            var sent = new frmInitial().PerformAutoSend();

            Assert.Equal(3, sent);
            // The web API stores the rows under Customers, not under the source table name
            // CUSTOMER.
            var customers = _server.Stored("liveData").Where(r => ReplacementServer.Field(r, "TableName") == "Customers").ToArray();
            Assert.Equal(new[] { "C1", "C2", "C3" }, customers.Select(r => ReplacementServer.Field(r, "CUSTNO")).OrderBy(x => x));
            Assert.All(customers, r => Assert.Equal("1001", ReplacementServer.Field(r, "BigID")));
            Assert.All(customers, r => Assert.Null(r.Property("NOTES")));
            Assert.Contains(_server.Stored("errorLog"), r => ReplacementServer.Field(r, "V_Body").Contains("CheckTableExists") && ReplacementServer.Field(r, "V_Body").Contains("VEHICLE"));
        }
    }
}
