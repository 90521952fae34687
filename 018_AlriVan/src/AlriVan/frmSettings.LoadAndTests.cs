using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriVan.App_Code;
using AlriVan.SMSs;
using MongoDB.Driver;

using Serilog;

using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;

namespace AlriVan
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Per-class logger; events written here carry this form's type as their source context.
        /// </summary>
        static ILogger Log { get; } = Serilog.Log.ForContext<frmSettings>();

        private const string SelectAppText = "-- Select App --";

        /// <summary>Result of the last connection test; the database list is bound only after one passed.</summary>
        private bool isValidConn;

        private readonly Common common = new Common();

        /// <summary>The application and account the last save ran for.</summary>
        private string appName;
        private string AccountId;

        /// <summary>GBMS customers (slot 0) and vehicles (slot 1) file names found by CheckGBMSConnection.</summary>
        private string[] GBMS_DBName = new string[2];

        /// <summary>
        /// Comma lists filled by the file checks: files not changed within FileModifiedDays, and
        /// files changed within them.
        /// </summary>
        private string strFiles = string.Empty;
        private string strFileLessThanFMD = string.Empty;

        public frmSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the shop systems and shows the saved settings; choosing the saved system fills its
        /// connection fields (FillConnectionDetails).
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            var settings = AlriVanSettings.Instance;
            cmbAppName.Items.Add(SelectAppText);
            cmbAppName.Items.AddRange(Enum.GetNames(typeof(SMSApp)).Select(x => x == SMSApp.AlriVanQuarovel5_9.ToString() ? x.Replace("_", ".") : x).ToArray<object>());

            txtAccountId.Text = settings.AccountID;
            txtTabsID.Text = settings.AutoFluentTabsID;
            txtPortalUserName.Text = settings.PortalUserName;
            txtPortalPassword.Text = settings.PortalPassword;
            chkStateReady.Checked = settings.IsStatusReady;
            chkOpenChrome.Checked = settings.IsChromeOpen;
            chkAutoSend.Checked = settings.IsAutoSendEnabled;
            chksyncAAAcategory.Checked = settings.SyncAAAStandardNotes;
            cmbSyncCalendarEvery.SelectedItem = settings.SyncAppointmentDuration ?? "Never";

            var days = new[]
            {
                (cmbMonday, dtpMonday, settings.Monday, settings.MondayTime),
                (cmbTuesday, dtpTuesday, settings.Tuesday, settings.TuesdayTime),
                (cmbWednesday, dtpWednesday, settings.Wednesday, settings.WednesdayTime),
                (cmbThursday, dtpThrusday, settings.Thursday, settings.ThursdayTime),
                (cmbFriday, dtpFriday, settings.Friday, settings.FridayTime),
                (cmbSaturday, dtpSaturday, settings.Saturday, settings.SaturdayTime),
                (cmbSunday, dtpSunday, settings.Sunday, settings.SundayTime),
            };
            foreach (var (combo, picker, mode, time) in days)
            {
                combo.SelectedItem = mode;
                if (DateTime.TryParse(time, out var value))
                    picker.Value = DateTime.Today.Add(value.TimeOfDay);
            }

            try
            {
                if (!string.IsNullOrEmpty(settings.AccountID))
                    numericeComparisionSensitivity.Value = Math.Min(numericeComparisionSensitivity.Maximum, AlriVanClient.Instance.GetScrapeDetailSettings(settings.AccountID)?.Sensitivity ?? 0);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to read the scrape settings");
            }

            var saved = cmbAppName.Items.Cast<object>().FirstOrDefault(x => string.Equals(x.ToString(), settings.ApplicationName));
            cmbAppName.SelectedItem = saved ?? SelectAppText;
        }

        private void cmbAppName_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillConnectionDetails(cmbAppName.Text);
        }

        /// <summary>
        /// Copies the portal status schedule and the portal options from the form into the
        /// settings (the save writes them to disk afterwards).
        /// </summary>
        private void LoadToSettings(AlriVanSettings settings = null)
        {
            settings = settings ?? AlriVanSettings.Instance;
            settings.PortalUserName = txtPortalUserName.Text;
            settings.PortalPassword = txtPortalPassword.Text;
            settings.IsStatusReady = chkStateReady.Checked;
            settings.IsChromeOpen = chkOpenChrome.Checked;
            settings.Monday = cmbMonday.Text;
            settings.Tuesday = cmbTuesday.Text;
            settings.Wednesday = cmbWednesday.Text;
            settings.Thursday = cmbThursday.Text;
            settings.Friday = cmbFriday.Text;
            settings.Saturday = cmbSaturday.Text;
            settings.Sunday = cmbSunday.Text;
            settings.MondayTime = dtpMonday.Text;
            settings.TuesdayTime = dtpTuesday.Text;
            settings.WednesdayTime = dtpWednesday.Text;
            settings.ThursdayTime = dtpThrusday.Text;
            settings.FridayTime = dtpFriday.Text;
            settings.SaturdayTime = dtpSaturday.Text;
            settings.SundayTime = dtpSunday.Text;
        }

        /// <summary>
        /// Sends the portal (scraping) settings of the form to the web API. Returns whether the web
        /// API took them.
        /// </summary>
        private bool SetScrapingSettings(bool isAppSelected)
        {
            try
            {
                // The form's values go out on a copy: the settings themselves take them only once
                // the source passes (btnSave_Click), so a failing source leaves them as they were.
                // With no file yet the copy starts from the defaults. The web API files it under
                // the account and shop system chosen on the form; with none chosen the name goes
                // out empty, as Save writes it (a null one would be left out of the body).
                var settings = AlriVanSettings.ReadFromFile() ?? new AlriVanSettings();
                settings.AccountID = txtAccountId.Text;
                settings.ApplicationName = isAppSelected ? System.Convert.ToString(cmbAppName.SelectedItem) : "";
                LoadToSettings(settings);
                var message = isAppSelected ? "Scraping settings saved with " + cmbAppName.Text : "Scraping settings saved";
                return AlriVanClient.Instance.InsertIntoRspScrapSetting(message, settings);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to save the scraping settings");
                if (Common.CheckInternetConnectionExistOrNot(true))
                    Common.ErrorLog("SetScrapingSettings: " + ex.Message, cmbAppName.Text, txtAccountId.Text);
                else
                    PrintNoInterNetMessage();
                return false;
            }
        }

        private void PrintNoInterNetMessage()
        {
            Text = "Settings - No internet connection";
        }

        private void RemoveNoInternetMessage()
        {
            Text = "Settings";
        }

        /// <summary>Runs beside the save's dialogs: reports the save of this application.</summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            Log.Information("Saving settings for {Application}, account {AccountId}", appName, AccountId);
        }

        private void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            btnSave.Text = "Save";
            btnSave.Enabled = true;
        }

        private void ShowConnectionError(string method, Exception ex)
        {
            Log.Error(ex, "Failed to check connection");
            MessageBox.Show(ex.Message);
            if (Common.CheckInternetConnectionExistOrNot(true))
                Common.ErrorLog(method + ": " + ex.Message, cmbAppName.Text, txtAccountId.Text);
            else
                PrintNoInterNetMessage();
        }

        /// <summary>
        /// Tests the SQL Server fields (or the connection string in the server box). IsSkipedDB
        /// leaves the database out, so the databases can be listed. The result is kept in
        /// isValidConn.
        /// </summary>
        private bool CheckSQLConnections(bool connectionUsingFile, bool IsSkipedDB)
        {
            try
            {
                var sql = new SQL(chkConnectionString.Checked, txtServer.Text.Trim(), chkWindowAuth.Checked, txtUsername.Text, txtPassword.Text.Trim(), cmbDBs.Text);
                isValidConn = sql.ValidateConnection(cmbAppName.Text, txtAccountId.Text, IsSkipedDB);
                if (!isValidConn && !IsSkipedDB)
                    MessageBox.Show(sql.ErrorMsg, "Connection test failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (isValidConn && connectionUsingFile)
                    MessageBox.Show("Connection successfully done");
            }
            catch (Exception ex)
            {
                isValidConn = false;
                ShowConnectionError("CheckSQLConnections", ex);
            }

            return isValidConn;
        }

        /// <summary>
        /// Puts the file fields into the settings, which the shop data readers build their
        /// connection strings from.
        /// </summary>
        private void FileFieldsToSettings()
        {
            AlriVanSettings.Instance.FilePath = txtFilePath.Text.Trim();
            AlriVanSettings.Instance.FilePathDBName = txtFilePathDBName.Text.Trim();
            AlriVanSettings.Instance.FileUserName = textFileUserName.Text;
            AlriVanSettings.Instance.FilePassword = txtFilePassword.Text;
        }

        /// <summary>Access (.mdb) systems: opens the database the file fields name.</summary>
        private bool CheckMDBConnection(bool isSuccessfullMessageShow)
        {
            if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                MessageBox.Show("Please enter folder path and database name");
                return false;
            }

            return TestConnection("CheckMDBConnection", isSuccessfullMessageShow, () =>
            {
                FileFieldsToSettings();
                AlriVanSettings.Instance.ConnectionString = MDBDataAccess.GetMDBConnection();
            });
        }

        /// <summary>
        /// Runs a source test: true, with the success message when asked, unless it throws, which
        /// shows and reports the error (ShowConnectionError).
        /// </summary>
        private bool TestConnection(string method, bool isSuccessfullMessageShow, Action test)
        {
            try
            {
                test();
                if (isSuccessfullMessageShow)
                    MessageBox.Show("Connection successfully done");
                return true;
            }
            catch (Exception ex)
            {
                ShowConnectionError(method, ex);
                return false;
            }
        }

        /// <summary>Visual FoxPro systems: opens each table listed in the name box in the folder.</summary>
        private bool CheckVdfConnection(bool isSuccessfullMessageShow)
        {
            if (string.IsNullOrWhiteSpace(txtFilePath.Text) || string.IsNullOrWhiteSpace(txtFilePathDBName.Text))
            {
                MessageBox.Show("Please enter folder path and database name");
                return false;
            }

            return TestConnection("CheckVdfConnection", isSuccessfullMessageShow, () => new VdfDataAccess(txtFilePath.Text.Trim()).TestConnection(txtFilePathDBName.Text));
        }

        /// <summary>Tracs (Firebird): opens the database file the file fields name.</summary>
        private bool CheckTracsConnection(bool isSuccessfullMessageShow)
        {
            if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                MessageBox.Show("Please enter folder path and database name");
                return false;
            }

            return TestConnection("CheckTracsConnection", isSuccessfullMessageShow, () =>
            {
                FileFieldsToSettings();
                AlriVanSettings.Instance.ConnectionString = Tracs.GetTracsConnection();
            });
        }

        /// <summary>
        /// File-database systems: the database file (folder plus name, or the path alone) must
        /// exist.
        /// </summary>
        private bool CheckConnectionSuccessFullOrNot(bool connectionUsingFile)
        {
            if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                MessageBox.Show("Please enter folder path and database name");
                return false;
            }

            var path = string.IsNullOrWhiteSpace(txtFilePathDBName.Text) ? txtFilePath.Text.Trim() : Path.Combine(txtFilePath.Text.Trim(), txtFilePathDBName.Text.Trim());
            if (!File.Exists(path))
            {
                MessageBox.Show(Path.GetFileName(path) + " not Exist in Folder");
                return false;
            }

            AlriVanSettings.Instance.ConnectionString = path;
            if (connectionUsingFile)
                MessageBox.Show("Connection successfully done");
            return true;
        }

        private bool CheckConnectionSuccessFullOrNotForEasyRO(bool isSuccessfullMessageShow)
        {
            try
            {
                return CheckConnectionStringForEasyRO(isSuccessfullMessageShow);
            }
            catch (Exception ex)
            {
                ShowConnectionError("CheckConnectionSuccessFullOrNotForEasyRO", ex);
                return false;
            }
        }

        /// <summary>
        /// Systems that read several files from one folder: each file in the name box (comma
        /// list) must exist there. Files not changed within FileModifiedDays go to strFiles, the
        /// others to strFileLessThanFMD; the save asks about the first list. Without a folder the
        /// SQL Server fields are tested instead.
        /// </summary>
        private bool CheckConnectionForMultipleDataBase(bool connectionUsingFile)
        {
            strFiles = string.Empty;
            strFileLessThanFMD = string.Empty;
            if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                if (!string.IsNullOrWhiteSpace(txtServer.Text))
                    return CheckSQLConnections(connectionUsingFile, false);
                MessageBox.Show("Please enter folder path");
                return false;
            }

            var folder = txtFilePath.Text.Trim();
            if (!Directory.Exists(folder))
            {
                MessageBox.Show("Folder path or database not exists");
                return false;
            }

            int.TryParse(ConfigurationManager.AppSettings["FileModifiedDays"], out var days);
            foreach (var name in txtFilePathDBName.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()))
            {
                var path = Path.Combine(folder, name);
                if (!File.Exists(path))
                {
                    MessageBox.Show(name + " not Exist in Folder");
                    return false;
                }

                if (File.GetLastWriteTime(path) < DateTime.Now.AddDays(-days))
                    strFiles += name + ",";
                else
                    strFileLessThanFMD += name + ",";
            }

            if (connectionUsingFile)
                MessageBox.Show("Connection successfully done");
            return true;
        }

        /// <summary>Tire Master (SQL Anywhere): opens the connection string in the connection box.</summary>
        private bool CheckConnectionForTireMaster(bool connectionUsingFile)
        {
            if (string.IsNullOrWhiteSpace(txtFilePathConn.Text))
            {
                MessageBox.Show("Please enter the connection string");
                return false;
            }

            return TestConnection("CheckConnectionForTireMaster", connectionUsingFile, () =>
            {
                using (var connection = new iAnywhere.Data.SQLAnywhere.SAConnection(txtFilePathConn.Text))
                {
                    connection.Open();
                }

                AlriVanSettings.Instance.ConnectionString = txtFilePathConn.Text;
            });
        }

        /// <summary>MongoDB: lists the server's databases into the database box.</summary>
        private bool CheckYesMongoConnection(bool isSuccessfullMessageShow)
        {
            var connection = string.IsNullOrWhiteSpace(txtFilePathConn.Text) ? txtServer.Text : txtFilePathConn.Text;
            if (string.IsNullOrWhiteSpace(connection))
            {
                MessageBox.Show("Please enter the connection string");
                return false;
            }

            return TestConnection("CheckYesMongoConnection", isSuccessfullMessageShow, () =>
            {
                BindMongoDB(connection);
                AlriVanSettings.Instance.ConnectionString = connection;
            });
        }

        /// <summary>Fills the database box with the MongoDB server's databases (Id is the position).</summary>
        private void BindMongoDB(string connection)
        {
            var names = new MongoClient(connection).ListDatabaseNames().ToList();
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name");
            for (var i = 0; i < names.Count; i++)
                table.Rows.Add(i, names[i]);
            cmbDBs.DataSource = table;
            cmbDBs.DisplayMember = "Name";
            cmbDBs.ValueMember = "Id";
        }

        /// <summary>CIS: the export file in the path box must read as XML.</summary>
        private bool CheckCISConnection(bool isSuccessfullMessageShow)
        {
            strFiles = string.Empty;
            strFileLessThanFMD = string.Empty;
            if (!File.Exists(txtFilePath.Text.Trim()))
            {
                MessageBox.Show("Please enter the CIS export file");
                return false;
            }

            return TestConnection("CheckCISConnection", isSuccessfullMessageShow, () =>
            {
                AlriVanSettings.Instance.ConnectionString = txtFilePath.Text.Trim();
                CIS.DataReadFromCIS();
                strFiles = Path.GetFileName(txtFilePath.Text.Trim());
            });
        }

        /// <summary>
        /// Shows the saved file connection of appName: nothing unless the settings were saved
        /// under that name, like FillSqlConnectionDetails.
        /// </summary>
        private void FillMdfConnectionDetails(string appName)
        {
            var settings = AlriVanSettings.Instance;
            if (settings.ApplicationName != appName)
                return;

            chkFilePathConn.Checked = settings.FilePathIsConnectionString;
            if (settings.FilePathIsConnectionString)
            {
                txtFilePathConn.Text = settings.SourceConnectionString;
                return;
            }

            txtFilePath.Text = settings.FilePath;
            txtFilePathDBName.Text = settings.FilePathDBName;
            txtFileGBMSVehicel.Text = settings.VehicelsPath;
            textFileUserName.Text = settings.FileUserName;
            txtFilePassword.Text = settings.FilePassword;
        }

        /// <summary>
        /// A path from FileWatcher.xml with its |FOLDERPATH| (or |FolderPath|) placeholder replaced
        /// by the folder on screen; a full path is returned as it is.
        /// </summary>
        private string GetDBPath(string path, string appName)
        {
            var folder = txtFilePath.Text.Trim();
            return (path ?? string.Empty).Trim().Replace("|FOLDERPATH|", folder).Replace("|FolderPath|", folder);
        }

        /// <summary>The file name a watched path ends with; the saved database name when it has none.</summary>
        private string GetDBName(string appName, string filePath)
        {
            var name = Path.GetFileName((filePath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar));
            return string.IsNullOrEmpty(name) ? AlriVanSettings.Instance.SourceDBName : name;
        }

        /// <summary>
        /// The data file of the SQL Server database (the connection string's Initial Catalog when
        /// the server box holds one, else the chosen database); empty when it can't be read.
        /// </summary>
        private string getDBPath(string appName, string accountId, string dbNameFromConnectionString, bool isConnectionString)
        {
            var dbName = isConnectionString && !string.IsNullOrEmpty(dbNameFromConnectionString) ? dbNameFromConnectionString : cmbDBs.Text;
            try
            {
                using (var connection = new SqlConnection(AlriVanSettings.Instance.SourceConnectionString))
                using (var command = new SqlCommand("SELECT TOP 1 physical_name FROM sys.master_files WHERE database_id = DB_ID(@name) AND type = 0", connection))
                {
                    command.Parameters.AddWithValue("@name", dbName);
                    connection.Open();
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to read the database file of {Database}", dbName);
                Common.ErrorLog("getDBPath: " + ex.Message, appName, accountId);
                return string.Empty;
            }
        }
    }
 }
