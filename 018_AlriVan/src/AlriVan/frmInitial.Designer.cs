namespace AlriVan
{
    partial class frmInitial
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendRecords = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPortal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblLastSend = new System.Windows.Forms.Label();
            this.btnSendRecords = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnPortal = new System.Windows.Forms.Button();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.trayMenu;
            this.notifyIcon.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon.Text = "AlriVan";
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSendRecords,
            this.menuSettings,
            this.menuPortal,
            this.menuExit});
            this.trayMenu.Name = "trayMenu";
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Text = "Open";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSendRecords
            // 
            this.menuSendRecords.Name = "menuSendRecords";
            this.menuSendRecords.Text = "Send Records Now";
            this.menuSendRecords.Click += new System.EventHandler(this.btnSendRecords_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "Settings";
            this.menuSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // menuPortal
            // 
            this.menuPortal.Name = "menuPortal";
            this.menuPortal.Text = "Portal Matching";
            this.menuPortal.Click += new System.EventHandler(this.btnPortal_Click);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(12, 12);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Text = "";
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(12, 42);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "";
            // 
            // lblLastSend
            // 
            this.lblLastSend.AutoSize = true;
            this.lblLastSend.Location = new System.Drawing.Point(12, 86);
            this.lblLastSend.Name = "lblLastSend";
            this.lblLastSend.Text = "";
            // 
            // btnSendRecords
            // 
            this.btnSendRecords.Location = new System.Drawing.Point(12, 116);
            this.btnSendRecords.Name = "btnSendRecords";
            this.btnSendRecords.Size = new System.Drawing.Size(130, 30);
            this.btnSendRecords.Text = "Send Records Now";
            this.btnSendRecords.UseVisualStyleBackColor = true;
            this.btnSendRecords.Click += new System.EventHandler(this.btnSendRecords_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(148, 116);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(100, 30);
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnPortal
            // 
            this.btnPortal.Location = new System.Drawing.Point(254, 116);
            this.btnPortal.Name = "btnPortal";
            this.btnPortal.Size = new System.Drawing.Size(120, 30);
            this.btnPortal.Text = "Portal Matching";
            this.btnPortal.UseVisualStyleBackColor = true;
            this.btnPortal.Click += new System.EventHandler(this.btnPortal_Click);
            // 
            // frmInitial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 160);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblLastSend);
            this.Controls.Add(this.btnSendRecords);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnPortal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmInitial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlriVan";
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSendRecords;
        private System.Windows.Forms.ToolStripMenuItem menuSettings;
        private System.Windows.Forms.ToolStripMenuItem menuPortal;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblLastSend;
        private System.Windows.Forms.Button btnSendRecords;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnPortal;
    }
}
