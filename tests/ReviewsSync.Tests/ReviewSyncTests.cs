/*
 * Tests the review sync against a local web API server process seeded with reviews 1, 2 and 3 of
 * account 1001, giving each test instance its own SQLite file. ReviewApi is the class fixture
 * shared by all tests here: it rewrites the reviews list of the stubs seed file into a temp file,
 * starts the server on port 5092, and on dispose kills the process and deletes the file. Each test
 * points the static Settings.Instance at its own database. The tests reach the sync three ways: by
 * calling the cron job directly, through service command 129, and through a settings-updated
 * command that reloads settings from disk.
 */
using ELVIREN.ReviewsSync.WindowsService.CronJobs;
using ELVIREN.ReviewsSync.WindowsService.DatabaseAccess;
using ELVIREN.ReviewsSync.WindowsService.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using StandInSupport;

namespace ReviewsSync.Tests
{
    /// <summary>
    /// Starts the web API replacement (stubs/WebApiServer) on API:Host of the test config, with
    /// reviews 1, 2 and 3 of account 1001.
    /// </summary>
    public sealed class ReviewApi : IDisposable
    {
        private readonly Process _server;
        private readonly string _seed = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

        public ReviewApi()
        {
            // Walks four directories up from the test output directory to reach the folder that
            // holds stubs/WebApiServer.
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(root, "stubs/WebApiServer/seed.json")));
            // Review x is dated x days before today in sortable "s" form, so review 3 is three
            // days old, which the first test checks after the round trip.
            seed["reviews"] = new JArray(new[] { 1, 2, 3 }.Select(x => new JObject
            {
                ["Id"] = x, ["AccountId"] = 1001, ["Name"] = "Server " + x, ["Date"] = DateTime.Today.AddDays(-x).ToString("s"), ["RatingVal"] = "5"
            }));
            // The seed file must be fully written before the server process starts, since the
            // server is given this path.
            File.WriteAllText(_seed, seed.ToString());
            _server = WebApiStandIn.Start(5092, _seed);
        }

        public void Dispose()
        {
            _server.Kill();
            File.Delete(_seed);
        }
    }

    public class ReviewSyncTests : IClassFixture<ReviewApi>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new test class instance per test, so each test gets a fresh, uniquely
        /// named database file.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");

        public ReviewSyncTests(ReviewApi api)
        {
            // With PageSize 2, the three server reviews span two pages (2 and then 1), so the sync
            // must fetch more than one page.
            Settings.Instance = new Settings { AccountID = "1001", PageSize = "2", DatabasePath = _db };
        }

        public void Dispose()
        {
            File.Delete(_db);
        }

        private static List<LocalReviewModel> Stored() => new SQLiteDatabaseAccess().GetReviews().OrderBy(x => x.ID).ToList();

        [Fact]
        public void Sync_InsertsNew_KeepsSeen_RemovesGone()
        {
            var local = new SQLiteDatabaseAccess();
            local.EnsureTablesCreated();
            // ID 1 also exists on the server and ID 99 does not, so after the sync 1 must keep its
            // local FirstName, 99 must be removed and 2 and 3 must be added.
            local.InsertReviews(new[] { new LocalReviewModel { ID = 1, FirstName = "Seen" }, new LocalReviewModel { ID = 99 } });

            // This expression fires only at midnight on January 1, so the timer stays idle and the
            // test drives the job by calling BeforeWork and DoWork itself.
            var job = new CronJobReviewSync("0 0 1 1 *");
            job.BeforeWork();
            job.DoWork();
            job.Dispose();

            var stored = Stored();
            Assert.Equal(new[] { 1, 2, 3 }, stored.Select(x => x.ID));
            Assert.Equal("Seen", stored[0].FirstName);
            // The server Name "Server 3" ends up stored with LastName "3", while ReviewedBy comes
            // from the rest of the seed file rather than from the reviews set above.
            Assert.Equal("3", stored[2].LastName);
            Assert.Equal("Main Street Auto", stored[2].ReviewedBy);
            Assert.Equal(DateTime.Today.AddDays(-3), stored[2].Date);
        }

        [Fact]
        public void Command129_SyncsAtOnce()
        {
            var service = new CronJobWindowsService();
            Assert.True(service.Start(null));
            // The count is checked straight after Stop, so command 129 has to finish the sync
            // before it returns.
            service.CustomCommand(null, 129);
            service.Stop(null);

            Assert.Equal(3, Stored().Count);
        }

        [Theory]
        [InlineData(130)]
        [InlineData(ServiceCodes.SETTINGS_UPDATED)]
        public void SettingsUpdatedCommand_ReloadsSettingsAndReschedules(int code)
        {
            Directory.CreateDirectory(Settings.ReviewsDataPath);
            // The real settings file is overwritten here, so its earlier content is kept and put
            // back in the finally block.
            var saved = File.Exists(Settings.SettingsPath) ? File.ReadAllText(Settings.SettingsPath) : null;
            File.WriteAllText(Settings.SettingsPath, JsonConvert.SerializeObject(
                new Settings { AccountID = "1001", PageSize = "2", DatabasePath = _db, Expression = "* * * * * *" }));
            var service = new CronJobWindowsService();
            try
            {
                Assert.True(service.Start(null));
                // Creates the tables so that Stored can read them in the polling loop before the
                // first scheduled sync has run.
                new SQLiteDatabaseAccess().EnsureTablesCreated();
                service.CustomCommand(null, code);

                Assert.Equal("* * * * * *", Settings.Instance.Expression);
                // Polls up to 50 times at 100 ms, about 5 seconds, for the scheduled sync to store
                // all three reviews.
                for (var i = 0; i < 50 && Stored().Count < 3; i++) Thread.Sleep(100);
                Assert.Equal(3, Stored().Count);
            }
            finally
            {
                service.Stop(null);
                // Deletes the settings file if none existed before, otherwise writes the saved
                // content back.
                if (saved == null) File.Delete(Settings.SettingsPath); else File.WriteAllText(Settings.SettingsPath, saved);
            }
        }
    }
}
