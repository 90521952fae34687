/*
 * Validates the data-source settings typed on the settings form for many source applications, and
 * fills the form back in from saved settings. Each check method reads the form's text boxes and
 * builds a path or connection string. It then tests that target, either by opening a connection or
 * by checking that a file or folder exists, and on success most checks write the result into the
 * shared AlriVanSettings singleton. The boolean parameter on these checks only decides whether a
 * success box appears; most validation failures show a message box whatever its value. When an
 * application is chosen, FillConnectionDetails routes its name to the SQL or MDF fill routine, and
 * the SQL routine restores server and login fields and rebinds the database list. Caught errors
 * are logged with Serilog and, in several methods, also sent through Common.ErrorLog when the
 * internet check passes, otherwise a no-internet message is printed.
 */
using Dapper;
using DbfDataReader;
using AlriVan.App_Code;
using AlriVan.ConnectionTest;
using AlriVan.Extensions;
using MetroFramework;
using MetroFramework.Controls;
using MongoDB.Driver;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using Serilog;
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace AlriVan
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Hands the probe to the supplied IConnectionTest, which returns the verdict and passes
        /// the error text back through the out parameter. Unlike the form-specific checks below, it
        /// writes nothing to AlriVanSettings, so callers must store any settings themselves.
        /// </summary>
        public bool CheckConnection(IConnectionTest tester, bool enableUiMessage)
        {
            string errorMessage;
            bool result = tester.TryCheckConnection(out errorMessage);

            // Silent mode lets callers use the boolean alone with no dialog in either outcome.
            if (!enableUiMessage)
            {
                return result;
            }

            if (result)
            {
                MessageBox.Show("Successfully connected", "Connection test success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return result;
            }

            // The failure box shows the tester's own error text unchanged, so what the user reads
            // depends entirely on the tester implementation.
            MessageBox.Show(errorMessage, "Connection test failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }

        /// <summary>
        /// check easy RO connection string
        /// </summary>
        public bool CheckConnectionStringForEasyRO(bool isSuccessFullMesssageShow)
        {
            try
            {
                // The catalog is the raw folder text from txtFilePath, untrimmed. Example:
                // "C:\Data" yields "DRIVER={DBISAM 4 ODBC
                // Driver};ConnectionType=Local;CatalogName=C:\Data;".
                string connString = "DRIVER={DBISAM 4 ODBC Driver};" +
                    "ConnectionType=Local;" +
                    "CatalogName=" + txtFilePath.Text + ";";

                // Any failure here propagates to the caller with no message box, because the catch
                // only rethrows; so the method either returns true or throws, and never returns
                // false.
                OdbcConnection objConnection = new OdbcConnection(connString);
                objConnection.Open();
                // The settings string is written only after Open succeeds, since an exception from
                // Open skips this line.
                AlriVanSettings.Instance.ConnectionString = connString;
                if (isSuccessFullMesssageShow)
                {
                    MessageBox.Show("Connection successfully done");
                }
                objConnection.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// check connection for MySQL
        /// </summary>
        public bool CheckConnectionForMySQL(bool isSuccessfullMessageShow)
        {
            bool IsConnection = false;
            string strConncetion = string.Empty;
            // When the checkbox is ticked, txtFilePathConn holds a complete connection string that
            // is used as is. Otherwise the same box holds only the server host, and the other
            // fields are combined with it below.
            if (chkFilePathConn.Checked)
            {
                strConncetion = txtFilePathConn.Text;
            }
            else if (!String.IsNullOrEmpty(txtFilePathConn.Text) && !String.IsNullOrEmpty(txtFilePathDBName.Text) && !String.IsNullOrEmpty(textFileUserName.Text) && !String.IsNullOrEmpty(txtFilePassword.Text) && !String.IsNullOrEmpty(txtFilePath.Text))
            {
                // All five fields must be non-empty, and the port comes from txtFilePath. Example:
                // server "db1", database "shop", user "u", password "p", port "3306" gives
                // "Server=db1;Database=shop;User ID=u;Password=p;port=3306;SslMode=none".
                strConncetion = "Server=" + txtFilePathConn.Text + ";Database=" + txtFilePathDBName.Text + ";User ID=" + textFileUserName.Text + ";Password=" + txtFilePassword.Text + ";port=" + txtFilePath.Text + ";SslMode=none";
            }
            else
            {
                IsConnection = false;
                // This prompt appears even when the caller asked for no success message, because
                // only the success box is gated by the flag.
                MessageBox.Show("Please enter all  field");

                return IsConnection;
            }
            try
            {
                // The using block disposes the connection, and IsConnection becomes true only once
                // Open has returned.
                using (MySqlConnection con = new MySqlConnection(strConncetion))
                {
                    con.Open();
                    IsConnection = true;
                    con.Close();
                }
                // Stored only when the open succeeded, so a failed test leaves the previous
                // connection string in settings.
                AlriVanSettings.Instance.ConnectionString = strConncetion;
                if (isSuccessfullMessageShow)
                {
                    MessageBox.Show("Connection successfully done");
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                IsConnection = false;
                MessageBox.Show(ex.Message);
                // The failure is sent to the remote error log only when the internet check passes,
                // tagged with the selected application and account id.
                if (Common.CheckInternetConnectionExistOrNot(true))
                {
                    Common.ErrorLog("CheckConnectionForMySQL:" + ex.Message, cmbAppName.Text, txtAccountId.Text);
                }
                else
                {
                    PrintNoInterNetMessage();
                }
            }

            return IsConnection;
        }

        /// <summary>
        /// Requires three fields: txtFilePath, which becomes the connection string;
        /// textFileUserName, which the prompt describes as the jar folder path and which is stored
        /// as FileUserName; and txtFilePathDBName, which is only checked for presence here.
        /// </summary>
        public bool CheckConnectionForTPSFile(bool isSuccessfullMessageShow)
        {
            bool isConnection = true;

            if (string.IsNullOrEmpty(txtFilePath.Text) || string.IsNullOrEmpty(textFileUserName.Text) || string.IsNullOrEmpty(txtFilePathDBName.Text))
            {
                MessageBox.Show("Please enter all required field");
                isConnection = false;
            }
            else
            {
                // A value still containing "FolderPath" is the unedited template text, so the
                // check fails, but execution still continues to the next step.
                if (textFileUserName.Text.Contains("FolderPath"))
                {
                    MessageBox.Show("Please enter Folder path for jar file");
                    isConnection = false;
                }
                // This runs on every path that gets past the required-field test, including the
                // placeholder case above, before the verdict is consulted.
                PrerequistesConstants.EnsureTpsJarExists(textFileUserName.Text);

                if (isConnection)
                {
                    // Both settings are written before the multi-database check, so they keep
                    // these values even if that check returns false.
                    AlriVanSettings.Instance.ConnectionString = txtFilePath.Text;
                    AlriVanSettings.Instance.FileUserName = textFileUserName.Text;

                    // The result of the further check becomes this method's result, and the
                    // success message flag is passed along to it.
                    return (CheckConnectionForMultipleDataBase(isSuccessfullMessageShow));
                }
            }

            return isConnection;
        }

        /// <summary>
        /// No connection is opened here: the test is only whether the folder plus file name exists
        /// on disk. A different prompt is shown for each combination of missing fields.
        /// </summary>
        public bool CheckConnectionForMeimeke(bool isSuccessFullMessageShow)
        {
            bool isConnection = false;
            // Both-empty is tested first so the user gets one combined prompt rather than being
            // told about the folder alone.
            if (string.IsNullOrWhiteSpace(txtFilePath.Text) && string.IsNullOrWhiteSpace(txtFilePathDBName.Text))
            {
                MessageBox.Show("Please enter all details");
                return isConnection;
            }
            else if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                MessageBox.Show("Please enter folder path");
                return isConnection;
            }
            else if (string.IsNullOrWhiteSpace(txtFilePathDBName.Text))
            {
                MessageBox.Show("Please enter file name");
                return isConnection;
            }
            else if ((!string.IsNullOrWhiteSpace(txtFilePath.Text) && !string.IsNullOrWhiteSpace(txtFilePathDBName.Text)))
            {
                // Plain concatenation with a backslash, untrimmed. Example: folder "C:\Shop" and
                // name "data.mdb" give "C:\Shop\data.mdb".
                string mdbFullPath = (txtFilePath.Text + "\\" + txtFilePathDBName.Text);
                if (File.Exists(mdbFullPath))
                {

                    // Unlike most checks, this one stores FilePath rather than ConnectionString
                    // and persists it at once with Save.
                    AlriVanSettings.Instance.FilePath = mdbFullPath;
                    AlriVanSettings.Instance.Save();
                    if (isSuccessFullMessageShow)
                    {
                        MessageBox.Show("Connection successfully done");
                    }
                    isConnection = true;
                    return isConnection;
                }
                else
                {
                    MessageBox.Show(txtFilePathDBName.Text + " not Exist in Folder");
                    return isConnection;
                }
            }
            else
            {
                MessageBox.Show("Please enter all details");
            }
            return isConnection;
        }

        public bool CheckConnectionForFENSALIXOne(bool isSuccessfullMessageShow)
        {
            bool isConnection = false;
            // Both paths are trimmed and must name existing files; nothing is opened, so file
            // existence is the whole test.
            if ((File.Exists(txtFilePath.Text.Trim()) && System.IO.File.Exists(txtFilePathDBName.Text.Trim())))
            {
                if (isSuccessfullMessageShow)
                {
                    MessageBox.Show("Connection successfully done");
                }
                // ConnectionString and FilePathVdb3 both take the untrimmed second path, while
                // DatabaseName is taken from the user name box.
                AlriVanSettings.Instance.ConnectionString = txtFilePathDBName.Text;
                AlriVanSettings.Instance.DatabaseName = textFileUserName.Text;
                AlriVanSettings.Instance.FilePathVdb3 = txtFilePathDBName.Text;
                isConnection = true;
            }
            else
            {
                // Shown whenever either file is missing, regardless of the message flag.
                MessageBox.Show("Please enter FilePath and FilePath Vdb3");
                isConnection = false;
            }

            return isConnection;
        }


        public bool CheckConnectionValidOrNot(bool isSuccessfullMessageShow)
        {
            bool isConnection = false;
            // Both fields must be non-blank after trimming before any disk check is made.
            if ((!string.IsNullOrEmpty(txtFilePath.Text.Trim()) && !string.IsNullOrEmpty(txtFilePathDBName.Text.Trim())))
            {
                {
                    // Only the folder's existence is tested; the company file inside it is never
                    // checked.
                    if (Directory.Exists(txtFilePath.Text.Trim()))
                    {
                        if (txtFilePathDBName.Text != string.Empty)
                        {
                            // A name that doesn't end in ".qbw" loses everything from its first
                            // dot, and then ".qbw" is appended. EndsWith is case-sensitive here,
                            // so "Books.QBW" becomes "Books.qbw", and "My.Co.txt" becomes
                            // "My.qbw".
                            if (!txtFilePathDBName.Text.EndsWith(".qbw"))
                            {
                                if (txtFilePathDBName.Text.Contains('.'))
                                {
                                    txtFilePathDBName.Text = txtFilePathDBName.Text.Substring(0, txtFilePathDBName.Text.IndexOf('.'));
                                }

                                // Replacing the whole text with itself plus the suffix simply
                                // appends ".qbw", and the result is written back into the text box
                                // the user sees.
                                txtFilePathDBName.Text = txtFilePathDBName.Text.Replace(txtFilePathDBName.Text, $"{txtFilePathDBName.Text}.qbw");
                            }
                        }

                        isConnection = true;

                        if (isSuccessfullMessageShow)
                        {
                            MessageBox.Show("Connection successfully done");
                        }

                        // Example: folder " C:\QB " and name "Books" give "C:\QB\Books.qbw" after
                        // trimming and normalising.
                        AlriVanSettings.Instance.ConnectionString = txtFilePath.Text.Trim() + "\\" + txtFilePathDBName.Text;

                        return isConnection;
                    }
                    else
                    {
                        isConnection = false;
                        MessageBox.Show("Folder path or database not exists");
                        return isConnection;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please enter all required field");
            }
            return isConnection;
        }

        /// <summary>
        /// check ShopPro connection
        /// </summary>
        public bool CheckShopProConnection(bool isSuccessfullMessageShow)
        {
            bool isConnection = false;
            try
            {
                if (string.IsNullOrEmpty(txtFilePath.Text) || string.IsNullOrEmpty(txtFilePathDBName.Text))
                {
                    isConnection = false;
                    MessageBox.Show("Please enter folder path and database name");

                    return isConnection;
                }
                else
                {
                    string folderPath = txtFilePath.Text.Trim();
                    string fileName = txtFilePathDBName.Text.Trim();

                    // The folder and the file name are both trimmed before joining. Example:
                    // "C:\ShopPro " and "shop.mdb" give "C:\ShopPro\shop.mdb".
                    string mdbFullPath = folderPath + "\\" + fileName;

                    // File existence is the whole test; the full path is stored as the connection
                    // string without being opened.
                    if (System.IO.File.Exists(mdbFullPath))
                    {
                        isConnection = true;

                        AlriVanSettings.Instance.ConnectionString = mdbFullPath;

                        if (isSuccessfullMessageShow)
                        {
                            MessageBox.Show("Connection successfully done");
                        }
                    }
                    else
                    {
                        isConnection = false;
                        MessageBox.Show(txtFilePathDBName.Text.Trim() + " not exists in folder path. please enter proper database name ");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                isConnection = false;
                MessageBox.Show(ex.Message);
            }

            return isConnection;
        }

        /// <summary>
        /// check simply genius connection
        /// </summary>
        public bool CheckSimplyGeniusConnection(bool isSuccessfullMessageShow)
        {
            bool IsConnection = false;
            try
            {
                string connstring;
                // The data source is the trimmed folder, so the OLE DB provider treats the whole
                // directory of free tables as the database.
                connstring = "Provider=vfpoledb.1;" + "Data Source=" + txtFilePath.Text.Trim();
                string dir = txtFilePath.Text.Trim();
                // The preparation step always targets the fixed file invhead.dbf inside the chosen
                // folder.
                string filePath = dir + "\\invhead.dbf";
                // This runs outside the inner try, so an exception from it, such as its own
                // connection failing to open, is handled by the outer catch, which logs and
                // reports it the same way.
                FreeFoxTable(filePath);
                // The connection is opened only as a test and is released right after it opens.
                OleDbConnection Myconnection;
                try
                {
                    Myconnection = new OleDbConnection(connstring);
                    Myconnection.Open();
                    Myconnection.Close();
                    Myconnection.Dispose();
                    IsConnection = true;
                    // Saved only after the test connection has opened and closed without error.
                    AlriVanSettings.Instance.ConnectionString = connstring;
                    if (isSuccessfullMessageShow)
                    {
                        MessageBox.Show("Connection successfully done");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to check connection");
                    if (Common.CheckInternetConnectionExistOrNot(true))
                    {
                        Common.ErrorLog("CheckSimplyGeniusConnection : " + ex.Message, cmbAppName.Text, txtAccountId.Text);
                    }
                    else
                    {
                        PrintNoInterNetMessage();
                    }
                    IsConnection = false;
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                if (Common.CheckInternetConnectionExistOrNot(true))
                {
                    Common.ErrorLog("CheckSimplyGeniusConnection : " + ex.Message, cmbAppName.Text, txtAccountId.Text);
                }
                else
                {
                    PrintNoInterNetMessage();
                }
                IsConnection = false;
                MessageBox.Show(ex.Message);
            }
            return IsConnection;
        }

        /// <summary>
        /// Opens a connection on the table's folder and runs a USE command for the table through
        /// EXECS. If that fails with an error mentioning both "cannot open file" and "dbc", it runs
        /// FREE TABLE on the same file. Afterwards it deletes the table's CDX index file if one
        /// exists.
        /// </summary>
        private void FreeFoxTable(string cTableName)//filePath --> dir +"\\Invhead.dbf"
        {
            var mydir = Path.GetDirectoryName(cTableName);
            string connstring;
            connstring = "Provider=vfpoledb.1;" + "Data Source=" + mydir;

            // Example: "C:\SG\invhead.dbf" maps to "C:\SG\invhead.CDX".
            string dcxFile = Path.ChangeExtension(cTableName, "CDX");

            OleDbConnection conn = new OleDbConnection(connstring);
            // The full table path is embedded in the command text inside square brackets, and the
            // whole thing is passed to EXECS.
            OleDbCommand cmd = new OleDbCommand("EXECS([USE " + cTableName + "])", conn);
            conn.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                // The failure is reported before recovery is attempted, so even a case that the
                // FREE TABLE step handles still reaches the error log or the no-internet message.
                if (Common.CheckInternetConnectionExistOrNot(true))
                {
                    Common.ErrorLog("FreeFoxTable : " + ex.Message, cmbAppName.Text, txtAccountId.Text);
                }
                else
                {
                    PrintNoInterNetMessage();
                }
                // The test is case-insensitive because the message is lowercased, and both
                // substrings must appear for the recovery command to run.
                if (ex.Message.ToLower().Contains("cannot open file") && ex.Message.ToLower().Contains("dbc"))
                {
                    cmd.CommandText = "EXECS([FREE TABLE " + cTableName + "])";
                    // If this second command throws, the exception leaves the method from inside
                    // the catch block and reaches the caller's handler.
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                    cmd.Dispose();
                }
            }
            conn.Close();
            conn.Dispose();

            // Reached when USE succeeded or when the error was handled above; if no CDX file
            // exists, nothing is deleted.
            if (File.Exists(dcxFile))
            {
                File.Delete(dcxFile);
            }
        }

        /// <summary>
        /// check GBMS connection
        /// </summary>
        public bool CheckGBMSConnection(bool isSuccessfullMessageShow)
        {
            bool isConnection = false;
            try
            {
                // The class fields that record which files were found are cleared on each call, so
                // a previous run's list cannot carry over.
                strFiles = string.Empty;
                strFileLessThanFMD = string.Empty;
                string filePath = string.Empty, fileName = string.Empty, usertxtfilefilepath = string.Empty;
                // Both paths are required; the placeholder check below can only turn this verdict
                // to false.
                if (string.IsNullOrWhiteSpace(txtFilePath.Text) || string.IsNullOrWhiteSpace(txtFileGBMSVehicel.Text))
                {
                    isConnection = false;
                    MessageBox.Show("Customer and Vehicles path is required");
                }
                else
                {
                    isConnection = true;
                }
                // This placeholder test is case-sensitive, so only the upper-case "FOLDERPATH"
                // template text is caught here.
                if (txtFilePath.Text.Contains("FOLDERPATH") || txtFileGBMSVehicel.Text.Contains("FOLDERPATH"))
                {
                    isConnection = false;
                    MessageBox.Show("Please enter folder path");
                }
                if (isConnection)
                {
                    if (!txtFilePath.Text.Contains("FOLDERPATH") && !string.IsNullOrEmpty(txtFilePath.Text) && !string.IsNullOrEmpty(txtFilePath.Text.Trim()))
                    {
                        filePath = txtFilePath.Text.Trim();
                        // A missing customers file fails the check. An existing file whose
                        // extension lacks "txt" leaves the verdict true but records nothing.
                        if (System.IO.File.Exists(filePath))
                        {
                            // The lowercased extension is searched for "txt", so ".txt" and ".TXT"
                            // both qualify.
                            if (System.IO.Path.GetExtension(filePath).ToLower().IndexOf("txt") > -1)
                            {
                                int index = filePath.LastIndexOf('\\');
                                if (index != -1)
                                {
                                    // Substring from the last backslash keeps that backslash, and
                                    // the Replace below strips it. Example: "C:\GBMS\cust.txt"
                                    // becomes "\cust.txt", then "cust.txt" goes into slot 0, and
                                    // strFiles becomes "Customers".
                                    fileName = filePath.Substring(index);
                                    if (!string.IsNullOrEmpty(fileName))
                                    {
                                        GBMS_DBName[0] = fileName.Replace("\\", "");
                                        strFiles = "Customers";
                                    }
                                }
                                isConnection = true;
                            }
                        }
                        else
                        {
                            isConnection = false;
                            MessageBox.Show(filePath.Split(new char[] { '\\' }).LastOrDefault() + " not Exist in Folder");
                        }
                    }

                    if (isConnection)
                    {
                        if (!txtFileGBMSVehicel.Text.Contains("FOLDERPATH") && !string.IsNullOrEmpty(txtFileGBMSVehicel.Text))
                        {
                            if (!string.IsNullOrEmpty(txtFileGBMSVehicel.Text.Trim()))
                            {
                                fileName = string.Empty;
                                filePath = txtFileGBMSVehicel.Text.Trim();

                                if (System.IO.File.Exists(filePath))
                                {
                                    if (System.IO.Path.GetExtension(filePath).ToLower().IndexOf("txt") > -1)
                                    {
                                        int index = filePath.LastIndexOf('\\');
                                        if (index != -1)
                                        {
                                            fileName = filePath.Substring(index);
                                            if (!string.IsNullOrEmpty(fileName))
                                            {
                                                // The vehicles file takes slot 0 when no customers
                                                // file was recorded; otherwise it takes slot 1 and
                                                // strFiles becomes "Customers,Vehicles".
                                                if (string.IsNullOrEmpty(strFiles))
                                                {
                                                    GBMS_DBName[0] = fileName.Replace("\\", "");
                                                    strFiles = "Vehicles";
                                                }
                                                else
                                                {
                                                    GBMS_DBName[1] = fileName.Replace("\\", "");
                                                    strFiles += ",Vehicles";
                                                }
                                            }
                                        }
                                        isConnection = true;
                                    }
                                }
                                else
                                {
                                    isConnection = false;
                                    MessageBox.Show(filePath.Split(new char[] { '\\' }).LastOrDefault() + " not Exist in Folder");
                                }
                            }
                        }
                        else
                        {
                            isConnection = false;
                            MessageBox.Show("Please enter folder path");
                        }
                    }

                    if (isConnection)
                    {
                        if (isSuccessfullMessageShow)
                        {
                            MessageBox.Show("Connection successfully done");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch logs and shows the message but doesn't call the remote error log, and
                // it leaves isConnection as it was when the exception occurred.
                Log.Error(ex, "Failed to check connection");
                MessageBox.Show(ex.Message);
            }
            return isConnection;
        }

        /// <summary>
        /// Check File Connection
        /// </summary>
        public bool CheckFENSALIXOneFileConnection(bool isSuccessfullMessageShow)
        {
            bool isConnection = false;
            try
            {
                // These file-list fields are cleared here too, even though this check records no
                // file names.
                strFiles = string.Empty;
                strFileLessThanFMD = string.Empty;
                string folderPath = string.Empty, filePath = string.Empty, fileName = string.Empty;

                // The only test is that the CSV path is non-blank and names an existing file; no
                // settings are written.
                if (string.IsNullOrWhiteSpace(txtFilePath.Text))
                {
                    isConnection = false;
                    MessageBox.Show("CSV File Path Required.");
                }
                else if (!File.Exists(txtFilePath.Text))
                {
                    isConnection = false;
                    MessageBox.Show("CSV file not found at the given location");
                }
                else
                {
                    isConnection = true;
                }
                if (isConnection)
                {
                    if (isSuccessfullMessageShow)
                    {
                        MessageBox.Show("Connection successfully done");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                MessageBox.Show(ex.Message);
            }
            return isConnection;
        }

        /// <summary>
        /// Quarovel 5.9 connection
        /// </summary>
        public bool CheckAlriVanQuarovel5_9Connection(bool isSuccessfullMessageShow)
        {
            // Works in two modes. If txtFilePathConn is filled, its text is used as a complete OLE
            // DB connection string. Otherwise a string is built from a template in the app config,
            // using the folder, database name, user name and password boxes.
            bool isConnection = false;
            if (!string.IsNullOrWhiteSpace(txtFilePathConn.Text))
            {
                string QuarovelConnection = txtFilePathConn.Text;
                // Either spelling of the placeholder means the template was left unedited, so no
                // connection attempt is made.
                if (QuarovelConnection.Contains("|FOLDERPATH|") || QuarovelConnection.Contains("|FolderPath|"))
                {
                    MessageBox.Show("Please Enter Your Folder Path");
                }
                else
                {
                    try
                    {
                        OleDbConnection quarovelConn = new OleDbConnection(QuarovelConnection);
                        quarovelConn.Open();
                        quarovelConn.Close();
                        if (isSuccessfullMessageShow)
                        {
                            MessageBox.Show("Connection successfully done");
                        }
                        AlriVanSettings.Instance.ConnectionString = QuarovelConnection;
                        // The Save button is enabled only after a successful open, in both modes.
                        btnSave.Enabled = true;
                        isConnection = true;
                        return isConnection;
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Failed to check connection");
                        isConnection = false;
                        MessageBox.Show(ex.Message);
                        return isConnection;
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(txtFilePath.Text))
            {
                string filePath = txtFilePath.Text.Trim();
                // The key must exist in the app config: a missing key yields null, and the
                // ToString call throws outside any try in this method.
                string QuarovelConnection = ConfigurationManager.AppSettings["AlriVanQuarovelV5ConnectionStringLocal"].ToString();
                if (!string.IsNullOrWhiteSpace(txtFilePathDBName.Text))
                {
                    // With a database name given, the fixed file name is cut out of the template
                    // and filePath becomes folder plus name, so that name takes its place when
                    // "|FOLDERPATH|" is replaced below.
                    QuarovelConnection = QuarovelConnection.Replace(@"\SMCORE32.mdb", "");
                    filePath = txtFilePath.Text.Trim() + "\\" + txtFilePathDBName.Text.Trim();
                }
                if (!string.IsNullOrWhiteSpace(textFileUserName.Text))
                {
                    // The token is replaced with the user name box's text only when that box is
                    // non-blank.
                    QuarovelConnection = QuarovelConnection.Replace("CMDMricStatic", textFileUserName.Text);
                }
                if (!string.IsNullOrWhiteSpace(txtFilePassword.Text))
                {
                    // A password discards the template entirely and builds a Jet 4.0 OLE DB string
                    // from the full file path and password, so the user name substitution above
                    // has no effect in this case.
                    QuarovelConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Jet OLEDB:Database Password=" + txtFilePassword.Text + ";Persist Security Info=True";
                }
                else
                {
                    // Without a password, the companion file dbsys.pps must sit in the folder;
                    // otherwise the check stops early. The message names the database, falling
                    // back to SMCORE32.mdb when no name was entered.
                    string passfile = txtFilePath.Text + "\\dbsys.pps";
                    string DBName = (!string.IsNullOrWhiteSpace(txtFilePathDBName.Text)) ? (txtFilePathDBName.Text) : "SMCORE32.mdb";
                    if (!System.IO.File.Exists(passfile))
                    {
                        MessageBox.Show("The database " + DBName + " is read protected and password protected file is missing, please copy on same folder where database exist and try again!");
                        return false;
                    }
                }

                // The upper-case placeholder gets filePath, which is the folder or folder plus
                // name, while the mixed-case one gets the raw folder text. The password-built
                // string contains neither placeholder, so these replacements leave it unchanged.
                QuarovelConnection = QuarovelConnection.Replace("|FOLDERPATH|", filePath);
                QuarovelConnection = QuarovelConnection.Replace("|FolderPath|", txtFilePath.Text);

                try
                {
                    OleDbConnection quarovelConn = new OleDbConnection(QuarovelConnection);
                    quarovelConn.Open();
                    quarovelConn.Close();

                    isConnection = true;
                    btnSave.Enabled = true;
                    if (isSuccessfullMessageShow)
                    {
                        MessageBox.Show("Connection successfully done");
                    }
                    AlriVanSettings.Instance.ConnectionString = QuarovelConnection;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to check connection");
                    isConnection = false;
                    MessageBox.Show(ex.Message);
                }
                return isConnection;
            }
            else
            {
                isConnection = false;
                MessageBox.Show("Please enter folder path and database name");
            }
            return isConnection;
        }

        /// <summary>
        /// Runs the SQL check silently, then loads the server's database list into cmbDBs and
        /// reselects the saved database. For UPF_Quorum it also fills the shop number list from the
        /// Shops table.
        /// </summary>
        private void cmbSoucedbNamesBind()
        {
            try
            {
                DataTable dtDBNames = new DataTable();
                bool isValidConn = false;
                CheckSQLConnections(false, true);
                isValidConn = true;
                // The local flag is already true at this point, so the condition reduces to the
                // class field isValidConn.
                if (!isValidConn || this.isValidConn & isValidConn)
                {
                    App_Code.SQL sql = new SQL();

                    dtDBNames = sql.GetDatabaseList(AlriVanSettings.Instance.SourceConnectionString, cmbAppName.Text, txtAccountId.Text);
                    // A null or empty list leaves cmbDBs bound to whatever it held before.
                    if (dtDBNames != null && dtDBNames.Rows.Count > 0)
                    {
                        cmbDBs.DataSource = dtDBNames;
                        cmbDBs.DisplayMember = "Name";
                        cmbDBs.ValueMember = "Id";

                    }
                    if (!string.IsNullOrEmpty(AlriVanSettings.Instance.SourceDBName))
                    {
                        // The text is set after binding so that the saved database is selected if
                        // it appears in the new list.
                        cmbDBs.Text = AlriVanSettings.Instance.SourceDBName.ToString();

                    }
                    if (SMSAppExtensions.IsInSelection(SMSApp.UPF_Quorum, cmbAppName.Text))
                    {
                        using (SqlConnection conn = new SqlConnection(AlriVanSettings.Instance.SourceConnectionString))
                        {
                            string QSql = "SELECT ShopId FROM [dbo].[Shops]";
                            // Dapper opens the connection itself when it is closed, and maps each
                            // ShopId to a string.
                            var ids = conn.Query<string>(QSql);
                            cbShopNumber.DataSource = ids;
                        }

                    }
                    else
                    {
                        // Clearing the source keeps shop numbers from a previous UPF_Quorum
                        // selection from lingering.
                        cbShopNumber.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                // Errors are logged and reported but never shown in a message box, so a failed
                // bind leaves the combos silently unchanged.
                if (!string.IsNullOrWhiteSpace(ex.Message))
                {
                    if (Common.CheckInternetConnectionExistOrNot(true))
                    {
                        Common.ErrorLog("cmbSoucedDbNamesBind: " + ex.Message, cmbAppName.Text, txtAccountId.Text);
                    }
                    else
                    {
                        PrintNoInterNetMessage();
                    }
                }
            }
        }

        /// <summary>
        /// The saved send time is restored only when auto-send is enabled, the stored time is
        /// non-blank, and the saved application name matches the selected one with spaces ignored;
        /// in every other case the picker is set to the current time. Example: saved "Shop A"
        /// matches a selection of "ShopA".
        /// </summary>
        private void SetAutoSendTimeBasedOnApplication()
        {
            var dataSendTime = AlriVanSettings.Instance.DataSendTime;
            var isAutoSendEnabled = AlriVanSettings.Instance.IsAutoSendEnabled;

            if (isAutoSendEnabled)
            {
                string time = Convert.ToString(AlriVanSettings.Instance.DataSendTime);
                if (!string.IsNullOrWhiteSpace(time))
                {
                    if (AlriVanSettings.Instance.ApplicationName.Replace(" ", "") == cmbAppName.Text.Replace(" ", ""))
                    {
                        // Parse uses the current culture; text it can't read throws, and
                        // FillConnectionDetails' catch logs the error.
                        dtpDataSendTime.Value = DateTime.Parse(time);
                    }
                    else
                    {
                        dtpDataSendTime.Value = DateTime.Now;
                    }
                }
                else
                {
                    dtpDataSendTime.Value = DateTime.Now;
                }
            }
            else
            {
                dtpDataSendTime.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// connection details bind
        /// </summary>
        private void FillConnectionDetails(string appName)
        {
            try
            {
                // The send time is set first, so it is updated even if a later branch throws.
                SetAutoSendTimeBasedOnApplication();

                // Some comparisons strip spaces from the display name before matching the enum
                // name, while others compare it exactly, so a selected name containing spaces only
                // reaches the branches that strip them.
                if (appName == SMSApp.CIECAS.ToString() ||
                    appName == SMSApp.CIECAS_New.ToString() ||
                    appName.Replace(" ", "") == SMSApp.CIECAS_FTP.ToString() ||
                     appName == SMSApp.MotorMatters.ToString() ||
                     appName == SMSApp.MM_NEW.ToString() ||
                     appName.Replace(" ", "") == SMSApp.MMWeb.ToString() ||
                     appName == SMSApp.MM_FTP.ToString() ||
                     appName.Replace(" ", "") == SMSApp.TABS_FTP.ToString() ||
                     appName == SMSApp.UPF_Quorum.ToString() ||
                     appName.Replace(" ", "") == SMSApp.Gotham.ToString() ||
                     appName.Replace(" ", "") == SMSApp.Gotham2.ToString()
                    )
                {
                    FillSqlConnectionDetails(appName);
                }
                else if (appName == SMSApp.BSIEstimatingReestimating.ToString())
                {
                    FillSqlConnectionDetails(appName);
                }
                else if (appName == SMSApp.E_ATS.ToString())
                {
                    FillSqlConnectionDetails(appName);
                }
                else if (appName == SMSApp.BSIDataAccess05x.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (SMSAppExtensions.IsInSelection(
                    SMSApp.ECHOTeam_RA,
                    appName,
                    SMSApp.ECHOTeam_G5,
                    SMSApp.ECHOTeam_RA4,
                    SMSApp.ECHOTeam_Collision,
                    SMSApp.ECHOTeam_RA4_G5,
                    SMSApp.ECHO_IMPORT,
                    SMSApp.ECHO_IMPORT_B,
                    SMSApp.ECHOTeam_EasyRO,
                    SMSApp.ECHOTeam_Legacy,
                    SMSApp.X_DataCenter))
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.MSIQore.ToString() ||
                    appName == SMSApp.DataMaster.ToString() ||
                    appName == SMSApp.ProDemand_Legacy.ToString() ||
                    appName == SMSApp.ProDemand_Legacy_2.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.FromJSON.ToString() ||
                   appName == SMSApp.AutoBase.ToString() ||
                   appName == SMSApp.MercedesBenzWorkshopsTeknik.ToString() ||
                   appName == SMSApp.SpicerParts.ToString() ||
                   appName == SMSApp.DEUTZCAT.ToString() ||
                   appName == SMSApp.Default_App.ToString() ||
                   appName == SMSApp.VMF_Auto.ToString() ||
                   appName == SMSApp.Zolten_VMF_Auto.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.CAA.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.IAP_SERVICES.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName.Replace(" ", "") == SMSApp.Mercedes.ToString())
                {
                    // The Mercedes, RepairShopr and SMSDataExport branches pass the space-stripped
                    // name onward, whereas the other branches pass appName unchanged.
                    FillMdfConnectionDetails(appName.Replace(" ", ""));
                }
                else if (appName.Replace(" ", "") == SMSApp.RepairShopr.ToString())
                {
                    FillMdfConnectionDetails(appName.Replace(" ", ""));
                }
                else if (appName.Replace(" ", "") == SMSApp.SMSDataExport.ToString().Replace("_", "."))
                {
                    FillMdfConnectionDetails(appName.Replace(" ", ""));
                }
                else if (appName == SMSApp.QorusShells.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.MinuteMenu_Eclipse.ToString())
                {
                    // This branch goes the other way: it copies the text box into settings instead
                    // of filling the form from them.
                    AlriVanSettings.Instance.FilePath = txtFilePath.Text;
                }
                else if (appName == SMSApp.iMEX.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.Efficient.ToString() || appName == SMSApp.Ely.ToString() || appName == SMSApp.eStarCuteServices.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName == SMSApp.Apitude.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName.Replace(" ", "") == SMSApp.VEI.ToString())
                {
                    FillSqlConnectionDetails(appName);
                }
                else if (appName == SMSApp.Apex_DataCenter.ToString() || appName == SMSApp.X_DataCenter.ToString())
                {
                    FillMdfConnectionDetails(appName);
                }
                else if (appName.Replace(" ", "") == SMSApp.FENSALIX_Integretation.ToString())
                {
                    // Only the account id is restored for this application.
                    this.txtAccountId.Text = AlriVanSettings.Instance.AccountID;
                }
                // The sync interval and auto-send checkbox are restored only when the selected
                // application is the saved one, compared exactly, including spaces.
                if (AlriVanSettings.Instance.ApplicationName == appName)
                {
                    cmbSyncCalendarEvery.SelectedItem = AlriVanSettings.Instance.SyncAppointmentDuration;
                    chkAutoSend.Checked = AlriVanSettings.Instance.IsAutoSendEnabled;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check connection");
                if (Common.CheckInternetConnectionExistOrNot(true))
                {
                    // Unlike the other handlers, this one tags the error with the appName argument
                    // rather than the combo's text.
                    Common.ErrorLog("FillConnectionDetails: " + ex.Message, appName, txtAccountId.Text);
                }
                else
                {
                    PrintNoInterNetMessage();
                }
            }
        }

        private void FillSqlConnectionDetails(string appName)
        {
            // Does nothing unless appName equals the saved application name exactly, so switching
            // to another application leaves the fields as they are.
            if (AlriVanSettings.Instance.ApplicationName == appName)
            {
                var defaultConn = Common.DefaultConnection(appName);
                if (AlriVanSettings.Instance.SqlIsConnectionString)
                {
                    // In connection-string mode the whole saved source string goes into the server
                    // box, falling back to the application's default string when nothing is saved.
                    if (!string.IsNullOrEmpty(AlriVanSettings.Instance.SourceConnectionString))
                    {
                        txtServer.Text = AlriVanSettings.Instance.SourceConnectionString;
                    }
                    else
                    {
                        txtServer.Text = defaultConn;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(AlriVanSettings.Instance.SqlServerName))
                    {
                        txtServer.Text = Convert.ToString(AlriVanSettings.Instance.SqlServerName);
                    }
                    chkWindowAuth.Checked = AlriVanSettings.Instance.SQlIsWindowAuthentication;
                    // The user name and password are loaded only when SQL authentication is in
                    // use.
                    if (AlriVanSettings.Instance.SQlIsWindowAuthentication == false)
                    {
                        txtUsername.Text = AlriVanSettings.Instance.SqlUsername;
                        txtPassword.Text = AlriVanSettings.Instance.SqlPassword;
                    }
                    // Carfax_4 binds its database list from MongoDB and restores the saved value
                    // by key. Other applications rebind the SQL list, which itself runs a silent
                    // connection check first.
                    if (appName == SMSApp.Carfax_4.ToString())
                    {
                        BindMongoDB(txtServer.Text);
                        cmbDBs.SelectedValue = AlriVanSettings.Instance.MongoDBValue;
                    }
                    else
                    {
                        cmbSoucedbNamesBind();
                    }
                    // The saved database is selected after binding, so it only takes effect when
                    // it is present in the freshly bound list.
                    cmbDBs.SelectedItem = AlriVanSettings.Instance.SourceDBName;
                }
                // The checkbox is set last, after the server fields have been filled for either
                // mode.
                chkConnectionString.Checked = AlriVanSettings.Instance.SqlIsConnectionString;
            }
        }
    }
}
