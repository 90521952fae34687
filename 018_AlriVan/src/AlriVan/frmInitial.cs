using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlriVan.App_Code;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using RestSharp;
using Serilog;

namespace AlriVan
{
    /// <summary>
    /// The main form. In the UI mode it lives in the tray: from its menu the user opens the
    /// settings and the portal matching screens and sends the shop's records now. The headless
    /// modes create it without showing it and call PerformAutoSend, or LoadData and
    /// UpdateRSPExternally.
    /// </summary>
    public partial class frmInitial : Form
    {
        private readonly bool _openSettings;
        private readonly bool _openPortal;
        private FileSystemWatcher _autoSendWatcher;

        /// <summary>For the headless modes: no tray icon and no watchers.</summary>
        public frmInitial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tray UI. The flags open the settings or the portal matching screen once the form has
        /// loaded.
        /// </summary>
        public frmInitial(bool openSettings, bool openPortal) : this()
        {
            _openSettings = openSettings;
            _openPortal = openPortal;
            notifyIcon.Visible = true;
            Load += frmInitial_Load;
            FormClosed += frmInitial_FormClosed;
            Disposed += (s, e) => SingleInstance.ShowRequested -= SingleInstance_ShowRequested;
            SingleInstance.ShowRequested += SingleInstance_ShowRequested;
        }

        private void frmInitial_Load(object sender, EventArgs e)
        {
            ShowStatus();
            WatchAutoSendFile();
            if (_openSettings)
            {
                OpenSettings();
            }

            if (_openPortal)
            {
                OpenPortal();
            }
        }

        private void frmInitial_FormClosed(object sender, FormClosedEventArgs e)
        {
            SingleInstance.ShowRequested -= SingleInstance_ShowRequested;
            _autoSendWatcher?.Dispose();
            notifyIcon.Visible = false;
        }

        /// <summary>Leaves only the tray icon: the window is hidden until the user opens it.</summary>
        public void OpenAsMinimized()
        {
            WindowState = FormWindowState.Minimized;
            Hide();
            // Called from Load, before the form is made visible: hidden again once it is.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(Hide));
            }
        }

        /// <summary>Brings the window back from the tray.</summary>
        public void ShowFromTray()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void SingleInstance_ShowRequested(object sender, EventArgs e)
        {
            BeginInvoke(new Action(ShowFromTray));
        }

        /// <summary>
        /// A second "AutoSendRecords" start writes the marker file instead of sending itself; the
        /// running UI sends when the file appears, and deletes it.
        /// </summary>
        private void WatchAutoSendFile()
        {
            var path = ELVIREN.MeldaZa.Core.Constants.Paths.AutoSendFilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            _autoSendWatcher = new FileSystemWatcher(Path.GetDirectoryName(path), Path.GetFileName(path));
            _autoSendWatcher.Created += (s, e) => BeginInvoke(new Action(AutoSendFromMarker));
            _autoSendWatcher.Changed += (s, e) => BeginInvoke(new Action(AutoSendFromMarker));
            _autoSendWatcher.EnableRaisingEvents = true;
        }

        private void AutoSendFromMarker()
        {
            var path = ELVIREN.MeldaZa.Core.Constants.Paths.AutoSendFilePath;
            if (!File.Exists(path))
            {
                return;
            }

            try
            {
                File.Delete(path);
            }
            catch (IOException ex)
            {
                Log.Warning(ex, "Failed to delete the auto send marker");
            }

            Log.Debug("Auto send requested by another process");
            PerformAutoSend();
        }

        public bool UICheckInternetConnection()
        {
            var connected = Common.CheckInternetConnectionExistOrNot(false);
            lblStatus.Text = connected ? "Connected" : "No internet connection";
            return connected;
        }

        private void ShowStatus()
        {
            var settings = AlriVanSettings.Instance;
            lblAppName.Text = string.IsNullOrEmpty(settings.ApplicationName) ? "No shop management system selected" : settings.ApplicationName;
            lblAccount.Text = "Account: " + settings.AccountID;
            UICheckInternetConnection();
        }

