/*
 * Runs the Kukui and Carfax exporters for seeded accounts and reads back what the replacement
 * server stored under kukui. This lets the test check that a second export adds nothing and that
 * an account with an empty page sends nothing.
 */
using System.Linq;
using ELVIREN.MeldaZa.Data.Exporters;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    [Collection("server")]
    public class ReviewExporterTests
    {
        private readonly ReplacementServer _server;

        public ReviewExporterTests(ReplacementServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Joins each record's Author, Date, Rating and Comments with a bar and sorts the results,
        /// so the checks ignore send order.
        /// </summary>
        private string[] Sent(int accountId) =>
            _server.Stored("kukui").Where(x => ReplacementServer.Field(x, "AccountID") == accountId.ToString())
                .Select(x => string.Join("|", new[] { "Author", "Date", "Rating", "Comments" }.Select(f => ReplacementServer.Field(x, f)))).OrderBy(x => x).ToArray();

        [Fact]
        public void KukuiExporter_SendsEachReviewOfAllPagesOnceAndNothingForAnEmptyPage()
        {
            var exporter = new KukuiExporter(null);
            exporter.Export(2001);
            var expected = new[] { "Ann Lee|2024-05-03|5|Fast brakes.", "Bo Kim|2024-05-02|4|Fair price.", "Cy Fox|2024-05-01|3.5|A bit slow." };
            Assert.Equal(expected, Sent(2001));

            // A repeat export must add no copies.
            exporter.Export(2001);
            Assert.Equal(expected, Sent(2001));

            exporter.Export(2002);
            Assert.Empty(Sent(2002));
        }

        [Fact]
        public void CarfaxExporter_SendsTheReviews()
        {
            new CarfaxExporter(null).Export(2003);
            Assert.Equal(new[] { "Di Roe|2024-04-01|5|Great.", "Ed Poe|2024-04-02|2|Late." }, Sent(2003));
        }
    }
}
