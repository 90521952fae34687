/*
 * Tests query preparation for a shop database. For EasyRO it resolves an ODBC data access object
 * and a processor, fills a SQLite file through the SQLite3 ODBC driver, and checks two things: the
 * processor trims the select list to the columns the table really has, and the rows come back in
 * chunks. A second test calls StandardShopProcessor directly, without a connection.
 */
using System.IO;
using ELVIREN.MeldaZa.Application;
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;
using ELVIREN.MeldaZa.Infrastructure.Shared;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ELVIREN.MeldaZa.Infrastructure.Tests
{
    public class ShopDataAccessTests
    {
        /// <summary>
        /// EasyRO is read over ODBC: here the unixODBC SQLite3 driver on a file made for the test.
        /// </summary>
        [Fact]
        public void Processor_builds_its_query_from_the_columns_the_shop_database_has()
        {
            var services = new ServiceCollection();
            services.AddApplicationServices();
            services.AddInfrastructureSharedServices();
            using var sp = services.BuildServiceProvider();
            using var scope = sp.CreateScope();

            var dataAccess = scope.ServiceProvider.GetRequiredService<IShopDbResolver>().Resolve("EasyRO");
            var processor = scope.ServiceProvider.GetRequiredService<IShopProcessorResolver>().Resolve("EasyRO");
            Assert.Equal(DatabaseType.ODBC, dataAccess.DatabaseType);

            var file = Path.Combine(Path.GetTempPath(), "shop-odbc-test.db");
            // Deleting first gives every run an empty database, so CREATE TABLE never meets a
            // table left by an earlier run.
            File.Delete(file);
            var cs = $"Driver=SQLite3;Database={file}";
            dataAccess.ExecuteNonQuery("CREATE TABLE ro (rono TEXT, total TEXT)", cs);
            dataAccess.ExecuteNonQuery("INSERT INTO ro VALUES ('1', '10'), ('2', '20'), ('3', '30')", cs);

            // Trace: brackets are stripped from [rono], and "missing" is dropped because ro has no
            // such column. @BigID becomes the given id as a quoted literal with its apostrophe
            // doubled: 'A''1' AS BigID.
            var query = processor.PrepareSelectQuery("ro", "SELECT [rono], total, missing, @BigID FROM ro", cs, "A'1", dataAccess);
            Assert.Equal("SELECT rono, total, 'A''1' AS BigID FROM ro", query);

            var chunks = new System.Collections.Generic.List<System.Data.DataTable>(dataAccess.ReadInChunks(query, cs, 2));
            // Three rows read with a chunk size of 2 come back as two tables, holding 2 and 1
            // rows.
            Assert.Equal(new[] { 2, 1 }, chunks.ConvertAll(c => c.Rows.Count).ToArray());
            Assert.Equal("A'1", chunks[1].Rows[0]["BigID"]);
            Assert.False(dataAccess.TestConnection("Driver=NoSuchDriver", out var error));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void Processor_keeps_a_column_whose_name_starts_with_from()
        {
            var processor = new ELVIREN.MeldaZa.Application.ShopManagement.Shops.StandardShopProcessor();
            Assert.Equal("SELECT rono, fromdate, total, 'A1' AS BigID FROM ro",
                processor.PrepareSelectQuery("ro", "SELECT [rono], [fromdate], total, @BigID FROM ro", null, "A1", null));
        }
    }
}
