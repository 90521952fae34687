using System.Windows.Forms;

namespace ELVIREN.MeldaZa.Presentation.NotificationApp.Forms
{
    partial class SimpleSettingsForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxShop = new System.Windows.Forms.GroupBox();
            this.cmbAppName = new System.Windows.Forms.ComboBox();
            this.labelAppName = new System.Windows.Forms.Label();
            this.groupBoxDb = new System.Windows.Forms.GroupBox();
            this.btnLoadDatabases = new System.Windows.Forms.Button();
            this.cmbDatabaseName = new System.Windows.Forms.ComboBox();
            this.btnLoadServers = new System.Windows.Forms.Button();
            this.cmbServerName = new System.Windows.Forms.ComboBox();
            this.lblTestResult = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.txtSqlPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.txtSqlUsername = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.rbSqlAuth = new System.Windows.Forms.RadioButton();
            this.rbWindowsAuth = new System.Windows.Forms.RadioButton();
            this.labelDb = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.groupBoxAccount = new System.Windows.Forms.GroupBox();
            this.txtAccountId = new System.Windows.Forms.TextBox();
            this.labelAccount = new System.Windows.Forms.Label();
            this.groupBoxNotifications = new System.Windows.Forms.GroupBox();
            this.chkUpdateDatabase = new System.Windows.Forms.CheckBox();
            this.chkEnableAppointmentNotification = new System.Windows.Forms.CheckBox();
            this.chkEnableNotification = new System.Windows.Forms.CheckBox();
            this.btnTestAlert = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxShop.SuspendLayout();
            this.groupBoxDb.SuspendLayout();
            this.groupBoxAccount.SuspendLayout();
            this.groupBoxNotifications.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxShop
            // 
            this.groupBoxShop.Controls.Add(this.cmbAppName);
            this.groupBoxShop.Controls.Add(this.labelAppName);
            this.groupBoxShop.Location = new System.Drawing.Point(12, 12);
            this.groupBoxShop.Name = "groupBoxShop";
            this.groupBoxShop.Size = new System.Drawing.Size(480, 56);
            this.groupBoxShop.TabIndex = 0;
            this.groupBoxShop.TabStop = false;
            this.groupBoxShop.Text = "Shop Management System";
            // 
            // cmbAppName
            // 
            this.cmbAppName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppName.FormattingEnabled = true;
            this.cmbAppName.Location = new System.Drawing.Point(130, 22);
            this.cmbAppName.Name = "cmbAppName";
            this.cmbAppName.Size = new System.Drawing.Size(330, 23);
            this.cmbAppName.TabIndex = 1;
            this.cmbAppName.SelectedIndexChanged += new System.EventHandler(this.CmbAppName_SelectedIndexChanged);
            // 
            // labelAppName
            // 
            this.labelAppName.AutoSize = true;
            this.labelAppName.Location = new System.Drawing.Point(16, 25);
            this.labelAppName.Name = "labelAppName";
            this.labelAppName.Size = new System.Drawing.Size(74, 15);
            this.labelAppName.TabIndex = 0;
            this.labelAppName.Text = "Shop System:";
            // 
            // groupBoxDb
            // 
            this.groupBoxDb.Controls.Add(this.btnLoadDatabases);
            this.groupBoxDb.Controls.Add(this.cmbDatabaseName);
            this.groupBoxDb.Controls.Add(this.btnLoadServers);
            this.groupBoxDb.Controls.Add(this.cmbServerName);
            this.groupBoxDb.Controls.Add(this.lblTestResult);
            this.groupBoxDb.Controls.Add(this.btnTestConnection);
            this.groupBoxDb.Controls.Add(this.txtSqlPassword);
            this.groupBoxDb.Controls.Add(this.labelPassword);
            this.groupBoxDb.Controls.Add(this.txtSqlUsername);
            this.groupBoxDb.Controls.Add(this.labelUser);
            this.groupBoxDb.Controls.Add(this.rbSqlAuth);
            this.groupBoxDb.Controls.Add(this.rbWindowsAuth);
            this.groupBoxDb.Controls.Add(this.labelDb);
            this.groupBoxDb.Controls.Add(this.labelServer);
            this.groupBoxDb.Location = new System.Drawing.Point(12, 74);
            this.groupBoxDb.Name = "groupBoxDb";
            this.groupBoxDb.Size = new System.Drawing.Size(480, 192);
            this.groupBoxDb.TabIndex = 1;
            this.groupBoxDb.TabStop = false;
            this.groupBoxDb.Text = "Database Connection (SQL Server)";
            // 
            // btnLoadDatabases
            // 
            this.btnLoadDatabases.Location = new System.Drawing.Point(360, 52);
            this.btnLoadDatabases.Name = "btnLoadDatabases";
            this.btnLoadDatabases.Size = new System.Drawing.Size(100, 25);
            this.btnLoadDatabases.TabIndex = 5;
            this.btnLoadDatabases.Text = "Load Databases";
            this.btnLoadDatabases.UseVisualStyleBackColor = true;
            this.btnLoadDatabases.Click += new System.EventHandler(this.BtnLoadDatabases_Click);
            // 
            // cmbDatabaseName
            // 
            this.cmbDatabaseName.FormattingEnabled = true;
            this.cmbDatabaseName.Location = new System.Drawing.Point(130, 53);
            this.cmbDatabaseName.Name = "cmbDatabaseName";
            this.cmbDatabaseName.Size = new System.Drawing.Size(224, 23);
            this.cmbDatabaseName.TabIndex = 4;
            // 
            // btnLoadServers
            // 
            this.btnLoadServers.Location = new System.Drawing.Point(360, 21);
            this.btnLoadServers.Name = "btnLoadServers";
            this.btnLoadServers.Size = new System.Drawing.Size(100, 25);
            this.btnLoadServers.TabIndex = 2;
            this.btnLoadServers.Text = "Load Servers";
            this.btnLoadServers.UseVisualStyleBackColor = true;
            this.btnLoadServers.Click += new System.EventHandler(this.BtnLoadServers_Click);
            // 
            // cmbServerName
            // 
            this.cmbServerName.FormattingEnabled = true;
            this.cmbServerName.Location = new System.Drawing.Point(130, 22);
            this.cmbServerName.Name = "cmbServerName";
            this.cmbServerName.Size = new System.Drawing.Size(224, 23);
            this.cmbServerName.TabIndex = 1;
            // 
            // lblTestResult
            // 
            this.lblTestResult.AutoSize = true;
            this.lblTestResult.Location = new System.Drawing.Point(160, 160);
            this.lblTestResult.Name = "lblTestResult";
            this.lblTestResult.Size = new System.Drawing.Size(0, 15);
            this.lblTestResult.TabIndex = 13;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(19, 155);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(130, 25);
            this.btnTestConnection.TabIndex = 12;
            this.btnTestConnection.Text = "Test Connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.BtnTestConnection_Click);
            // 
            // txtSqlPassword
            // 
            this.txtSqlPassword.Location = new System.Drawing.Point(315, 120);
            this.txtSqlPassword.Name = "txtSqlPassword";
            this.txtSqlPassword.PasswordChar = '*';
            this.txtSqlPassword.Size = new System.Drawing.Size(145, 23);
            this.txtSqlPassword.TabIndex = 11;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(245, 123);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(60, 15);
            this.labelPassword.TabIndex = 10;
            this.labelPassword.Text = "Password:";
            // 
            // txtSqlUsername
            // 
            this.txtSqlUsername.Location = new System.Drawing.Point(85, 120);
            this.txtSqlUsername.Name = "txtSqlUsername";
            this.txtSqlUsername.Size = new System.Drawing.Size(145, 23);
            this.txtSqlUsername.TabIndex = 9;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(16, 123);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(63, 15);
            this.labelUser.TabIndex = 8;
            this.labelUser.Text = "Username:";
            // 
            // rbSqlAuth
            // 
            this.rbSqlAuth.AutoSize = true;
            this.rbSqlAuth.Location = new System.Drawing.Point(248, 88);
            this.rbSqlAuth.Name = "rbSqlAuth";
            this.rbSqlAuth.Size = new System.Drawing.Size(158, 19);
            this.rbSqlAuth.TabIndex = 7;
            this.rbSqlAuth.Text = "SQL Server Authentication";
            this.rbSqlAuth.UseVisualStyleBackColor = true;
            this.rbSqlAuth.CheckedChanged += new System.EventHandler(this.AuthType_CheckedChanged);
            // 
            // rbWindowsAuth
            // 
            this.rbWindowsAuth.AutoSize = true;
            this.rbWindowsAuth.Checked = true;
            this.rbWindowsAuth.Location = new System.Drawing.Point(85, 88);
            this.rbWindowsAuth.Name = "rbWindowsAuth";
            this.rbWindowsAuth.Size = new System.Drawing.Size(150, 19);
            this.rbWindowsAuth.TabIndex = 6;
            this.rbWindowsAuth.TabStop = true;
            this.rbWindowsAuth.Text = "Windows Authentication";
            this.rbWindowsAuth.UseVisualStyleBackColor = true;
            this.rbWindowsAuth.CheckedChanged += new System.EventHandler(this.AuthType_CheckedChanged);
            // 
            // labelDb
            // 
            this.labelDb.AutoSize = true;
            this.labelDb.Location = new System.Drawing.Point(16, 56);
            this.labelDb.Name = "labelDb";
            this.labelDb.Size = new System.Drawing.Size(93, 15);
            this.labelDb.TabIndex = 3;
            this.labelDb.Text = "Database Name:";
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(16, 25);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(77, 15);
            this.labelServer.TabIndex = 0;
            this.labelServer.Text = "Server Name:";
            // 
            // groupBoxAccount
            // 
            this.groupBoxAccount.Controls.Add(this.txtAccountId);
            this.groupBoxAccount.Controls.Add(this.labelAccount);
            this.groupBoxAccount.Location = new System.Drawing.Point(12, 272);
            this.groupBoxAccount.Name = "groupBoxAccount";
            this.groupBoxAccount.Size = new System.Drawing.Size(480, 56);
            this.groupBoxAccount.TabIndex = 2;
            this.groupBoxAccount.TabStop = false;
            this.groupBoxAccount.Text = "Account Information";
            // 
            // txtAccountId
            // 
            this.txtAccountId.Location = new System.Drawing.Point(130, 22);
            this.txtAccountId.Name = "txtAccountId";
            this.txtAccountId.Size = new System.Drawing.Size(330, 23);
            this.txtAccountId.TabIndex = 1;
            // 
            // labelAccount
            // 
            this.labelAccount.AutoSize = true;
            this.labelAccount.Location = new System.Drawing.Point(16, 25);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(107, 15);
            this.labelAccount.TabIndex = 0;
            this.labelAccount.Text = "AlriVan Account ID:";
            // 
            // groupBoxNotifications
            // 
            this.groupBoxNotifications.Controls.Add(this.chkUpdateDatabase);
            this.groupBoxNotifications.Controls.Add(this.chkEnableAppointmentNotification);
            this.groupBoxNotifications.Controls.Add(this.chkEnableNotification);
            this.groupBoxNotifications.Location = new System.Drawing.Point(12, 334);
            this.groupBoxNotifications.Name = "groupBoxNotifications";
            this.groupBoxNotifications.Size = new System.Drawing.Size(480, 92);
            this.groupBoxNotifications.TabIndex = 3;
            this.groupBoxNotifications.TabStop = false;
            this.groupBoxNotifications.Text = "Notification Preferences";
            // 
            // chkUpdateDatabase
            // 
            this.chkUpdateDatabase.AutoSize = true;
            this.chkUpdateDatabase.Location = new System.Drawing.Point(19, 66);
            this.chkUpdateDatabase.Name = "chkUpdateDatabase";
            this.chkUpdateDatabase.Size = new System.Drawing.Size(278, 19);
            this.chkUpdateDatabase.TabIndex = 2;
            this.chkUpdateDatabase.Text = "Update membership status to shop database (VAST)";
            this.chkUpdateDatabase.UseVisualStyleBackColor = true;
            // 
            // chkEnableAppointmentNotification
            // 
            this.chkEnableAppointmentNotification.AutoSize = true;
            this.chkEnableAppointmentNotification.Location = new System.Drawing.Point(19, 44);
            this.chkEnableAppointmentNotification.Name = "chkEnableAppointmentNotification";
            this.chkEnableAppointmentNotification.Size = new System.Drawing.Size(232, 19);
            this.chkEnableAppointmentNotification.TabIndex = 1;
            this.chkEnableAppointmentNotification.Text = "Enable appointment notification (VAST)";
            this.chkEnableAppointmentNotification.UseVisualStyleBackColor = true;
            // 
            // chkEnableNotification
            // 
            this.chkEnableNotification.AutoSize = true;
            this.chkEnableNotification.Checked = true;
            this.chkEnableNotification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableNotification.Location = new System.Drawing.Point(19, 22);
            this.chkEnableNotification.Name = "chkEnableNotification";
            this.chkEnableNotification.Size = new System.Drawing.Size(229, 19);
            this.chkEnableNotification.TabIndex = 0;
            this.chkEnableNotification.Text = "Enable AAA membership notification";
            this.chkEnableNotification.UseVisualStyleBackColor = true;
            // 
            // btnTestAlert
            // 
            this.btnTestAlert.Location = new System.Drawing.Point(12, 438);
            this.btnTestAlert.Name = "btnTestAlert";
            this.btnTestAlert.Size = new System.Drawing.Size(100, 28);
            this.btnTestAlert.TabIndex = 4;
            this.btnTestAlert.Text = "Test Alert";
            this.btnTestAlert.UseVisualStyleBackColor = true;
            this.btnTestAlert.Click += new System.EventHandler(this.BtnTestAlert_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(392, 438);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save Settings";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(298, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // SimpleSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 478);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTestAlert);
            this.Controls.Add(this.groupBoxNotifications);
            this.Controls.Add(this.groupBoxAccount);
            this.Controls.Add(this.groupBoxDb);
            this.Controls.Add(this.groupBoxShop);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlriVan Notification Settings";
            this.Load += new System.EventHandler(this.SimpleSettingsForm_Load);
            this.groupBoxShop.ResumeLayout(false);
            this.groupBoxShop.PerformLayout();
            this.groupBoxDb.ResumeLayout(false);
            this.groupBoxDb.PerformLayout();
            this.groupBoxAccount.ResumeLayout(false);
            this.groupBoxAccount.PerformLayout();
            this.groupBoxNotifications.ResumeLayout(false);
            this.groupBoxNotifications.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxShop;
        private System.Windows.Forms.ComboBox cmbAppName;
        private System.Windows.Forms.Label labelAppName;

        private System.Windows.Forms.GroupBox groupBoxDb;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.ComboBox cmbServerName;
        private System.Windows.Forms.Button btnLoadServers;

        private System.Windows.Forms.Label labelDb;
        private System.Windows.Forms.ComboBox cmbDatabaseName;
        private System.Windows.Forms.Button btnLoadDatabases;

        private System.Windows.Forms.RadioButton rbSqlAuth;
        private System.Windows.Forms.RadioButton rbWindowsAuth;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TextBox txtSqlUsername;
        private System.Windows.Forms.TextBox txtSqlPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Label lblTestResult;

        private System.Windows.Forms.GroupBox groupBoxAccount;
        private System.Windows.Forms.TextBox txtAccountId;
        private System.Windows.Forms.Label labelAccount;

        private System.Windows.Forms.GroupBox groupBoxNotifications;
        private System.Windows.Forms.CheckBox chkEnableNotification;
        private System.Windows.Forms.CheckBox chkEnableAppointmentNotification;
        private System.Windows.Forms.CheckBox chkUpdateDatabase;

        private System.Windows.Forms.Button btnTestAlert;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
