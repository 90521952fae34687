/*
 * Lets the user view and edit the notification settings held in the shared settings object and
 * save them to a fixed file path. On load it fills the shop-system list, copies stored values into
 * the controls (taken from the in-memory Instance, else read from the file, else defaults), then
 * enables or hides controls to match. The server and database lists are built on the thread pool
 * and merged back into the combo boxes, keeping whatever the user already typed. Two test buttons
 * check the SQL connection and show a sample alert. Save checks three required fields, writes
 * every control back into Instance, creating it if absent, and closes with OK only after the file
 * write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ELVIREN.MeldaZa.Application.Membership.Services;
using Serilog;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Forms
{
    public partial class SimpleSettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Optional; when null, BtnTestAlert_Click shows a NotificationForm directly instead of
        /// going through the service.
        /// </summary>
        private readonly INotificationService? _notificationService;

        /// <summary>
        /// The parameter defaults to null, so the form can be opened without a notification
        /// service; only the test alert depends on it.
        /// </summary>
        public SimpleSettingsForm(INotificationService? notificationService = null)
        {
            InitializeComponent();
            // Any failure while loading the icon is swallowed, so a missing icon never stops the
            // form from opening; the form then keeps its default icon.
            try
            {
                this.Icon = ELVIREN.MeldaZa.Presentation.NotificationApp.Services.AppIconHelper.GetAppIcon();
            }
            catch { }

            _notificationService = notificationService;
        }

        /// <summary>
        /// The order matters: the dropdown must be filled before LoadCurrentSettings selects an
        /// item in it, and UpdateControlStates runs last so that the enabled and visible states
        /// match the loaded auth mode and shop system.
        /// </summary>
        private void SimpleSettingsForm_Load(object? sender, EventArgs e)
        {
            PopulateAppDropdown();
            LoadCurrentSettings();
            UpdateControlStates();
        }

        /// <summary>
        /// The list is cleared first, so a repeated Load does not add duplicates. The items are the
        /// enum names as strings, and LoadCurrentSettings matches the stored ApplicationName
        /// against exactly these strings.
        /// </summary>
        private void PopulateAppDropdown()
        {
            cmbAppName.Items.Clear();
            cmbAppName.Items.Add(ELVIREN.MeldaZa.Application.ShopManagement.Constants.SMSApp.Mango.ToString());
            cmbAppName.Items.Add(ELVIREN.MeldaZa.Application.ShopManagement.Constants.SMSApp.VAMA.ToString());
            cmbAppName.Items.Add(ELVIREN.MeldaZa.Application.ShopManagement.Constants.SMSApp.VAST.ToString());
        }

        private void LoadCurrentSettings()
        {
            // This is a three-step fallback: the shared Instance, then the settings file, then a
            // new default object. The object loaded here is local only and is not stored into
            // Instance; BtnSave_Click creates Instance itself if it is still null.
            var settings = ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.Instance;
            if (settings == null)
            {
                settings = ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.ReadFromFile(ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath);
                if (settings == null)
                {
                    settings = new ELVIREN.MeldaZa.Domain.Options.AlriVanSettings();
                    settings.SettingsFilePath = ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath;
                }
            }

            // Items.Contains compares the strings exactly, so a stored value that differs in case,
            // or that is missing or empty, falls back to Mango. For example, "vast" would select
            // Mango, not VAST.
            if (!string.IsNullOrEmpty(settings!.ApplicationName) && cmbAppName.Items.Contains(settings.ApplicationName))
            {
                cmbAppName.SelectedItem = settings.ApplicationName;
            }
            else
            {
                cmbAppName.SelectedItem = ELVIREN.MeldaZa.Application.ShopManagement.Constants.SMSApp.Mango.ToString();
            }

            // Text is used rather than SelectedItem because both lists stay empty until the Load
            // buttons are pressed, so the saved names show as free text.
            cmbServerName.Text = settings.SqlServerName ?? string.Empty;
            cmbDatabaseName.Text = settings.SourceDBName ?? string.Empty;

            // Checking one radio button in the group unchecks the other and raises
            // AuthType_CheckedChanged.
            if (settings.SQlIsWindowAuthentication)
            {
                rbWindowsAuth.Checked = true;
            }
            else
            {
                rbSqlAuth.Checked = true;
            }

            txtSqlUsername.Text = settings.SqlUsername ?? string.Empty;
            txtSqlPassword.Text = settings.SqlPassword ?? string.Empty;
            txtAccountId.Text = settings.AccountID ?? string.Empty;

            chkEnableNotification.Checked = settings.EnableNotification;
            chkEnableAppointmentNotification.Checked = settings.EnableAppointmentNotification;
            chkUpdateDatabase.Checked = settings.UpdateDatabase;
        }

        /// <summary>
        /// Username and password are enabled only for SQL authentication. Their text is kept while
        /// they are disabled, and BtnSave_Click still saves it.
        /// </summary>
        private void UpdateControlStates()
        {
            bool isSqlAuth = rbSqlAuth.Checked;
            txtSqlUsername.Enabled = isSqlAuth;
            txtSqlPassword.Enabled = isSqlAuth;

            // Show/hide VAST-specific checkboxes based on selected shop system
            string selectedApp = cmbAppName.SelectedItem?.ToString() ?? string.Empty;
            // The comparison ignores case. No selection gives an empty string and therefore isVast
            // is false. The hidden checkboxes keep their checked state, and BtnSave_Click saves
            // that state whatever their visibility.
            bool isVast = string.Equals(selectedApp, ELVIREN.MeldaZa.Application.ShopManagement.Constants.SMSApp.VAST.ToString(), StringComparison.OrdinalIgnoreCase);

            chkEnableAppointmentNotification.Visible = isVast;
            chkUpdateDatabase.Visible = isVast;
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice (once for the
        /// uncheck, once for the check). This does no harm because UpdateControlStates only
        /// recomputes the state.
        /// </summary>
        private void AuthType_CheckedChanged(object? sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void CmbAppName_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateControlStates();
        }

        /// <summary>
        /// The button is disabled and the wait cursor is shown during discovery. The finally block
        /// restores both even when discovery throws.
        /// </summary>
        private async void BtnLoadServers_Click(object? sender, EventArgs e)
        {
            btnLoadServers.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            lblTestResult.ForeColor = Color.DarkGoldenrod;
            lblTestResult.Text = "Discovering SQL servers...";

            try
            {
                // Registry reads, service enumeration and network browsing can block, so they run
                // on the thread pool. The code after await continues on the UI thread, where it is
                // allowed to touch the controls.
                var discovered = await System.Threading.Tasks.Task.Run(() => DiscoverSqlServers());

                // The typed text is captured before the item list is rebuilt, so the user's entry
                // can be restored afterwards.
                string currentText = cmbServerName.Text.Trim();
                cmbServerName.Items.Clear();
                foreach (var server in discovered)
                {
                    cmbServerName.Items.Add(server);
                }

                // There are three cases. Text that matches a discovered entry is selected; text
                // that does not match is kept as free text; an empty box takes the first
                // discovered entry. For example, a typed ".\SQLEXPRESS" that is also discovered
                // becomes the selected item.
                if (!string.IsNullOrEmpty(currentText) && cmbServerName.Items.Contains(currentText))
                {
                    cmbServerName.SelectedItem = currentText;
                }
                else if (!string.IsNullOrEmpty(currentText))
                {
                    cmbServerName.Text = currentText;
                }
                else if (cmbServerName.Items.Count > 0)
                {
                    cmbServerName.SelectedIndex = 0;
                }

                lblTestResult.ForeColor = Color.Green;
                lblTestResult.Text = $"Discovered {discovered.Count} SQL Server instance(s).";
                // The dropdown is opened so the user sees the new list at once.
                cmbServerName.DroppedDown = true;
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to discover SQL Server instances");
                lblTestResult.ForeColor = Color.Red;
                lblTestResult.Text = "Failed to discover servers: " + ex.Message;
            }
            finally
            {
                btnLoadServers.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The method gathers local instance names from the registry and from Windows services,
        /// turns them into connection aliases, and then adds servers found by the network
        /// enumerator. Each source has its own try block, so one failing source does not stop the
        /// others. The sets ignore case, so an alias reached by several sources appears only once.
        /// </summary>
        private List<string> DiscoverSqlServers()
        {
            HashSet<string> results = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> detectedInstances = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // 1. Detect from Windows Registry (Installed Instances)
            try
            {
                // Both registry views are read because 64-bit and 32-bit installs register under
                // different views. A name listed in both views is stored once.
                var views = new[] { Microsoft.Win32.RegistryView.Registry64, Microsoft.Win32.RegistryView.Registry32 };
                foreach (var view in views)
                {
                    try
                    {
                        using (var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, view))
                        using (var sqlKey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server"))
                        {
                            if (sqlKey != null)
                            {
                                // InstalledInstances is read as a multi-string value. A value of
                                // any other type gives null through "as" and is skipped.
                                var instancesObj = sqlKey.GetValue("InstalledInstances") as string[];
                                if (instancesObj != null)
                                {
                                    foreach (string inst in instancesObj)
                                    {
                                        if (!string.IsNullOrWhiteSpace(inst))
                                        {
                                            detectedInstances.Add(inst.Trim());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Debug(ex, "Failed reading registry view {View} for SQL instances", view);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "Registry SQL instance discovery failed");
            }

            // 2. Detect from Running Windows Services
            try
            {
                // GetServices lists installed services whatever their status, so a stopped
                // instance is still found. The default instance uses the service name MSSQLSERVER;
                // named instances use "MSSQL$" plus the instance name.
                var services = System.ServiceProcess.ServiceController.GetServices();
                foreach (var svc in services)
                {
                    string name = svc.ServiceName;
                    if (string.Equals(name, "MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                    {
                        detectedInstances.Add("MSSQLSERVER");
                    }
                    else if (name.StartsWith("MSSQL$", StringComparison.OrdinalIgnoreCase))
                    {
                        // Substring(6) removes the six-character "MSSQL$" prefix; for example,
                        // "MSSQL$SQLEXPRESS" gives "SQLEXPRESS".
                        string instName = name.Substring(6).Trim();
                        if (!string.IsNullOrEmpty(instName))
                        {
                            detectedInstances.Add(instName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "Windows service SQL instance discovery failed");
            }

            // Compile aliases
            string machineName = System.Environment.MachineName;
            // Each instance becomes three aliases. With machine name "PC1", the default instance
            // gives ".", "(local)" and "PC1", and "SQLEXPRESS" gives ".\SQLEXPRESS",
            // "(local)\SQLEXPRESS" and "PC1\SQLEXPRESS".
            foreach (string instance in detectedInstances)
            {
                if (string.Equals(instance, "MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                {
                    // Default instance aliases
                    results.Add(".");
                    results.Add("(local)");
                    results.Add(machineName);
                }
                else
                {
                    results.Add($".\\{instance}");
                    results.Add($"(local)\\{instance}");
                    results.Add($"{machineName}\\{instance}");
                }
            }

            // Fall back to local aliases when nothing was detected
            if (results.Count == 0)
            {
                // These entries are added only when neither the registry nor the services found
                // anything. The check runs before the network enumeration, so servers found on the
                // network do not suppress these local guesses.
                results.Add(".");
                results.Add(".\\SQLEXPRESS");
                results.Add("(local)");
            }

            // 3. Try Microsoft System.Data SqlClient SqlDataSourceEnumerator (can return network servers if broadcasting is on)
            try
            {
                // Rows with a blank server name are skipped. Rows for this machine also get the
                // "." and "(local)" forms, and the set merges them with the aliases already built
                // from the registry and services.
                var dataTable = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dataTable != null)
                {
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        string? serverName = row["ServerName"]?.ToString()?.Trim();
                        string? instanceName = row["InstanceName"]?.ToString()?.Trim();

                        if (!string.IsNullOrWhiteSpace(serverName))
                        {
                            if (string.IsNullOrWhiteSpace(instanceName))
                            {
                                results.Add(serverName);
                                if (string.Equals(serverName, machineName, StringComparison.OrdinalIgnoreCase))
                                {
                                    results.Add(".");
                                    results.Add("(local)");
                                }
                            }
                            else
                            {
                                results.Add($"{serverName}\\{instanceName}");
                                if (string.Equals(serverName, machineName, StringComparison.OrdinalIgnoreCase))
                                {
                                    results.Add($".\\{instanceName}");
                                    results.Add($"(local)\\{instanceName}");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "SqlDataSourceEnumerator failed");
            }

            // The list keeps the set's enumeration order and is not sorted.
            return results.ToList();
        }

        private async void BtnLoadDatabases_Click(object? sender, EventArgs e)
        {
            // Validation happens before the UI is locked, so a missing server name returns early
            // without touching the button or the cursor.
            string serverName = cmbServerName.Text.Trim();
            if (string.IsNullOrWhiteSpace(serverName))
            {
                MessageBox.Show(
                    "Please enter or select a SQL Server name first.",
                    "Validation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                cmbServerName.Focus();
                return;
            }

            btnLoadDatabases.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            lblTestResult.ForeColor = Color.DarkGoldenrod;
            lblTestResult.Text = "Loading databases from server...";

            try
            {
                // The control values are read here on the UI thread, because the lambda below runs
                // on a pool thread and must not access the controls.
                bool isWindowsAuth = rbWindowsAuth.Checked;
                string username = txtSqlUsername.Text.Trim();
                string password = txtSqlPassword.Text.Trim();

                var dbList = await System.Threading.Tasks.Task.Run(async () =>
                {
                    // The connection goes to master because no user database has been chosen yet.
                    // A 10-second timeout bounds the wait on a server that does not respond.
                    var connBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder
                    {
                        DataSource = serverName,
                        InitialCatalog = "master",
                        IntegratedSecurity = isWindowsAuth,
                        ConnectTimeout = 10
                    };

                    if (!isWindowsAuth)
                    {
                        connBuilder.UserID = username;
                        connBuilder.Password = password;
                    }

                    var results = new List<string>();
                    using var conn = new System.Data.SqlClient.SqlConnection(connBuilder.ConnectionString);
                    await conn.OpenAsync();

                    // The query leaves out the four system databases and any database that is not
                    // online, and sorts the names.
                    string query = @"SELECT name FROM sys.databases 
                                     WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') 
                                     AND state_desc = 'ONLINE' 
                                     ORDER BY name";

                    // If the first query throws, the fallback query runs on the same open
                    // connection. If the fallback also fails, the exception reaches the outer
                    // catch, and the user sees both the red label and a message box.
                    try
                    {
                        using var cmd = new System.Data.SqlClient.SqlCommand(query, conn);
                        using var reader = await cmd.ExecuteReaderAsync();
                        while (await reader.ReadAsync())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }
                    catch
                    {
                        // Retry without the state filter
                        string fallbackQuery = @"SELECT name FROM sys.databases 
                                                 WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb') 
                                                 ORDER BY name";

                        using var cmd = new System.Data.SqlClient.SqlCommand(fallbackQuery, conn);
                        using var reader = await cmd.ExecuteReaderAsync();
                        while (await reader.ReadAsync())
                        {
                            results.Add(reader.GetString(0));
                        }
                    }

                    return results;
                });

                // The list is refilled and the typed name restored using the same three cases as
                // BtnLoadServers_Click.
                string currentText = cmbDatabaseName.Text.Trim();
                cmbDatabaseName.Items.Clear();
                foreach (var db in dbList)
                {
                    cmbDatabaseName.Items.Add(db);
                }

                if (!string.IsNullOrEmpty(currentText) && cmbDatabaseName.Items.Contains(currentText))
                {
                    cmbDatabaseName.SelectedItem = currentText;
                }
                else if (!string.IsNullOrEmpty(currentText))
                {
                    cmbDatabaseName.Text = currentText;
                }
                else if (cmbDatabaseName.Items.Count > 0)
                {
                    cmbDatabaseName.SelectedIndex = 0;
                }

                lblTestResult.ForeColor = Color.Green;
                lblTestResult.Text = $"Loaded {dbList.Count} database(s).";
                cmbDatabaseName.DroppedDown = true;
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to load databases from SQL Server {Server}", serverName);
                lblTestResult.ForeColor = Color.Red;
                lblTestResult.Text = "Failed to load databases: " + ex.Message;

                MessageBox.Show(
                    "Could not connect to SQL Server to load databases:\n" + ex.Message,
                    "Database Load Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                btnLoadDatabases.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This method is shared by the connection test (5 seconds) and Save (15 seconds). An empty
        /// database box falls back to master; for example, server "." with no database gives a
        /// connection to master on ".". Credentials are added only when Windows authentication is
        /// off.
        /// </summary>
        private string BuildSqlConnectionString(int timeoutSeconds = 15)
        {
            string server = cmbServerName.Text.Trim();
            string database = cmbDatabaseName.Text.Trim();

            var builder = new System.Data.SqlClient.SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = string.IsNullOrEmpty(database) ? "master" : database,
                IntegratedSecurity = rbWindowsAuth.Checked,
                ConnectTimeout = timeoutSeconds
            };

            if (!rbWindowsAuth.Checked)
            {
                builder.UserID = txtSqlUsername.Text.Trim();
                builder.Password = txtSqlPassword.Text.Trim();
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// The test only opens and disposes a connection; it runs no query. Unlike the load
        /// buttons, it does not change the cursor.
        /// </summary>
        private async void BtnTestConnection_Click(object? sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbServerName.Text))
            {
                MessageBox.Show(
                    "Please enter or select a SQL Server name.",
                    "Validation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                cmbServerName.Focus();
                return;
            }

            btnTestConnection.Enabled = false;
            lblTestResult.ForeColor = Color.DarkGoldenrod;
            lblTestResult.Text = "Testing connection...";

            try
            {
                // The string is built on the UI thread because it reads the controls. The 5-second
                // timeout keeps the test short on a server that cannot be reached.
                string connectionString = BuildSqlConnectionString(5);
                bool success = await System.Threading.Tasks.Task.Run(async () =>
                {
                    using var conn = new System.Data.SqlClient.SqlConnection(connectionString);
                    await conn.OpenAsync();
                    return true;
                });

                // The lambda either returns true or throws, so any failure is reported by the
                // catch block.
                if (success)
                {
                    lblTestResult.ForeColor = Color.Green;
                    lblTestResult.Text = "Connection successful!";
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Test connection failed");
                lblTestResult.ForeColor = Color.Red;
                lblTestResult.Text = "Connection failed: " + ex.Message;
            }
            finally
            {
                btnTestConnection.Enabled = true;
            }
        }

        private void BtnTestAlert_Click(object? sender, EventArgs e)
        {
            if (_notificationService != null)
            {
                _notificationService.ShowCustomerIsMemberAlert("Test Customer is an active AAA Member (ID: AAA-123456789) on Repair Order #1001.");
            }
            else
            {
                // Fallback preview
                var form = new NotificationForm();
                // Show is modeless, so the settings dialog stays usable while the preview is open.
                form.SetNotification("AAA Member Notification (Test)", "Test Customer is an active AAA Member on Repair Order #1001.", Color.FromArgb(0, 51, 153));
                form.Show();
            }
        }

        private void BtnSave_Click(object? sender, EventArgs e)
        {
            // Validate required fields
            if (string.IsNullOrWhiteSpace(cmbServerName.Text))
            {
                MessageBox.Show(
                    "Please enter or select a SQL Server name.",
                    "Validation Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                cmbServerName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(cmbDatabaseName.Text))
            {
                MessageBox.Show(
                    "Please enter or select a Database name.",
                    "Validation Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                cmbDatabaseName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(txtAccountId.Text))
            {
                MessageBox.Show(
                    "Please enter your AlriVan Account ID.",
                    "Validation Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                txtAccountId.Focus();
                return;
            }

            // Instance is created here when absent, so code that reads Instance after the dialog
            // closes sees the saved values.
            if (ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.Instance == null)
            {
                ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.Instance = new ELVIREN.MeldaZa.Domain.Options.AlriVanSettings();
                ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.Instance.SettingsFilePath = ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath;
            }

            var settings = ELVIREN.MeldaZa.Domain.Options.AlriVanSettings.Instance!;
            // The path is set on every save, even for an existing Instance, so it always matches
            // the path passed to Save below.
            settings.SettingsFilePath = ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath;
            settings.ApplicationName = cmbAppName.SelectedItem?.ToString();
            settings.SqlServerName = cmbServerName.Text.Trim();
            settings.SourceDBName = cmbDatabaseName.Text.Trim();
            settings.SQlIsWindowAuthentication = rbWindowsAuth.Checked;
            settings.SqlUsername = txtSqlUsername.Text.Trim();
            settings.SqlPassword = txtSqlPassword.Text.Trim();

            // Build compiled connection string
            string compiledConn = BuildSqlConnectionString(15);
            settings.SourceConnectionString = compiledConn;

            settings.AccountID = txtAccountId.Text.Trim();

            settings.EnableNotification = chkEnableNotification.Checked;
            settings.EnableAppointmentNotification = chkEnableAppointmentNotification.Checked;
            settings.UpdateDatabase = chkUpdateDatabase.Checked;

            try
            {
                // Instance has already been updated at this point, so the in-memory values change
                // even if writing the file throws. On failure the dialog stays open with an error
                // message, and OK is set only after a successful write.
                settings.Save(ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath);
                Log.Information("Notification app settings saved successfully to {Path}", ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to save settings to {Path}", ELVIREN.MeldaZa.Domain.Constants.Paths.AlriVanNotificationSettingsPath);
                MessageBox.Show(
                    "Failed to save settings: " + ex.Message,
                    "Save Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer also makes this button the CancelButton and gives it DialogResult Cancel,
        /// so Esc closes the form the same way.
        /// </summary>
        private void BtnCancel_Click(object? sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
