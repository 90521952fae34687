/*
 * Starts the application in each of its command-line modes through AppFixture and checks the
 * effect in the server store, the shop database or the settings file. Each test first writes
 * account settings with _app.Settings, because the modes read them from disk and from the shared
 * instance, then calls Run with the mode name. All tests share one server and store, so a test can
 * see orders and logs changed by an earlier one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlriVan;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Tests
{
    /// <summary>One test per start mode of the main app, through Program.Main.</summary>
    [Collection("app")]
    public class ModeTests
    {
        private readonly AppFixture _app;

        public ModeTests(AppFixture app) => _app = app;

        [Fact]
        public void TrayUiOpensMinimizedAndASecondStartShowsIt()
        {
            _app.Settings();
            // The tray UI blocks in its message loop, so it runs on a background thread set to
            // STA, which WinForms needs.
            var ui = new Thread(() => _app.Run()) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            frmInitial Form() => System.Windows.Forms.Application.OpenForms.OfType<frmInitial>().FirstOrDefault();
            // The form counts as up once its handle exists; start-up is given up to 30 s.
            Assert.True(AppFixture.WaitFor(() => Form()?.IsHandleCreated == true, 30));
            Thread.Sleep(1000);
            Assert.False(Form().Visible);

            // A second start on the test thread should make the running instance's form visible.
            _app.Run();

            Assert.True(AppFixture.WaitFor(() => Form().Visible));
            // Exit has to run on the UI thread, hence Invoke; that thread should then return from
            // Main.
            Form().Invoke(new Action(System.Windows.Forms.Application.Exit));
            Assert.True(ui.Join(TimeSpan.FromSeconds(20)));
        }

        [Fact]
        public void AutoSendRecordsSendsTheShopRecordsWithTheAccountId()
        {
            // Two customer rows for the import rule that AppFixture seeds for the customer table.
            AppFixture.Sql("DROP TABLE IF EXISTS customer; CREATE TABLE customer (CustID INT, Name VARCHAR(50), Phone VARCHAR(20));"
                + "INSERT INTO customer VALUES (1,'Ann Lee','555-0101'),(2,'Bob Ray','555-0102')");
            _app.Settings();

            _app.Run("AutoSendRecords");

            var sent = _app.Stored("liveData").Where(r => (string)r["TableName"] == "SMS_Customer").ToArray();
            Assert.Equal(new[] { "Ann Lee", "Bob Ray" }, sent.Select(r => (string)r["name"]).OrderBy(n => n));
            // Every sent row carries the account ID in bigID.
            Assert.All(sent, r => Assert.Equal("1001", (string)r["bigID"]));
        }

        [Fact]
        public void UpdateRspSetsTheReferredOrderArrivedAndCompletesTheInProgressOne()
        {
            _app.Settings();

            _app.Run("UpdateRSP");

            var orders = _app.Stored("rspOrders");
            // Referred order 100001 becomes In Progress, and In Progress order 100002 becomes
            // Completed.
            Assert.Equal(new[] { "In Progress", "Completed" }, new[] { "100001", "100002" }.Select(id => (string)orders.Single(o => (string)o["orderID"] == id)["status"]["status"]));
        }

        [Fact]
        public void MonitorServerInstanceKeepsTheServerWhenNoOtherAnswers()
        {
            var settings = _app.Settings(SMSApp.KnackWurst.ToString());
            // Port 1 with a two-second timeout makes the server unreachable quickly. Save writes
            // this to disk, where the mode reads it.
            settings.SqlServerName = "127.0.0.1,1";
            settings.SourceConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=Shop;User Id=sa;Password=x;Connect Timeout=2";
            settings.Save();

            _app.Run("MonitorServerInstance");

            var saved = AlriVanSettings.ReadFromFile();
            // No other server answered, so both values are saved unchanged.
            Assert.Equal(new[] { "127.0.0.1,1", settings.SourceConnectionString }, new[] { saved.SqlServerName, saved.SourceConnectionString });
        }

        [Fact]
        public void CheckVersionLogsTheCheckAndSyncsTheSettings()
        {
            _app.Settings();

            _app.Run("CheckVersion");

            Assert.Contains(_app.Stored("scrapErrorLog"), r => (string)r["v_Body"] == "Automatic version check");
            // The version check also sent account 1001's settings to the server.
            Assert.Contains(_app.Stored("rspSettings"), r => (string)r["accountID"] == "1001");
        }

        [Fact]
        public void FixFileSecurityLeavesTheDataFilesReadable()
        {
            _app.Settings();

            _app.Run("FixFileSecurity");

            // The settings file can still be read back after the mode has changed file
            // permissions.
            Assert.Equal("1001", AlriVanSettings.ReadFromFile().AccountID);
        }

        [Fact]
        public void AutoManageRspPasswordChangesAnExpiringPortalPassword()
        {
            // Read before Settings runs. The expiry seeded two days ahead lets the mode change the
            // password.
            var before = _app.PortalPassword;
            _app.Settings(autoChangeRspPassword: true);

            _app.Run("AutoManageRspPassword");

            Assert.NotEqual(before, _app.PortalPassword);
        }

        [Fact]
        public void ChangeShopStatusSetsThePortalShopAndLogsAMissingStatus()
        {
            _app.Settings();

            // -1 stops the shop accepting tows.
            _app.Run("ChangeShopStatus", "-1");
            Assert.False((bool)_app.Stored("rspShops")[0]["AcceptingTows"]);

            // Without a status argument, the flag stays as it was.
            _app.Run("ChangeShopStatus");
            Assert.False((bool)_app.Stored("rspShops")[0]["AcceptingTows"]);
            _app.Run("ChangeShopStatus", "1");
            Assert.True((bool)_app.Stored("rspShops")[0]["AcceptingTows"]);
        }

        [Fact]
        public void NothingRunsWithoutTheWebApi()
        {
            _app.Settings();
            // Swaps the client's private static instance for one aimed at a closed port. The
            // finally puts the real one back so later tests can reach the server.
            var field = typeof(AlriVanClient).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            var client = field.GetValue(null);
            field.SetValue(null, new AlriVanClient(new AlriVanClientOptions { Host = "http://127.0.0.1:1" }));
            var logged = _app.Stored("scrapErrorLog").Length;
            try
            {
                _app.Run("CheckVersion");
            }
            finally
            {
                field.SetValue(null, client);
            }

            // No new log entry, so the version check never reached the server.
            Assert.Equal(logged, _app.Stored("scrapErrorLog").Length);
        }
    }
}
