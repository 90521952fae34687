using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using AlriVan;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Exporters;
using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Scrapers.Tests
{
    public class ScraperTests : IClassFixture<ReviewServer>
    {
        private readonly ReviewServer _server;

        public ScraperTests(ReviewServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Account 2001's pages hold three reviews (Yelp and SureCritic in pages of two); account
        /// 2002's pages hold none. Facebook keeps no local copy: a second run sends again and the
        /// web API holds the repeats.
        /// </summary>
        [Theory]
        [InlineData("Google", 0, "0 reviews scraped")]
        [InlineData("Yelp", 0, "Yelp scrap completed")]
        [InlineData("SureCritic", 0, "Failed to insert sure critic records")]
        [InlineData("Facebook", 3, "Facebook scrap started. 2002")]
        public void Export_SendsEachReviewOnce_AndNothingFromAPageWithoutReviews(string site, int resent, string emptyPageLog)
        {
            var exporter = Scraper(site);
            exporter.Export(2001);
            Assert.Equal(new[] { "Ann Lee", "Ben Cho", "Cy Diaz" }, _server.Names(site, 2001));

            var sent = _server.Posts(site);
            exporter.Export(2001);
            Assert.Equal(sent + resent, _server.Posts(site));
            Assert.Equal(3, _server.Names(site, 2001).Length);

            _server.Logs.Clear();
            exporter.Export(2002);
            Assert.Empty(_server.Names(site, 2002));
            Assert.Contains(_server.Logs, m => m.Contains(emptyPageLog));
        }

        /// <summary>
        /// A review that lacks a part gets it empty, not from the review before it. Facebook's
        /// rating rule here matches only a rating above 0, so the pager's unrated review has none.
        /// </summary>
        [Fact]
        public void A_review_without_a_part_does_not_take_it_from_the_review_before()
        {
            var google = new HtmlAgilityPack.HtmlDocument();
            google.LoadHtml("<div class=\"google-review\"><div class=\"jxjCjc\"><div><a href=\"/maps/contrib/u1?hl=en\">Ann Lee</a></div></div><span class=\"date\">2024-03-10</span>"
                + "<span class=\"stars\" aria-label=\"Rated 5 out of 5\"></span><span class=\"text\">Good.</span></div>"
                + "<div class=\"google-review\"><div class=\"jxjCjc\"><div><a href=\"/maps/contrib/u2?hl=en\">Ben Cho</a></div></div></div>");
            var parse = typeof(Common).Assembly.GetType("AlriVan.SocialMediaScrapers.GoogleScraper").GetMethod("ParseGoogleRecords");
            var second = ((IEnumerable<InsertGoogleRecordRequest>)parse.Invoke(null, new object[] { google, 0, "url", 2003, new Common().Get_ScrapeURLParameters("Google") })).Last();
            Assert.Equal(("Ben Cho", "", "", ""), (second.Name, second.Date, second.RatingVal, second.Comments));

            var facebook = Scraper("Facebook");
            facebook.GetType().GetField("_host", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(facebook, ReviewServer.Url);
            var rules = new Common().Get_ScrapeURLParameters("Facebook");
            rules.Select("ScrapeParam = 'Rating'")[0]["ScrapeValue"] = "//span[@class='rating'][. != '0']";
            var pageId = Regex.Match(new WebClient().DownloadString(ReviewServer.Url + "/facebook/two-reviews"), @"fb://page/(\d+)").Groups[1].Value;
            facebook.GetType().GetMethod("FetchFacbookBReview").Invoke(facebook, new object[] { null, 10, pageId, "url", 2003, rules });
            Assert.Equal(new[] { "5", "" }, _server.Reviews("Facebook", 2003).OrderBy(x => ReviewServer.Field(x, "Author")).Select(x => ReviewServer.Field(x, "StarRating")));
        }

        /// <summary>The scraper as the main app makes it, handed the app's export helper.</summary>
        private static IReviewsExporter Scraper(string site)
        {
            var type = typeof(Common).Assembly.GetType("AlriVan.SocialMediaScrapers." + site + "Scraper");
            Action<string, int> progress = (text, percent) => { };
            var args = site == "Facebook" ? new object[] { new Common(), progress, (Action<int>)(percent => { }) } : new object[] { new Common(), progress };
            return (IReviewsExporter)Activator.CreateInstance(type, args);
        }
    }

    /// <summary>
    /// Starts the web API and review-page replacement (stubs/WebApiServer) with seed.json, keeps
    /// its request lines, and gives the scrapers an empty local store and a log to read.
    /// </summary>
    public sealed class ReviewServer : IDisposable, ILogEventSink
    {
        public const string Url = "http://127.0.0.1:5197";
        private readonly Process _process;
        private readonly string _dataFile = Path.Combine(Path.GetTempPath(), "scrapers-tests-store.json");
        private readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();
        public List<string> Logs { get; } = new List<string>();

        public ReviewServer()
        {
            File.Delete(_dataFile);
            File.Delete(Path.Combine(Paths.BaseDataDirectory, "LocalRecords.db3"));
            LocalRecords.Instance.TestConnection();
            Log.Logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.Sink(this).CreateLogger();

            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var exe = Path.GetFullPath(Path.Combine(baseDir, "../../../../stubs/WebApiServer/bin/Debug/WebApiServer.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" 5197 \"{Path.Combine(baseDir, "seed.json")}\" --data \"{_dataFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) _lines.Enqueue(e.Data); };
            _process.BeginOutputReadLine();
            for (var i = 0; i < 100 && !_lines.Any(l => l.Contains("healthz")); i++)
            {
                try { new WebClient().DownloadString(Url + "/healthz"); } catch (WebException) { Thread.Sleep(100); }
            }
        }

        public void Emit(LogEvent logEvent)
        {
            lock (Logs) Logs.Add(logEvent.RenderMessage());
        }

        /// <summary>Reviews of the site the web API holds for the account, by name.</summary>
        public string[] Names(string site, int accountId) =>
            Reviews(site, accountId).Select(x => Field(x, "Name") ?? Field(x, "Author")).OrderBy(n => n).ToArray();

        /// <summary>Reviews of the site the web API holds for the account.</summary>
        public IEnumerable<JObject> Reviews(string site, int accountId)
        {
            var store = File.Exists(_dataFile) ? JObject.Parse(File.ReadAllText(_dataFile)) : new JObject();
            return (store["reviews"] ?? new JArray()).Cast<JObject>()
                .Where(x => Field(x, "Source") == site && Field(x, "AccountId") == accountId.ToString());
        }

        public static string Field(JObject record, string name) => (string)record.GetValue(name, StringComparison.OrdinalIgnoreCase);

        /// <summary>Reviews of the site sent so far; a marker request makes sure every earlier line is read.</summary>
        public int Posts(string site)
        {
            var marker = "/healthz?mark=" + Guid.NewGuid();
            new WebClient().DownloadString(Url + marker);
            for (var i = 0; i < 100 && !_lines.Any(l => l.Contains(marker)); i++) Thread.Sleep(50);
            return _lines.Count(l => l.StartsWith("POST /api/AlriVanDataTransfer/Insert" + site + "Record"));
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }
}
