using ELVIREN.ReviewsSync.WindowsService.CronJobs;
using ELVIREN.ReviewsSync.WindowsService.DatabaseAccess;
using ELVIREN.ReviewsSync.WindowsService.Models;
using ELVIREN.ReviewsSync.WindowsService.Models.Requests;
using ELVIREN.ReviewsSync.WindowsService.Models.Responses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace ReviewsSync.Tests
{
    /// <summary>Serves the review summary and details on API:Host of the test config.</summary>
    public sealed class ReviewApi : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public List<GetSummaryDetailResponseModel> Rows { get; } = new List<GetSummaryDetailResponseModel>();

        public ReviewApi()
        {
            _listener.Prefixes.Add("http://127.0.0.1:5081/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch { return; }
                var request = JsonConvert.DeserializeObject<GetSummaryRequestModel>(new StreamReader(context.Request.InputStream).ReadToEnd());
                object body = context.Request.Url.AbsolutePath.EndsWith("summary")
                    ? (object)new[] { new GetSummaryResponseModel { ReviewedBy = "Google", Acnm = "Shop" } }
                    : Rows.Skip((request.PageNumber - 1) * request.PageSize).Take(request.PageSize).ToList();
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    public class ReviewSyncTests : IDisposable
    {
        private readonly ReviewApi _api = new ReviewApi();
        private readonly string _db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");

        public ReviewSyncTests()
        {
            Settings.Instance = new Settings { AccountID = "7", PageSize = "2", DatabasePath = _db };
            _api.Rows.AddRange(new[] { 1, 2, 3 }.Select(x => new GetSummaryDetailResponseModel { Row = x, FirstName = "Server" + x, Date = DateTime.Today }));
        }

        public void Dispose()
        {
            _api.Dispose();
            File.Delete(_db);
        }

        private static List<LocalReviewModel> Stored() => new SQLiteDatabaseAccess().GetReviews().OrderBy(x => x.ID).ToList();

        [Fact]
        public void Sync_InsertsNew_KeepsSeen_RemovesGone()
        {
            var local = new SQLiteDatabaseAccess();
            local.EnsureTablesCreated();
            local.InsertReviews(new[] { new LocalReviewModel { ID = 1, FirstName = "Seen" }, new LocalReviewModel { ID = 99 } });

            var job = new CronJobReviewSync("0 0 1 1 *");
            job.BeforeWork();
            job.DoWork();
            job.Dispose();

            var stored = Stored();
            Assert.Equal(new[] { 1, 2, 3 }, stored.Select(x => x.ID));
            Assert.Equal("Seen", stored[0].FirstName);
            Assert.Equal("Server3", stored[2].FirstName);
            Assert.Equal("Google", stored[2].ReviewedBy);
            Assert.Equal(DateTime.Today, stored[2].Date);
        }

        [Fact]
        public void Command129_SyncsAtOnce()
        {
            var service = new CronJobWindowsService();
            Assert.True(service.Start(null));
            service.CustomCommand(null, 129);
            service.Stop(null);

            Assert.Equal(3, Stored().Count);
        }

        [Fact]
        public void Command130_ReloadsSettingsAndReschedules()
        {
            Directory.CreateDirectory(Settings.ReviewsDataPath);
            var saved = File.Exists(Settings.SettingsPath) ? File.ReadAllText(Settings.SettingsPath) : null;
            File.WriteAllText(Settings.SettingsPath, JsonConvert.SerializeObject(
                new Settings { AccountID = "7", PageSize = "2", DatabasePath = _db, Expression = "* * * * * *" }));
            var service = new CronJobWindowsService();
            try
            {
                Assert.True(service.Start(null));
                new SQLiteDatabaseAccess().EnsureTablesCreated();
                service.CustomCommand(null, 130);

                Assert.Equal("* * * * * *", Settings.Instance.Expression);
                for (var i = 0; i < 50 && Stored().Count < 3; i++) Thread.Sleep(100);
                Assert.Equal(3, Stored().Count);
            }
            finally
            {
                service.Stop(null);
                if (saved == null) File.Delete(Settings.SettingsPath); else File.WriteAllText(Settings.SettingsPath, saved);
            }
        }
    }
}