        /// <summary>
        /// Reads the shop system's records for each table the web API names for this application
        /// and sends them to the web API, in chunks of InsertRecordChunkSize rows. Returns the
        /// number of rows sent.
        /// </summary>
        public int PerformAutoSend()
        {
            var settings = AlriVanSettings.Instance;
            if (!settings.IsAppSelected() || string.IsNullOrEmpty(settings.AccountID))
            {
                Log.Information("Auto send skipped: no application or account id in settings");
                return 0;
            }

            if (!this.CheckWebApiConnection())
            {
                Log.Information("Auto send skipped: web api not reachable");
                return 0;
            }

            var sent = 0;
            var dbName = string.IsNullOrEmpty(settings.SourceDBName) ? settings.FilePathDBName : settings.SourceDBName;
            var tables = AlriVanClient.Instance.GetTableNameAndCompareKey(settings.ApplicationName, dbName, settings.AccountID, true, true);
            if (tables == null || tables.Rows.Count == 0)
            {
                Common.InsertErrorLogInformationIntoTable("AutoSend: no tables to send for " + settings.ApplicationName, settings.ApplicationName, settings.AccountID);
                return 0;
            }

            foreach (DataRow table in tables.Rows)
            {
                var destination = Field(table, "DestinationTable");
                var source = Field(table, "TableName");
                try
                {
                    var records = ShopData.GetRecords(settings, Field(table, "ImpStatement"), source, destination);
                    if (records == null || records.Rows.Count == 0)
                    {
                        Log.Debug("No records in {Table}", source);
                        continue;
                    }

                    foreach (var chunk in Chunks(records, settings.InsertRecordChunkSize))
                    {
                        var result = InsertRecordIntoLiveServer(chunk, destination, Field(table, "CompareKeys"), settings);
                        Log.Debug("Sent {Count} records of {Table}: {Result}", chunk.Rows.Count, source, result);
                        sent += chunk.Rows.Count;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to send {Table}", source);
                    Common.ErrorLog("PerformAutoSend: " + source + ": " + ex.Message, settings.ApplicationName, settings.AccountID);
                }
            }

            Log.Information("Auto send finished, {Count} records sent", sent);
            if (lblLastSend != null)
            {
                lblLastSend.Text = "Last send: " + DateTime.Now + " (" + sent + " records)";
            }

            return sent;
        }

        private static string Field(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : string.Empty;
        }

        private static IEnumerable<DataTable> Chunks(DataTable records, int size)
        {
            if (size <= 0)
            {
                size = records.Rows.Count;
            }

            for (var start = 0; start < records.Rows.Count; start += size)
            {
                var chunk = records.Clone();
                foreach (var row in records.Rows.Cast<DataRow>().Skip(start).Take(size))
                {
                    chunk.ImportRow(row);
                }

                yield return chunk;
            }
        }

        private static string InsertRecordIntoLiveServer(DataTable records, string tableName, string compareKey, AlriVanSettings settings)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/InsertRecordIntoLiveServer").AddJsonBody(new
            {
                DtRecord = records,
                TableName = tableName,
                ApplicationName = settings.ApplicationName,
                AccountID = settings.AccountID,
                IsAutoSendEnabled = settings.IsAutoSendEnabled,
                CompareKey = compareKey
            });
            var response = AlriVanClient.Instance.Client.Post(request);
            if (!response.IsSuccessful)
            {
                throw new InvalidOperationException("InsertRecordIntoLiveServer failed: " + response.StatusCode + " " + response.Content);
            }

            return response.Content?.Trim('"', ' ');
        }

        /// <summary>
        /// Loads the account's portal orders and their matching shop records, as the matching
        /// screen and UpdateRSPExternally use them.
        /// </summary>
        public void LoadData(object sender, EventArgs e)
        {
            var data = AlriVanClient.Instance.GetMatchRSPScrapData(AlriVanSettings.Instance.AccountID);
            _rspMatch = data?.Tables.Contains("Table") == true ? data.Tables["Table"] : new DataTable();
            Common.SMSRecentRecord = data?.Tables.Contains("Table1") == true ? data.Tables["Table1"] : new DataTable();
            Log.Debug("Loaded {Orders} portal orders and {Records} shop records", _rspMatch.Rows.Count, Common.SMSRecentRecord.Rows.Count);
        }

        /// <summary>The portal orders LoadData read, with their matching shop records.</summary>
        private DataTable _rspMatch = new DataTable();

        /// <summary>
        /// Logs in to the portal and completes there every loaded order that the auto-complete
        /// rules accept (frmInitial.Portal.cs); a failed login is logged and updates nothing.
        /// </summary>
        public void UpdateRSPExternally()
        {
            CompleteMatchedOrders();
        }

        partial void CompleteMatchedOrders();

        /// <summary>
        /// Reports a watched shop file (or database) and its last change to the web API.
        /// </summary>
        public static void FileModified(string path, string dbName)
        {
            var modified = File.Exists(path) ? File.GetLastWriteTime(path).ToString("s") : "missing";
            Common.InsertFileWatcherLogs("File watched: " + path + " (" + dbName + "), last modified " + modified,
                AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e) => ShowFromTray();

        private void menuOpen_Click(object sender, EventArgs e) => ShowFromTray();

        private void btnSendRecords_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                PerformAutoSend();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnSettings_Click(object sender, EventArgs e) => OpenSettings();

        private void btnPortal_Click(object sender, EventArgs e) => OpenPortal();

        /// <summary>Opens the settings screen (frmInitial.Screens.cs).</summary>
        partial void OpenSettings();

        /// <summary>Opens the portal matching screen (frmInitial.Screens.cs).</summary>
        partial void OpenPortal();

        private void menuExit_Click(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Application.Exit();
        }

        /// <summary>Hides to the tray instead of closing, unless the application exits.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                OpenAsMinimized();
                return;
            }

            base.OnFormClosing(e);
        }
    }
}
