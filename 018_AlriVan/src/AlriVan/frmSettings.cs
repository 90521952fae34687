/*
 * Handles the settings form's save, along with two helpers: a portal login check and a SQL Server
 * connection string builder. The save runs in stages, and most of them can end it early: internet
 * and web API checks, an optional RSP login test, a source connection test chosen by the app combo
 * box text, and an account lookup the user must confirm. Only after that confirmation are the
 * form's controls copied into the shared AlriVanSettings singleton, watched database files
 * registered with frmInitial, RSP status settings stored, and settings saved, reloaded and
 * announced to the service with SETTINGS_UPDATED. Form fields such as isValidConn, appName,
 * strFiles and strFileLessThanFMD carry state between these stages.
 */
using AlriVan.ConnectionTest;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Services.Factories;
using ELVIREN.MeldaZa.Utils;
using Serilog;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace AlriVan
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Runs the whole save: checks connectivity, tests the source for the selected shop system,
        /// confirms the account's location, writes settings and tells the background service to
        /// reload. Early returns inside the try skip the final Save at the bottom. Paths that
        /// finish the try reach it; the catch returns before it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The internet check comes first because every later stage reaches remote
                // services. With no connection the method shows the message and leaves before any
                // setting is touched.
                if (!Common.CheckInternetConnectionExistOrNot(false))
                {
                    PrintNoInterNetMessage();
                    return;
                }
                else
                {
                    // A successful check clears any no-internet message left by an earlier failed
                    // attempt, so a stale warning does not stay on screen.
                    RemoveNoInternetMessage();
                }
                // Only a true result from the web API check lets the save continue. Otherwise the
                // user is told to contact support, and nothing is written, not even by the Save at
                // the end of the method.
                if (!Common.CheckWebApiWorkingOrNot())
                {
                    MessageBox.Show("Please contact support.");
                    return;
                }
                // A failed RSP login does not block saving. Only an explicit Yes continues; No,
                // Cancel and closing the box all return. CheckRspConnection runs inside the try,
                // so anything it throws lands in the catch below.
                if (!CheckRspConnection())
                    if (MessageBox.Show("RSP credentials are not correct. Do you want to continue with incorrect credentials?", "Incorrect RSP crendentials", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                        return;

                // With a real app chosen, the else-if chain picks one connection test from the
                // combo text and stores its result in isValidConn; names that match no branch fall
                // to CheckConnectionForMultipleDataBase. Some branches compare with spaces
                // removed, so "My Shop Manager" matches MyShopManager. The AlriVanQuarovel5_9 name
                // has '_' turned into '.', so the text "AlriVan Quarovel 5.9" becomes
                // "AlriVanQuarovel5.9" and matches. The placeholder or a blank box goes to the
                // else branch instead.
                if (!cmbAppName.Text.Equals("-- Select App --") && !string.IsNullOrWhiteSpace(cmbAppName.Text))
                {
                    // Check connection for different sms
                    if (cmbAppName.Text.IsOnlineSms())
                        isValidConn = true;
                    //SQL SERVER
                    else if (cmbAppName.Text == SMSApp.ProMate.ToString()
                             || cmbAppName.Text == SMSApp.DavBuild.ToString()
                             || cmbAppName.Text == SMSApp.MrBody.ToString()
                             || cmbAppName.Text == SMSApp.uKeyMenu.ToString()
                             || cmbAppName.Text.Replace(" ", "") == SMSApp.AXIS.ToString()
                             || cmbAppName.Text.Replace(" ", "") == SMSApp.DigitalTechTAX.ToString()
                             || cmbAppName.Text.Replace(" ", "") == SMSApp.BodyWorksWinOLE.ToString()
                             || cmbAppName.Text == SMSApp.DCS.ToString()
                             || cmbAppName.Text == SMSApp.BulkSim.ToString()
                             || cmbAppName.Text == SMSApp.Bodywork.ToString()
                             || cmbAppName.Text == SMSApp.OnPoint.ToString()
                             || cmbAppName.Text == SMSApp.HotTracMunisport.ToString()
                             || cmbAppName.Text.Replace(" ", "") == SMSApp.MyShopManager.ToString())
                        isValidConn = CheckSQLConnections(connectionUsingFile: false, IsSkipedDB: false);
                    //MDB
                    else if (cmbAppName.Text == SMSApp.ChiefQuarovel.ToString() ||
                               cmbAppName.Text.Replace(" ", "") == SMSApp.MotorsAccess.ToString() ||
                               cmbAppName.Text.Replace(" ", "") == SMSApp.UCAData.ToString() ||
                               cmbAppName.Text == SMSApp.AlriVanEZText.ToString() ||
                               cmbAppName.Text == SMSApp.ShopWorks.ToString() ||
                               cmbAppName.Text == SMSApp.WinTire.ToString())
                        isValidConn = CheckMDBConnection(false);
                    //VDF
                    else if (cmbAppName.Text == SMSApp.RaynorCF.ToString())
                        isValidConn = CheckVdfConnection(false);
                    //Tracs
                    else if (cmbAppName.Text == SMSApp.Tracs.ToString())
                        isValidConn =  CheckTracsConnection(false);
                    // Quarovel
                    else if (cmbAppName.Text == SMSApp.ProdigyGold.ToString()
                        || cmbAppName.Text == SMSApp.TurboEstimate.ToString()
                        || cmbAppName.Text == SMSApp.hydra.ToString()
                        || cmbAppName.Text == SMSApp.AccuEstimate.ToString()
                        || cmbAppName.Text.Replace(" ", "") == SMSApp.WorkSmart.ToString()
                        || cmbAppName.Text.Replace(" ", "") == SMSApp.infiniti.ToString()
                        || cmbAppName.Text == SMSApp.SPI.ToString()
                        || cmbAppName.Text == SMSApp.MicrobizM2.ToString()
                        || cmbAppName.Text == SMSApp.FENSALIXFileConnect.ToString()
                        || cmbAppName.Text == SMSApp.Sidexis.ToString())
                        isValidConn = CheckConnectionSuccessFullOrNot(connectionUsingFile: false);

                    else if (cmbAppName.Text.Replace(" ", "") == SMSApp.AlriVanQuarovel5_9.ToString().Replace("_", "."))
                        isValidConn = CheckAlriVanQuarovel5_9Connection(false);

                    else if(cmbAppName.Text == SMSApp.GBMS.ToString())
                        isValidConn = CheckGBMSConnection(false);

                    else if (cmbAppName.Text == SMSApp.FENSALIXOnine.ToString())
                        isValidConn = CheckFENSALIXOneFileConnection(false);

                    // SimplyGenius
                    else if (cmbAppName.Text == SMSApp.SimplyGenius.ToString())
                        isValidConn = CheckSimplyGeniusConnection(false);

                    // ShopPro
                    else if (cmbAppName.Text == SMSApp.ShopPro.ToString())
                        isValidConn = CheckShopProConnection(false);

                    // Transam Demo / Transam, MicrobizQA
                    else if (cmbAppName.Text == SMSApp.TransamDemo.ToString() || cmbAppName.Text == SMSApp.Transam.ToString() || cmbAppName.Text == SMSApp.MicrobizQA.ToString())
                        isValidConn = CheckConnectionForMySQL(false);

                    // EasyRO
                    else if (cmbAppName.Text == SMSApp.EasyRO.ToString())
                        isValidConn = CheckConnectionSuccessFullOrNotForEasyRO(false);

                    // Tire Master
                    else if(cmbAppName.Text == SMSApp.TireMaster.ToString())
                        isValidConn = CheckConnectionForTireMaster(connectionUsingFile: false);

                    // yesmongo
                    else if (cmbAppName.Text == SMSApp.YesMongo.ToString())
                        isValidConn = CheckYesMongoConnection(false);

                    // CIS
                    else if (cmbAppName.Text == SMSApp.CIS.ToString())
                        isValidConn = CheckCISConnection(false);

                    // CASE CRM
                    else if (cmbAppName.Text == SMSApp.CASECrm.ToString())
                        isValidConn = CheckConnectionValidOrNot(false);
                    else if (cmbAppName.Text == SMSApp.FENSALIXOne.ToString())
                        isValidConn = CheckConnectionForFENSALIXOne(false);
                    else if (cmbAppName.Text == SMSApp.Eagle.ToString() || cmbAppName.Text == SMSApp.EvoHS.ToString())
                        isValidConn = CheckConnectionForTPSFile(false);
                    else if (cmbAppName.Text.Replace(" ", "") == SMSApp.MeimekeCRM.ToString())
                        isValidConn = CheckConnectionForMeimeke(false);
                    else if (cmbAppName.Text == SMSApp.Denali.ToString())
                    {
                        // Denali builds its Access test directly from the two file boxes rather
                        // than through a dedicated Check method like the other branches.
                        var filePath = txtFilePath.Text;
                        var filePathDbName = txtFilePathDBName.Text;
                        // If the AlriVanWinWorkConnection app setting is missing, ToString throws
                        // and the save goes to the catch.
                        var passWord = ConfigurationManager.AppSettings["AlriVanWinWorkConnection"].ToString();
                        // The password for this Access test comes from the app setting read just
                        // above, not from any box on the form, so txtFilePassword plays no part in
                        // this test.
                        ConnectionTest.AccessDatabaseConnectionTest connectionType = new AccessDatabaseConnectionTest(filePath, filePathDbName, passWord);
                        isValidConn = CheckConnection(connectionType, false);
                    }
                    else
                        isValidConn = CheckConnectionForMultipleDataBase(connectionUsingFile: false);

                    // Scraping settings are applied after whichever test ran, but here their
                    // return value is ignored and isValidConn keeps the test's result.
                    SetScrapingSettings(true);
                }
                else
                {
                    // Without an app, the return value of SetScrapingSettings(false) alone decides
                    // whether the rest of the save runs.
                    isValidConn = SetScrapingSettings(false);
                }

                // When the test fails, nothing below runs and the method falls through to the
                // final Save with the singleton unchanged by this click.
                if (isValidConn)
                {
                    //update scraping settings
                    AlriVanClient.Instance.UpdateScrapeDetailSettings(txtAccountId.Text, (int)numericeComparisionSensitivity.Value);

                    // appName and AccountId are captured here, before the background worker
                    // starts. appName is read again further down to pick the Transam and
                    // EvoHS/Eagle/GBMS branches.
                    appName = cmbAppName.Text;
                    AccountId = txtAccountId.Text;

                    // The button text changes to "Wait..." while the worker runs. It is set back
                    // to "Save" at the end of this block, or on the cancel path of the file-age
                    // prompt.
                    btnSave.Text = "Wait...";
                    btnSave.Enabled = true;
                    // The worker runs DoWork off the UI thread, at the same time as the account
                    // lookup and prompts below. WorkerCompleted is called when it finishes,
                    // whatever the user answers to those prompts.
                    var worker = new BackgroundWorker();
                    worker.DoWork += DoWork;
                    worker.WorkerReportsProgress = false;
                    worker.WorkerSupportsCancellation = true;
                    worker.RunWorkerCompleted += WorkerCompleted;
                    worker.RunWorkerAsync();

                    #region Account Information
                    // An empty account ID skips the lookup entirely and ends at the "AccountID is
                    // required!" message further down.
                    string strAccId = txtAccountId.Text;
                    if (!string.IsNullOrEmpty(strAccId))
                    {
                        // A null table or one with no rows is treated the same way: the ID is
                        // reported as invalid, and no setting is changed.
                        DataTable dtAccountInfo = common.GetAccountDetails(strAccId);
                        if (dtAccountInfo == null || dtAccountInfo.Rows.Count == 0)
                        {
                            MessageBox.Show("Invalid AccountID!", "Invalid AccountID", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // A first cell holding the literal text "failed" marks a credential
                            // mismatch rather than a missing account. Any other value is taken as
                            // a real account row, whose named columns are read below.
                            if (dtAccountInfo.Rows[0][0].ToString() == "failed")
                            {
                                MessageBox.Show("Username and Password does not match!", "Username & Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                #region Setup into setting file
                                // The owner form is made TopMost so the location prompt is not
                                // hidden behind other windows.
                                var form = new Form { TopMost = true };
                                // The prompt lists name, address, city, state and zip from the
                                // first row. Only Yes leads to the settings being written.
                                var resultYesNo = MessageBox.Show(form, "Is this your location?\r\t\nBusiness Name : " + dtAccountInfo.Rows[0]["AccountFullName"] + "\r\nAddress : " + dtAccountInfo.Rows[0]["AccountAddress1"] + "\r\nCity : " + dtAccountInfo.Rows[0]["AccountCity"] +
                                    "\r\nState : " + dtAccountInfo.Rows[0]["AccountState"] + "\r\nZip : " + dtAccountInfo.Rows[0]["AccountZip"] + "\r\n", "Account Information", MessageBoxButtons.YesNo);

                                // Answering No writes nothing here. The method still resets the
                                // button and reaches the final Save.
                                if (resultYesNo == DialogResult.Yes)
                                {
                                    #region
                                    // From here on, values go straight into the shared singleton
                                    // in memory. A later early return leaves them changed in
                                    // memory but unsaved.
                                    AlriVanSettings.Instance.AccountID = strAccId;
                                    // Convert.ToString turns a null SelectedItem into an empty
                                    // string. That is not the placeholder, so ApplicationName
                                    // would be stored as "" rather than null.
                                    string strDB = System.Convert.ToString(cmbAppName.SelectedItem);
                                    if (strDB != "-- Select App --")
                                        AlriVanSettings.Instance.ApplicationName = System.Convert.ToString(cmbAppName.SelectedItem);
                                    else
                                        AlriVanSettings.Instance.ApplicationName = null;

                                    // The source connection string is cleared first so it keeps a
                                    // value only if the connection-string file path or the Transam
                                    // branch sets one below.
                                    AlriVanSettings.Instance.SourceConnectionString = "";
                                    AlriVanSettings.Instance.SQlIsWindowAuthentication = chkWindowAuth.Checked;
                                    AlriVanSettings.Instance.SqlIsConnectionString = chkConnectionString.Checked;
                                    // Server, user and password are trimmed before storing, so
                                    // stray spaces typed in the boxes are not saved.
                                    AlriVanSettings.Instance.SqlServerName = txtServer.Text.Trim();
                                    AlriVanSettings.Instance.SqlUsername = txtUsername.Text.Trim();
                                    AlriVanSettings.Instance.SqlPassword = txtPassword.Text.Trim();
                                    // With no database chosen, SourceDBName and MongoDBValue keep
                                    // their previous values. Convert.ToInt32 maps a null
                                    // SelectedValue to 0 and throws on non-numeric text, which
                                    // ends in the catch.
                                    if (!string.IsNullOrWhiteSpace(cmbDBs.Text))
                                    {
                                        AlriVanSettings.Instance.SourceDBName = cmbDBs.Text;
                                        AlriVanSettings.Instance.MongoDBValue = System.Convert.ToInt32(cmbDBs.SelectedValue);
                                    }

                                    // A blank tabs ID leaves the stored AutoFluentTabsID unchanged
                                    // rather than clearing it.
                                    if (!string.IsNullOrWhiteSpace(txtTabsID.Text))
                                        AlriVanSettings.Instance.AutoFluentTabsID = txtTabsID.Text;

                                    AlriVanSettings.Instance.IsAutoSendEnabled = chkAutoSend.Checked;

                                    // Auto-send stores the time parsed from the picker's text in
                                    // the current culture. Otherwise DataSendTime becomes now.
                                    if (chkAutoSend.Checked)
                                        AlriVanSettings.Instance.DataSendTime = Convert.ToDateTime(dtpDataSendTime.Text);
                                    else
                                    {
                                        AlriVanSettings.Instance.DataSendTime = DateTime.Now;

                                        // ScrapingTime is stamped only once. After
                                        // IsScrapingTimeAdded becomes true, later saves without
                                        // auto-send leave it alone.
                                        if (!AlriVanSettings.Instance.IsScrapingTimeAdded)
                                        {
                                            AlriVanSettings.Instance.ScrapingTime = DateTime.Now;
                                            AlriVanSettings.Instance.IsScrapingTimeAdded = true;
                                        }
                                    }

                                    // SyncAAAStandardNotes simply mirrors the checkbox.
                                    if (chksyncAAAcategory.Checked)
                                        AlriVanSettings.Instance.SyncAAAStandardNotes = true;
                                    else
                                        AlriVanSettings.Instance.SyncAAAStandardNotes = false;

                                    // A SQL helper is built from the current SQL fields and the
                                    // selected database name. Its ValidateConnection result
                                    // overwrites isValidConn.
                                    AlriVan.App_Code.SQL sqldata = new AlriVan.App_Code.SQL(chkConnectionString.Checked, txtServer.Text.Trim(), chkWindowAuth.Checked, txtUsername.Text, txtPassword.Text.Trim(), cmbDBs.Text);
                                    isValidConn = sqldata.ValidateConnection(cmbAppName.Text, txtAccountId.Text, false);

                                    // In connection-string mode, a non-blank string replaces the
                                    // file fields and clears path, database name, password and
                                    // user. A blank string changes nothing, leaving
                                    // SourceConnectionString as "" and the file fields as they
                                    // were.
                                    AlriVanSettings.Instance.FilePathIsConnectionString = chkFilePathConn.Checked;
                                    if (chkFilePathConn.Checked == true)
                                    {
                                        if (!string.IsNullOrWhiteSpace(txtFilePathConn.Text))
                                        {
                                            AlriVanSettings.Instance.SourceConnectionString = txtFilePathConn.Text;
                                            AlriVanSettings.Instance.FilePath = string.Empty;
                                            AlriVanSettings.Instance.FilePathDBName = string.Empty;
                                            AlriVanSettings.Instance.FilePassword = string.Empty;
                                            AlriVanSettings.Instance.FileUserName = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // In file mode, the GBMS vehicle path, the file path and
                                        // the database name are copied as typed, without trimming.
                                        AlriVanSettings.Instance.VehicelsPath = txtFileGBMSVehicel.Text;
                                        AlriVanSettings.Instance.FilePath = txtFilePath.Text;
                                        AlriVanSettings.Instance.FilePathDBName = txtFilePathDBName.Text;

                                        // Blank or whitespace-only password and user boxes are
                                        // stored as empty strings rather than as the whitespace
                                        // typed.
                                        if (!string.IsNullOrWhiteSpace(txtFilePassword.Text))
                                        {
                                            AlriVanSettings.Instance.FilePassword = txtFilePassword.Text;
                                        }
                                        else
                                        {
                                            AlriVanSettings.Instance.FilePassword = string.Empty;
                                        }

                                        if (!string.IsNullOrWhiteSpace(textFileUserName.Text))
                                        {
                                            AlriVanSettings.Instance.FileUserName = textFileUserName.Text;
                                        }
                                        else
                                        {
                                            AlriVanSettings.Instance.FileUserName = string.Empty;
                                        }
                                    }

                                    // Transam, TransamDemo and MicrobizQA always take the
                                    // connection string from txtFilePathConn, whether or not the
                                    // connection-string box is ticked.
                                    if (appName == SMSApp.TransamDemo.ToString() || appName == SMSApp.Transam.ToString() || appName == SMSApp.MicrobizQA.ToString())
                                        AlriVanSettings.Instance.SourceConnectionString = txtFilePathConn.Text;

                                    // Appointment sync duration is kept only for apps the factory
                                    // supports and only when the choice is not "Never". Every
                                    // other case stores null.
                                    if (AppointmentSyncServiceFactory.IsSyncAppointmentSupported(strDB))
                                    {
                                        if (cmbSyncCalendarEvery.Text != "Never")
                                            AlriVanSettings.Instance.SyncAppointmentDuration = cmbSyncCalendarEvery.Text;
                                        else
                                            AlriVanSettings.Instance.SyncAppointmentDuration = null;
                                    }
                                    else
                                    {
                                        AlriVanSettings.Instance.SyncAppointmentDuration = null;
                                    }

                                    //Easy RO File selecetion
                                    if (strDB == SMSApp.EasyRO.ToString())
                                        AlriVanSettings.Instance.FilePath = txtFilePath.Text;
                                    #endregion

                                    #region Modified file
                                    //SQL
                                    if (cmbAppName.Text == SMSApp.ProMate.ToString()
                                            || cmbAppName.Text == SMSApp.DavBuild.ToString()
                                            || cmbAppName.Text == SMSApp.MrBody.ToString()
                                            || cmbAppName.Text == SMSApp.uKeyMenu.ToString()
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.AXIS.ToString()
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.HotTracMunisport.ToString())
                                    {
                                        #region
                                        // For this subset of SQL Server apps, the source database
                                        // path is looked up and registered with
                                        // frmInitial.FileModified. In connection-string mode, the
                                        // database name is first taken from the typed string.
                                        string strDBNameConnStr = string.Empty;
                                        if (chkConnectionString.Checked)
                                        {
                                            // Each ';'-separated part containing "Initial Catalog"
                                            // is split on '=' and its last piece is kept. For
                                            // example, "Server=x;Initial Catalog=ShopDb" gives
                                            // "ShopDb". The match is case-sensitive, and when
                                            // several parts match, the last one wins.
                                            var connArr = txtServer.Text.Split(';');
                                            if (connArr.Length > 0)
                                            {
                                                foreach (var arrData in connArr)
                                                {
                                                    if (arrData.Contains("Initial Catalog"))
                                                    {
                                                        var dbArr = arrData.Split('=');
                                                        if (dbArr.Length > 0)
                                                            strDBNameConnStr = dbArr.LastOrDefault();
                                                    }
                                                }
                                            }
                                        }

                                        // getDBPath receives the app, the account and the catalog
                                        // name found above, which is empty when not in
                                        // connection-string mode.
                                        string filePath = getDBPath(cmbAppName.Text, txtAccountId.Text, strDBNameConnStr, chkConnectionString.Checked);
                                        string dbName = string.Empty;
                                        if (!string.IsNullOrEmpty(filePath))
                                        {
                                            // The database name is the last '\'-separated piece of
                                            // the path. For example, "C:\Data\Shop.mdf" gives
                                            // "Shop.mdf". A path ending in '\' gives an empty
                                            // piece, so the stored SourceDBName is used instead.
                                            string[] arr = filePath.Split('\\');
                                            if (arr.Length > 0)
                                            {
                                                dbName = arr.LastOrDefault();
                                                if (string.IsNullOrEmpty(dbName))
                                                {
                                                    dbName = AlriVanSettings.Instance.SourceDBName;
                                                }
                                            }
                                            else
                                            {
                                                dbName = AlriVanSettings.Instance.SourceDBName;
                                            }
                                        }

                                        // FileModified is called even when getDBPath returned
                                        // nothing, with both the path and the name empty.
                                        frmInitial.FileModified(filePath, dbName);
                                        #endregion
                                    }

                                    //Files listed in FileWatcher.xml
                                    if (cmbAppName.Text == SMSApp.Tracs.ToString()
                                            || cmbAppName.Text == SMSApp.ChiefQuarovel.ToString()
                                            || cmbAppName.Text == SMSApp.ProdigyGold.ToString()
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.MotorsAccess.ToString()
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.AlriVanQuarovel5_9.ToString().Replace("_", ".")
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.Rise.ToString()
                                            || cmbAppName.Text == SMSApp.GBMS.ToString()
                                            || cmbAppName.Text == SMSApp.SimplyGenius.ToString()
                                            || cmbAppName.Text == SMSApp.ShopPro.ToString()
                                            || cmbAppName.Text == SMSApp.AudaExpress.ToString()
                                            || cmbAppName.Text == SMSApp.Palatine.ToString()
                                            || cmbAppName.Text == SMSApp.CIS.ToString())
                                    {
                                        #region
                                        // This block covers apps whose watched files are listed
                                        // per application in FileWatcher.xml.
                                        string dbName = string.Empty, filePath1Modify = string.Empty, tempPath = string.Empty;
                                        
                                        // The XML file is read from the application's base
                                        // directory. A missing or malformed file throws, and the
                                        // save ends in the catch.
                                        string xmlPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileWatcher.xml");
                                        
                                        string xml = File.ReadAllText(@xmlPath);
                                        XElement xmlDoc = XElement.Parse(xml);
                                        XmlDocument xmlDoc2 = new XmlDocument();
                                        xmlDoc2.Load(xmlPath);
                                        XmlNodeList elemList;
                                        // The element name is the app text with spaces removed.
                                        // For example, "Prodigy Gold" queries
                                        // "/Application/ProdigyGold".
                                        elemList = xmlDoc2.SelectNodes("/Application/" + cmbAppName.Text.Replace(" ", ""));

                                        // Only the first matching element is used, and each of its
                                        // child nodes is handled in turn.
                                        if (elemList.Count > 0)
                                        {
                                            foreach (XmlNode element in elemList[0].ChildNodes)
                                            {
                                                // Each child's inner text is the raw path handed to
                                                // GetDBPath for apps other than GBMS.
                                                tempPath = element.InnerText;
                                                //GBMS data and vehicle files
                                                if (cmbAppName.Text == SMSApp.GBMS.ToString())
                                                {
                                                    // GBMS ignores the XML text and joins the data and
                                                    // vehicle paths with ',' before splitting them
                                                    // again. For example, "a.dbf" and "b.dbf" give two
                                                    // entries. An empty vehicle box gives an empty
                                                    // second entry, and a comma inside a path splits it
                                                    // further.
                                                    string[] arr = string.Join(
                                                    ",", txtFilePath.Text, txtFileGBMSVehicel.Text).Split(',');

                                                    for (int i = 0; i < arr.Length; i++)
                                                    {
                                                        // Each GBMS path is resolved, named and registered
                                                        // with frmInitial separately.
                                                        filePath1Modify = GetDBPath(arr[i], cmbAppName.Text);
                                                        dbName = GetDBName(cmbAppName.Text, filePath1Modify);
                                                        frmInitial.FileModified(filePath1Modify, dbName);
                                                    }
                                                    // Because this runs inside the child loop, the GBMS
                                                    // files are registered once for every child node of
                                                    // the element.
                                                    continue;
                                                }
                                                else
                                                {

                                                    // GetDBPath resolves the listed path for the chosen
                                                    // app, and GetDBName derives the name used when the
                                                    // file is registered.
                                                    filePath1Modify = GetDBPath(tempPath, cmbAppName.Text);

                                                    //DBName
                                                    dbName = GetDBName(cmbAppName.Text, filePath1Modify);

                                                    frmInitial.FileModified(filePath1Modify, dbName);
                                                }

                                            }
                                        }
                                        #endregion
                                    }

                                    //MDB File
                                    if (cmbAppName.Text == SMSApp.Denali.ToString()
                                            || cmbAppName.Text.Replace(" ", "") == SMSApp.Rise.ToString()
                                            || cmbAppName.Text == SMSApp.GBMS.ToString()
                                            || cmbAppName.Text == SMSApp.AudaExpress.ToString()
                                            || cmbAppName.Text == SMSApp.Palatine.ToString()
                                            || cmbAppName.Text == SMSApp.TPS.ToString()
                                            || cmbAppName.Text == SMSApp.Eagle.ToString()
                                            || cmbAppName.Text == SMSApp.EvoHS.ToString())
                                    {
                                        #region
                                        // The two comma lists are trimmed so that a trailing
                                        // separator does not count as content. For example, "
                                        // a.MDB,b.MDB, " becomes "a.MDB,b.MDB".
                                        strFiles = strFiles.Trim().TrimEnd(',');
                                        strFileLessThanFMD = strFileLessThanFMD.Trim().TrimEnd(',');

                                        // A non-empty strFiles list means the user must confirm
                                        // before those files are kept. Otherwise only
                                        // strFileLessThanFMD is stored.
                                        if (strFiles.Length > 0)
                                        {
                                            if (appName == SMSApp.EvoHS.ToString() || appName == SMSApp.Eagle.ToString() || appName == SMSApp.GBMS.ToString() || appName == SMSApp.CIS.ToString())
                                            {
                                                // For EvoHS, Eagle and GBMS, the prompt shows the
                                                // file list as it is and gives no day count.
                                                resultYesNo = MessageBox.Show("The " + strFiles + " file(s) you are connecting. Do you want to still use this file(s)?",
                                                "Message", MessageBoxButtons.OKCancel);
                                            }
                                            else
                                            {
                                                // Other apps remove ".MDB" and "DBF" from the names,
                                                // case-sensitively: "CUST.DBF" shows as "CUST.". The
                                                // day count comes from the FileModifiedDays app
                                                // setting, and a missing or non-numeric value throws
                                                // into the catch.
                                                resultYesNo = MessageBox.Show("The " + strFiles.Replace(".MDB", "").Replace("DBF", "") + " file(s) you are connecting to has not been used in "+ int.Parse(ConfigurationManager.AppSettings["FileModifiedDays"].ToString())+" days.  Do you want to still use this file(s)?",
                                                "Message", MessageBoxButtons.OKCancel);
                                            }                                            
                                            if (resultYesNo == DialogResult.OK)
                                            {
                                                // Both lists are joined and the trailing comma is
                                                // removed. For example, "a.MDB" plus "" gives
                                                // "a.MDB," and then "a.MDB".
                                                AlriVanSettings.Instance.MultipleDatabase = (strFiles + "," + strFileLessThanFMD).TrimEnd(',');
                                            }
                                            else
                                            {
                                                // Cancelling restores the button and returns before
                                                // any save. The values already assigned above stay
                                                // in the singleton in memory but are not written,
                                                // because the final Save is skipped too.
                                                btnSave.Text = "Save";
                                                btnSave.Enabled = true;
                                                return;
                                            }

                                        }
                                        else
                                        {
                                            // With no file needing confirmation, MultipleDatabase
                                            // holds just the trimmed strFileLessThanFMD list.
                                            AlriVanSettings.Instance.MultipleDatabase = strFileLessThanFMD.TrimEnd(',');
                                        }
                                        #endregion
                                    }
                                    #endregion

                                    // The RSP status settings bundle the portal credentials, the
                                    // two checkboxes, and each weekday's combo choice with its
                                    // custom-time picker text.
                                    StatusReadySettings statusReady = new StatusReadySettings
                                    {
                                        BigId = txtAccountId.Text,
                                        Username = txtPortalUserName.Text,
                                        Password = txtPortalPassword.Text,
                                        AutoChangeStatus = chkStateReady.Checked,
                                        OpenWebPage = chkOpenChrome.Checked,
                                        Sunday = cmbSunday.Text,
                                        Monday = cmbMonday.Text,
                                        Tuesday = cmbTuesday.Text,
                                        Wednesday = cmbWednesday.Text,
                                        Thursday = cmbThursday.Text,
                                        Friday = cmbFriday.Text,
                                        Saturday = cmbSaturday.Text,
                                        SundayCustomTime = dtpSunday.Text,
                                        MondayCustomTime = dtpMonday.Text,
                                        TuesdayCustomTime = dtpTuesday.Text,
                                        WednesdayCustomTime = dtpWednesday.Text,
                                        ThursdayCustomTime = dtpThrusday.Text,
                                        FridayCustomTime = dtpFriday.Text,
                                        SaturdayCustomTime = dtpSaturday.Text,
                                    };

                                    // RSP settings are saved through RspClient before
                                    // AlriVanSettings is saved, so they persist even if a later
                                    // step throws.
                                    RspClient.Instance.SaveSettings(statusReady);

                                    // BusinessInformation is a three-line address block, for
                                    // example "Acme\r\n1 Main St\r\nTown, ST  12345\r\n", with the
                                    // state trimmed and two spaces before the zip.
                                    AlriVanSettings.Instance.BusinessInformation = dtAccountInfo.Rows[0]["AccountFullName"] + "\r\n" + dtAccountInfo.Rows[0]["AccountAddress1"] + "\r\n" + dtAccountInfo.Rows[0]["AccountCity"] + ", " + dtAccountInfo.Rows[0]["AccountState"].ToString().Trim() + "  " + dtAccountInfo.Rows[0]["AccountZip"] + "\r\n";
                                    // ShopInformation is the one-line form: name, city and trimmed
                                    // state separated by single spaces.
                                    AlriVanSettings.Instance.ShopInformation = dtAccountInfo.Rows[0]["AccountFullName"] + " " + dtAccountInfo.Rows[0]["AccountCity"] + " " + dtAccountInfo.Rows[0]["AccountState"].ToString().Trim();
                                    #endregion

                                    // LoadToSettings runs after every assignment above and before
                                    // the save, so it sees the values just set.
                                    LoadToSettings();

                                    // The settings are saved, reloaded and then synced through
                                    // AlriVanClient, so the client works from the stored values.
                                    AlriVanSettings.Instance.Save();
                                    AlriVanSettings.Instance.Reload();
                                    AlriVanClient.Instance.SyncAlriVanSettings();

                                    // SETTINGS_UPDATED is sent only after the save, so the service
                                    // reloads values that are already stored.
                                    ServiceUtils.SendCustomCommand(ServiceCodes.SETTINGS_UPDATED);
                                    // Each completed save is also recorded with the current
                                    // settings, tagged "Save button pressed".
                                    AlriVanClient.Instance.InsertIntoApplicationSettings("Save button pressed", AlriVanSettings.Instance);

                                    // Setting DialogResult to OK tells the caller the save
                                    // completed. After Close, the method still runs on to reset
                                    // the button and call Save once more at the end.
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // The account lookup and all settings writes are skipped, but the
                        // background worker has already been started above.
                        MessageBox.Show("AccountID is required!", "AccountID Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion

                    // The button is restored on every path through the valid-connection block
                    // except the file-age cancel, which restores it itself before returning.
                    btnSave.Text = "Save";
                    btnSave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at debug level, then reported to the error log when an
                // internet connection is present, or shown as the no-internet message when not.
                Log.Debug(ex, "Failed to save");
                if (Common.CheckInternetConnectionExistOrNot(true))
                    Common.ErrorLog("btnSave_Click: " + ex.Message.ToString(), cmbAppName.Text, txtAccountId.Text);
                else
                    PrintNoInterNetMessage();
                // The user always sees the exception message, and the return skips the final Save,
                // so nothing from this attempt is written.
                MessageBox.Show("Settings could not be saved: " + ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Runs after the try finishes. Returns inside the try and the catch skip this line.
            AlriVanSettings.Instance.Save();
        }
        /// <summary>
        /// Returns true when no portal user name is entered, which treats the RSP login as not set
        /// up rather than failed.
        /// </summary>
        private bool CheckRspConnection()
        {
            if (string.IsNullOrEmpty(txtPortalUserName.Text))
                return true;

            // A blank password is filled from the credentials stored for the account before
            // logging in. If no credentials come back, this throws into the caller's catch.
            if (string.IsNullOrEmpty(txtPortalPassword.Text))
            {
                var creds = AlriVanClient.Instance.Sms.GetRspCredentials(txtAccountId.Text);
                txtPortalPassword.Text = creds.Password;
            }

            // The fail count is reset to 0 and the soft-lock link hidden before the attempt, so a
            // manual save always gets a fresh login attempt.
            RspClient.Instance.SetFailCount(txtPortalUserName.Text,txtPortalPassword.Text,0);
            linkLabelSoftLock.Visible = false;

            // The login result decides the return value. Only a successful login stores the
            // credentials.
            var loginResult = RspClient.Instance.Login(txtPortalUserName.Text, txtPortalPassword.Text);
            if (loginResult)
            {
                // The login detail is sent with Id 0 and the account ID as BigId, together with
                // the user name and password that just worked.
                AlriVanClient.Instance.UpsertLoginDetail(new ELVIREN.MeldaZa.Data.Responses.NewLoginDetailResponse
                {
                    BigId = txtAccountId.Text,
                    Id = 0,
                    Username = txtPortalUserName.Text,
                    Password = txtPortalPassword.Text
                });
            }

            // A failed login leaves the reset fail count and the hidden link in place and returns
            // false, so the caller asks the user whether to continue.
            return loginResult;
        }
        /// <summary>
        /// Produces a SQL Server connection string in one of two modes, chosen by the
        /// connection-string checkbox.
        /// </summary>
        private string GetConnectionString()
        {
            // When ticked, the text is taken whole from the server box and only normalised by
            // the builder.
            if (chkConnectionString.Checked)
            {
                // The builder parses the typed string and returns it in normalised form. A
                // malformed string makes the constructor throw an ArgumentException.
                var connectionString = new SqlConnectionStringBuilder(txtServer.Text);
                return connectionString.ConnectionString;
            }
            else
            {
                // Otherwise the string is assembled from the server, Windows-auth, user, password
                // and database controls. For example, server ".\SQLEXPRESS" with Windows auth
                // ticked sets Integrated Security=True alongside the other values.
                var connectionString = new SqlConnectionStringBuilder()
                {
                    DataSource = txtServer.Text,
                    IntegratedSecurity = chkWindowAuth.Checked,
                    UserID = txtUsername.Text,
                    Password = txtPassword.Text,
                    InitialCatalog = cmbDBs.Text,
                };

                // Values are used untrimmed here, unlike the trimmed copies stored in the save
                // handler.
                return connectionString.ConnectionString;
            }
        }
    }
}
