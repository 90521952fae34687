/*
 * Drives frmSettings the way a user would. The Screen helper sets named controls, calls private
 * handlers and members by reflection, and answers the message boxes they raise. Results are
 * checked in three places: the settings file read back from disk, the AlriVanSettings singleton,
 * and the records the ReplacementServer stored for the portal. All tests share that singleton and
 * the settings file, so two of them snapshot the fields they change and restore those fields in
 * finally blocks. The collection below keeps these tests from overlapping with tests in other
 * collections.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriVan;
using ELVIREN.MeldaZa.Core;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Screens.Tests
{
    /// <summary>
    /// DisableParallelization stops this collection from running alongside any other collection.
    /// ICollectionFixture makes xUnit create one ReplacementServer and share it with every class in
    /// "Screens".
    /// </summary>
    [CollectionDefinition("Screens", DisableParallelization = true)]
    public class ScreensCollection : ICollectionFixture<ReplacementServer> { }

    [Collection("Screens")]
    public class SettingsScreenTests
    {
        private readonly ReplacementServer _server;

        /// <summary>
        /// xUnit passes in the collection's single ReplacementServer, so every test here sees the
        /// records that earlier tests stored.
        /// </summary>
        public SettingsScreenTests(ReplacementServer server) => _server = server;

        [Fact]
        public void Save_tests_the_folder_source_and_writes_the_settings()
        {
            // No file yet, so the portal settings can name the shop system only from the form.
            File.Delete(AlriVanSettings.SettingsPath);
            // A folder holding a one-row CSV gives the CIECAS folder source a file that its
            // connection test can open.
            var folder = Path.Combine(Path.GetTempPath(), "screens-csv");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "customers.csv"), "id,name\n1,Ann\n");
            using (var form = new frmSettings())
            {
                form.Show();
                Screen.Get<TextBox>(form, "txtAccountId").Text = "1001";
                // The combo holds the enum names as strings, so the item is selected by its
                // ToString value.
                Screen.Get<ComboBox>(form, "cmbAppName").SelectedItem = SMSApp.CIECAS.ToString();
                Screen.Get<TextBox>(form, "txtFilePath").Text = folder;
                Screen.Get<TextBox>(form, "txtFilePathDBName").Text = "customers.csv";
                // This value is looked for later, as Sensitivity 7, in the stored
                // scrapeDetailSettings.
                Screen.Get<NumericUpDown>(form, "numericeComparisionSensitivity").Value = 7;
                try
                {
                    // Every dialog the save raises is answered with Yes. The catch below swallows
                    // only a TypeInitializationException wrapped by the reflective call; any other
                    // failure still fails the test.
                    Screen.AnsweringDialogs(form, DialogResult.Yes, () => Screen.Call(form, "btnSave_Click", form, EventArgs.Empty));
                }
                catch (System.Reflection.TargetInvocationException e) when (e.InnerException is TypeInitializationException)
                {
                    // ProductInfo.Version (the last step's log) needs an entry assembly, which a test runner lacks.
                }
            }

            // Reading the file rather than the singleton proves that the save reached disk.
            var saved = AlriVanSettings.ReadFromFile();
            Assert.Equal("1001", saved.AccountID);
            Assert.Equal(SMSApp.CIECAS.ToString(), saved.ApplicationName);
            Assert.Equal(folder, saved.FilePath);
            // The account id is matched as a quoted string anywhere in the record, and the
            // Sensitivity key is matched without regard to case.
            Assert.Contains(_server.Stored("scrapeDetailSettings"), x => x.ToString().Contains("\"1001\"") && (int)((Newtonsoft.Json.Linq.JObject)x).GetValue("Sensitivity", StringComparison.OrdinalIgnoreCase) == 7);
            // Last() takes the most recent portal record, since the shared server keeps those from
            // earlier saves too.
            Assert.Equal(SMSApp.CIECAS.ToString(), (string)_server.Stored("rspScrapSettings").Last()["applicationName"]);
        }

        [Fact]
        public void First_save_with_no_shop_system_sends_the_portal_settings_under_the_typed_account()
        {
            File.Delete(AlriVanSettings.SettingsPath);
            // A fresh install: no file, defaults in memory. (With no name at all the screen's app
            // change logs an error through ProductInfo, which needs an entry assembly.)
            AlriVanSettings.Instance = new AlriVanSettings { ApplicationName = "" };
            using (var form = new frmSettings())
            {
                form.Show();
                Screen.Get<TextBox>(form, "txtAccountId").Text = "1001";
                Screen.Get<TextBox>(form, "txtPortalUserName").Text = "shopuser";
                // These portal fields must reach the server under the typed account, even though
                // no shop system is chosen.
                Screen.Get<TextBox>(form, "txtPortalPassword").Text = "Secret#2024";

                // A save refused by its source leaves the settings as they were.
                Screen.Get<ComboBox>(form, "cmbAppName").SelectedItem = SMSApp.CIECAS.ToString();
                // A folder that does not exist makes the source test fail. Its message is answered
                // with OK, and because the singleton was fresh, PortalUserName stays null.
                Screen.Get<TextBox>(form, "txtFilePath").Text = "/no/such/folder";
                Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "btnSave_Click", form, EventArgs.Empty));
                Assert.Null(AlriVanSettings.Instance.PortalUserName);

                // The placeholder entry means no shop system, so this save skips the source test
                // and still sends the portal settings.
                Screen.Get<ComboBox>(form, "cmbAppName").SelectedItem = "-- Select App --";
                Screen.Get<ComboBox>(form, "cmbMonday").SelectedItem = "Closed";
                try
                {
                    Screen.AnsweringDialogs(form, DialogResult.Yes, () => Screen.Call(form, "btnSave_Click", form, EventArgs.Empty));
                }
                catch (System.Reflection.TargetInvocationException e) when (e.InnerException is TypeInitializationException)
                {
                    // ProductInfo.Version (the last step's log) needs an entry assembly, which a test runner lacks.
                }
            }

            Assert.Contains(_server.Stored("rspScrapSettings"), x => (string)x["accountId"] == "1001" && (string)x["rspUserName"] == "shopuser" && (string)x["monday"] == "Closed");
            // Every stored record under account 1001 must have an empty applicationName, so CIECAS
            // from the refused save must never have been sent.
            Assert.All(_server.Stored("rspScrapSettings").Where(x => (string)x["accountId"] == "1001"), x => Assert.Equal("", (string)x["applicationName"]));
            Assert.Equal("shopuser", AlriVanSettings.ReadFromFile().PortalUserName);
        }

        [Fact]
        public void Save_without_an_account_id_is_refused()
        {
            // The account id is captured before the save, so the test can show that a refused save
            // leaves the singleton untouched.
            var before = AlriVanSettings.Instance.AccountID;
            using (var form = new frmSettings())
            {
                form.Show();
                Screen.Get<TextBox>(form, "txtAccountId").Text = "";
                Screen.Get<ComboBox>(form, "cmbAppName").SelectedItem = SMSApp.CIECAS.ToString();
                Screen.Get<TextBox>(form, "txtFilePath").Text = Path.GetTempPath();
                // AnsweringDialogs returns the texts of the dialogs it answered, which the asserts
                // below search.
                var shown = Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "btnSave_Click", form, EventArgs.Empty));

                Assert.Contains(shown, x => x.Contains("AccountID Required"));
                // A refused save must not close the form with OK, and must put the button text
                // back to Save.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal("Save", Screen.Get<Button>(form, "btnSave").Text);
            }

            Assert.Equal(before, AlriVanSettings.Instance.AccountID);
        }

        [Fact]
        public void Gbms_check_fails_without_the_customers_path()
        {
            // Only the vehicles file exists; the customers path is left empty, so the check has
            // just one of the two paths it needs.
            var vehicles = Path.Combine(Path.GetTempPath(), "screens-vehicles.txt");
            File.WriteAllText(vehicles, "VIN,MAKE\nV1,Honda\n");
            using (var form = new frmSettings())
            {
                form.Show();
                Screen.Get<TextBox>(form, "txtFilePath").Text = "";
                Screen.Get<TextBox>(form, "txtFileGBMSVehicel").Text = vehicles;
                // Passing true makes the check report through dialogs. The check must return
                // false, and the dialog count is taken afterwards.
                var shown = Screen.AnsweringDialogs(form, DialogResult.OK, () => Assert.False(form.CheckGBMSConnection(true)));

                // The message that both paths are required, and no success message after it.
                Assert.Single(shown);
            }
        }

        [Fact]
        public void FillConnectionDetails_fills_only_the_app_the_settings_were_saved_under()
        {
            var settings = AlriVanSettings.Instance;
            // These four fields of the shared singleton are changed below and restored in finally.
            var (app, path, server, isConn) = (settings.ApplicationName, settings.FilePath, settings.SourceConnectionString, settings.SqlIsConnectionString);
            try
            {
                settings.ApplicationName = SMSApp.BSIDataAccess05x.ToString();
                settings.FilePath = "/data/shop";
                using (var form = new frmSettings())
                {
                    // The saved app matches the requested one, so the saved FilePath is copied
                    // into the form.
                    Screen.Call(form, "FillConnectionDetails", SMSApp.BSIDataAccess05x.ToString());
                    Assert.Equal("/data/shop", Screen.Get<TextBox>(form, "txtFilePath").Text);

                    settings.SqlIsConnectionString = true;
                    settings.SourceConnectionString = "Server=s;Initial Catalog=Shop";
                    // ApplicationName is still BSIDataAccess05x, so asking for CIECAS leaves
                    // txtServer empty even though a connection string is saved.
                    Screen.Call(form, "FillConnectionDetails", SMSApp.CIECAS.ToString());
                    Assert.Equal("", Screen.Get<TextBox>(form, "txtServer").Text);
                    settings.ApplicationName = SMSApp.CIECAS.ToString();
                    // Once the saved app is CIECAS, the same call fills txtServer with the saved
                    // connection string.
                    Screen.Call(form, "FillConnectionDetails", SMSApp.CIECAS.ToString());
                    Assert.Equal("Server=s;Initial Catalog=Shop", Screen.Get<TextBox>(form, "txtServer").Text);

                    // This app writes the form's path into the settings instead.
                    Screen.Get<TextBox>(form, "txtFilePath").Text = "/data/eclipse";
                    // The flow runs in the other direction for this app: the value goes from the
                    // text box into settings.FilePath.
                    Screen.Call(form, "FillConnectionDetails", SMSApp.MinuteMenu_Eclipse.ToString());
                    Assert.Equal("/data/eclipse", settings.FilePath);
                }
            }
            finally
            {
                (settings.ApplicationName, settings.FilePath, settings.SourceConnectionString, settings.SqlIsConnectionString) = (app, path, server, isConn);
            }
        }

        [Fact]
        public void SetAutoSendTimeBasedOnApplication_restores_the_time_of_the_saved_app_only()
        {
            var settings = AlriVanSettings.Instance;
            // The saved app and send time of the shared singleton are restored in finally.
            var (app, time) = (settings.ApplicationName, settings.DataSendTime);
            try
            {
                // The saved name has a space while the combo entry does not; the test expects the
                // two to count as the same app.
                settings.ApplicationName = "Motors Access";
                settings.DataSendTime = DateTime.Today.AddHours(5).AddMinutes(30);
                using (var form = new frmSettings())
                {
                    var combo = Screen.Get<ComboBox>(form, "cmbAppName");
                    var picker = Screen.Get<DateTimePicker>(form, "dtpDataSendTime");
                    // Two entries are added by hand so the test can switch between the saved app
                    // and another one.
                    combo.Items.Add("MotorsAccess");
                    combo.Items.Add("Tracs");
                    combo.SelectedItem = "MotorsAccess";
                    Screen.Call(form, "SetAutoSendTimeBasedOnApplication");
                    // For the saved app, the picker takes the saved time of day of 5:30.
                    Assert.Equal(new TimeSpan(5, 30, 0), picker.Value.TimeOfDay);

                    combo.SelectedItem = "Tracs";
                    Screen.Call(form, "SetAutoSendTimeBasedOnApplication");
                    // For any other app, the picker is set to the current time; one minute of
                    // tolerance covers the time the call takes.
                    Assert.True(Math.Abs((picker.Value - DateTime.Now).TotalMinutes) < 1);
                }
            }
            finally
            {
                (settings.ApplicationName, settings.DataSendTime) = (app, time);
            }
        }
    }
}
