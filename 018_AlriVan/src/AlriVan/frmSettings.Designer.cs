namespace AlriVan
{
    partial class frmSettings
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtAccountId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAppName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.chkWindowAuth = new System.Windows.Forms.CheckBox();
            this.chkConnectionString = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbDBs = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbShopNumber = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFilePathDBName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFileGBMSVehicel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textFileUserName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFilePassword = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFilePathConn = new System.Windows.Forms.TextBox();
            this.chkFilePathConn = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTabsID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbSyncCalendarEvery = new System.Windows.Forms.ComboBox();
            this.chkAutoSend = new System.Windows.Forms.CheckBox();
            this.dtpDataSendTime = new System.Windows.Forms.DateTimePicker();
            this.chksyncAAAcategory = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numericeComparisionSensitivity = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPortalUserName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtPortalPassword = new System.Windows.Forms.TextBox();
            this.linkLabelSoftLock = new System.Windows.Forms.LinkLabel();
            this.chkStateReady = new System.Windows.Forms.CheckBox();
            this.chkOpenChrome = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMonday = new System.Windows.Forms.ComboBox();
            this.dtpMonday = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbTuesday = new System.Windows.Forms.ComboBox();
            this.dtpTuesday = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbWednesday = new System.Windows.Forms.ComboBox();
            this.dtpWednesday = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbThursday = new System.Windows.Forms.ComboBox();
            this.dtpThrusday = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbFriday = new System.Windows.Forms.ComboBox();
            this.dtpFriday = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbSaturday = new System.Windows.Forms.ComboBox();
            this.dtpSaturday = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbSunday = new System.Windows.Forms.ComboBox();
            this.dtpSunday = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericeComparisionSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "Account ID";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // txtAccountId
            // 
            this.txtAccountId.Location = new System.Drawing.Point(162, 12);
            this.txtAccountId.Size = new System.Drawing.Size(260, 20);
            this.txtAccountId.Name = "txtAccountId";
            this.txtAccountId.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.AutoSize = true;
            this.label2.Text = "Shop management system";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // cmbAppName
            // 
            this.cmbAppName.Location = new System.Drawing.Point(162, 39);
            this.cmbAppName.Size = new System.Drawing.Size(260, 21);
            this.cmbAppName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppName.FormattingEnabled = true;
            this.cmbAppName.Name = "cmbAppName";
            this.cmbAppName.TabIndex = 3;
            this.cmbAppName.SelectedIndexChanged += new System.EventHandler(this.cmbAppName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.AutoSize = true;
            this.label3.Text = "Server";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(162, 66);
            this.txtServer.Size = new System.Drawing.Size(260, 20);
            this.txtServer.Name = "txtServer";
            this.txtServer.TabIndex = 5;
            // 
            // chkWindowAuth
            // 
            this.chkWindowAuth.Location = new System.Drawing.Point(162, 93);
            this.chkWindowAuth.Size = new System.Drawing.Size(160, 17);
            this.chkWindowAuth.AutoSize = true;
            this.chkWindowAuth.Text = "Windows authentication";
            this.chkWindowAuth.Name = "chkWindowAuth";
            this.chkWindowAuth.TabIndex = 6;
            // 
            // chkConnectionString
            // 
            this.chkConnectionString.Location = new System.Drawing.Point(330, 93);
            this.chkConnectionString.Size = new System.Drawing.Size(100, 17);
            this.chkConnectionString.AutoSize = true;
            this.chkConnectionString.Text = "Connection string";
            this.chkConnectionString.Name = "chkConnectionString";
            this.chkConnectionString.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Size = new System.Drawing.Size(140, 13);
            this.label4.AutoSize = true;
            this.label4.Text = "User name";
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(162, 117);
            this.txtUsername.Size = new System.Drawing.Size(260, 20);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 147);
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.AutoSize = true;
            this.label5.Text = "Password";
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(162, 144);
            this.txtPassword.Size = new System.Drawing.Size(260, 20);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 174);
            this.label6.Size = new System.Drawing.Size(140, 13);
            this.label6.AutoSize = true;
            this.label6.Text = "Database";
            this.label6.Name = "label6";
            this.label6.TabIndex = 12;
            // 
            // cmbDBs
            // 
            this.cmbDBs.Location = new System.Drawing.Point(162, 171);
            this.cmbDBs.Size = new System.Drawing.Size(260, 21);
            this.cmbDBs.FormattingEnabled = true;
            this.cmbDBs.Name = "cmbDBs";
            this.cmbDBs.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 201);
            this.label7.Size = new System.Drawing.Size(140, 13);
            this.label7.AutoSize = true;
            this.label7.Text = "Shop number";
            this.label7.Name = "label7";
            this.label7.TabIndex = 14;
            // 
            // cbShopNumber
            // 
            this.cbShopNumber.Location = new System.Drawing.Point(162, 198);
            this.cbShopNumber.Size = new System.Drawing.Size(260, 21);
            this.cbShopNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShopNumber.FormattingEnabled = true;
            this.cbShopNumber.Name = "cbShopNumber";
            this.cbShopNumber.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 228);
            this.label8.Size = new System.Drawing.Size(140, 13);
            this.label8.AutoSize = true;
            this.label8.Text = "File path / folder";
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(162, 225);
            this.txtFilePath.Size = new System.Drawing.Size(260, 20);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 255);
            this.label9.Size = new System.Drawing.Size(140, 13);
            this.label9.AutoSize = true;
            this.label9.Text = "Database / file name";
            this.label9.Name = "label9";
            this.label9.TabIndex = 18;
            // 
            // txtFilePathDBName
            // 
            this.txtFilePathDBName.Location = new System.Drawing.Point(162, 252);
            this.txtFilePathDBName.Size = new System.Drawing.Size(260, 20);
            this.txtFilePathDBName.Name = "txtFilePathDBName";
            this.txtFilePathDBName.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 282);
            this.label10.Size = new System.Drawing.Size(140, 13);
            this.label10.AutoSize = true;
            this.label10.Text = "Vehicles file";
            this.label10.Name = "label10";
            this.label10.TabIndex = 20;
            // 
            // txtFileGBMSVehicel
            // 
            this.txtFileGBMSVehicel.Location = new System.Drawing.Point(162, 279);
            this.txtFileGBMSVehicel.Size = new System.Drawing.Size(260, 20);
            this.txtFileGBMSVehicel.Name = "txtFileGBMSVehicel";
            this.txtFileGBMSVehicel.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 309);
            this.label11.Size = new System.Drawing.Size(140, 13);
            this.label11.AutoSize = true;
            this.label11.Text = "File user name";
            this.label11.Name = "label11";
            this.label11.TabIndex = 22;
            // 
            // textFileUserName
            // 
            this.textFileUserName.Location = new System.Drawing.Point(162, 306);
            this.textFileUserName.Size = new System.Drawing.Size(260, 20);
            this.textFileUserName.Name = "textFileUserName";
            this.textFileUserName.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 336);
            this.label12.Size = new System.Drawing.Size(140, 13);
            this.label12.AutoSize = true;
            this.label12.Text = "File password";
            this.label12.Name = "label12";
            this.label12.TabIndex = 24;
            // 
            // txtFilePassword
            // 
            this.txtFilePassword.Location = new System.Drawing.Point(162, 333);
            this.txtFilePassword.Size = new System.Drawing.Size(260, 20);
            this.txtFilePassword.PasswordChar = '*';
            this.txtFilePassword.Name = "txtFilePassword";
            this.txtFilePassword.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 363);
            this.label13.Size = new System.Drawing.Size(140, 13);
            this.label13.AutoSize = true;
            this.label13.Text = "Connection";
            this.label13.Name = "label13";
            this.label13.TabIndex = 26;
            // 
            // txtFilePathConn
            // 
            this.txtFilePathConn.Location = new System.Drawing.Point(162, 360);
            this.txtFilePathConn.Size = new System.Drawing.Size(260, 20);
            this.txtFilePathConn.Name = "txtFilePathConn";
            this.txtFilePathConn.TabIndex = 27;
            // 
            // chkFilePathConn
            // 
            this.chkFilePathConn.Location = new System.Drawing.Point(162, 387);
            this.chkFilePathConn.Size = new System.Drawing.Size(200, 17);
            this.chkFilePathConn.AutoSize = true;
            this.chkFilePathConn.Text = "Use as connection string";
            this.chkFilePathConn.Name = "chkFilePathConn";
            this.chkFilePathConn.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 414);
            this.label14.Size = new System.Drawing.Size(140, 13);
            this.label14.AutoSize = true;
            this.label14.Text = "Tabs ID";
            this.label14.Name = "label14";
            this.label14.TabIndex = 29;
            // 
            // txtTabsID
            // 
            this.txtTabsID.Location = new System.Drawing.Point(162, 411);
            this.txtTabsID.Size = new System.Drawing.Size(260, 20);
            this.txtTabsID.Name = "txtTabsID";
            this.txtTabsID.TabIndex = 30;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 441);
            this.label15.Size = new System.Drawing.Size(140, 13);
            this.label15.AutoSize = true;
            this.label15.Text = "Sync calendar every";
            this.label15.Name = "label15";
            this.label15.TabIndex = 31;
            // 
            // cmbSyncCalendarEvery
            // 
            this.cmbSyncCalendarEvery.Location = new System.Drawing.Point(162, 438);
            this.cmbSyncCalendarEvery.Size = new System.Drawing.Size(260, 21);
            this.cmbSyncCalendarEvery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyncCalendarEvery.FormattingEnabled = true;
            this.cmbSyncCalendarEvery.Items.AddRange(new object[] {
            "Never",
            "15 min",
            "30 min",
            "1 hour",
            "2 hours",
            "4 hours"});
            this.cmbSyncCalendarEvery.Name = "cmbSyncCalendarEvery";
            this.cmbSyncCalendarEvery.TabIndex = 32;
            // 
            // chkAutoSend
            // 
            this.chkAutoSend.Location = new System.Drawing.Point(12, 467);
            this.chkAutoSend.Size = new System.Drawing.Size(140, 17);
            this.chkAutoSend.AutoSize = true;
            this.chkAutoSend.Text = "Auto send at";
            this.chkAutoSend.Name = "chkAutoSend";
            this.chkAutoSend.TabIndex = 33;
            // 
            // dtpDataSendTime
            // 
            this.dtpDataSendTime.Location = new System.Drawing.Point(162, 465);
            this.dtpDataSendTime.Size = new System.Drawing.Size(120, 20);
            this.dtpDataSendTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpDataSendTime.ShowUpDown = true;
            this.dtpDataSendTime.Name = "dtpDataSendTime";
            this.dtpDataSendTime.TabIndex = 34;
            // 
            // chksyncAAAcategory
            // 
            this.chksyncAAAcategory.Location = new System.Drawing.Point(12, 492);
            this.chksyncAAAcategory.Size = new System.Drawing.Size(220, 17);
            this.chksyncAAAcategory.AutoSize = true;
            this.chksyncAAAcategory.Text = "Sync AAA standard notes";
            this.chksyncAAAcategory.Name = "chksyncAAAcategory";
            this.chksyncAAAcategory.TabIndex = 35;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 519);
            this.label16.Size = new System.Drawing.Size(140, 13);
            this.label16.AutoSize = true;
            this.label16.Text = "Comparison sensitivity";
            this.label16.Name = "label16";
            this.label16.TabIndex = 36;
            // 
            // numericeComparisionSensitivity
            // 
            this.numericeComparisionSensitivity.Location = new System.Drawing.Point(162, 516);
            this.numericeComparisionSensitivity.Size = new System.Drawing.Size(80, 20);
            this.numericeComparisionSensitivity.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericeComparisionSensitivity.Name = "numericeComparisionSensitivity";
            this.numericeComparisionSensitivity.TabIndex = 37;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(460, 15);
            this.label17.Size = new System.Drawing.Size(140, 13);
            this.label17.AutoSize = true;
            this.label17.Text = "Portal user name";
            this.label17.Name = "label17";
            this.label17.TabIndex = 38;
            // 
            // txtPortalUserName
            // 
            this.txtPortalUserName.Location = new System.Drawing.Point(610, 12);
            this.txtPortalUserName.Size = new System.Drawing.Size(150, 20);
            this.txtPortalUserName.Name = "txtPortalUserName";
            this.txtPortalUserName.TabIndex = 39;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(460, 42);
            this.label18.Size = new System.Drawing.Size(140, 13);
            this.label18.AutoSize = true;
            this.label18.Text = "Portal password";
            this.label18.Name = "label18";
            this.label18.TabIndex = 40;
            // 
            // txtPortalPassword
            // 
            this.txtPortalPassword.Location = new System.Drawing.Point(610, 39);
            this.txtPortalPassword.Size = new System.Drawing.Size(150, 20);
            this.txtPortalPassword.PasswordChar = '*';
            this.txtPortalPassword.Name = "txtPortalPassword";
            this.txtPortalPassword.TabIndex = 41;
            // 
            // linkLabelSoftLock
            // 
            this.linkLabelSoftLock.Location = new System.Drawing.Point(612, 66);
            this.linkLabelSoftLock.Size = new System.Drawing.Size(160, 13);
            this.linkLabelSoftLock.AutoSize = true;
            this.linkLabelSoftLock.Text = "Portal account soft locked";
            this.linkLabelSoftLock.Visible = false;
            this.linkLabelSoftLock.Name = "linkLabelSoftLock";
            this.linkLabelSoftLock.TabIndex = 42;
            // 
            // chkStateReady
            // 
            this.chkStateReady.Location = new System.Drawing.Point(460, 88);
            this.chkStateReady.Size = new System.Drawing.Size(220, 17);
            this.chkStateReady.AutoSize = true;
            this.chkStateReady.Text = "Change the shop status automatically";
            this.chkStateReady.Name = "chkStateReady";
            this.chkStateReady.TabIndex = 43;
            // 
            // chkOpenChrome
            // 
            this.chkOpenChrome.Location = new System.Drawing.Point(460, 112);
            this.chkOpenChrome.Size = new System.Drawing.Size(220, 17);
            this.chkOpenChrome.AutoSize = true;
            this.chkOpenChrome.Text = "Open the portal page";
            this.chkOpenChrome.Name = "chkOpenChrome";
            this.chkOpenChrome.TabIndex = 44;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(460, 142);
            this.label19.Size = new System.Drawing.Size(80, 13);
            this.label19.AutoSize = true;
            this.label19.Text = "Monday";
            this.label19.Name = "label19";
            this.label19.TabIndex = 45;
            // 
            // cmbMonday
            // 
            this.cmbMonday.Location = new System.Drawing.Point(540, 139);
            this.cmbMonday.Size = new System.Drawing.Size(110, 21);
            this.cmbMonday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonday.FormattingEnabled = true;
            this.cmbMonday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbMonday.Name = "cmbMonday";
            this.cmbMonday.TabIndex = 46;
            // 
            // dtpMonday
            // 
            this.dtpMonday.Location = new System.Drawing.Point(660, 139);
            this.dtpMonday.Size = new System.Drawing.Size(100, 20);
            this.dtpMonday.CustomFormat = "hh:mm tt";
            this.dtpMonday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonday.ShowUpDown = true;
            this.dtpMonday.Name = "dtpMonday";
            this.dtpMonday.TabIndex = 47;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(460, 169);
            this.label20.Size = new System.Drawing.Size(80, 13);
            this.label20.AutoSize = true;
            this.label20.Text = "Tuesday";
            this.label20.Name = "label20";
            this.label20.TabIndex = 48;
            // 
            // cmbTuesday
            // 
            this.cmbTuesday.Location = new System.Drawing.Point(540, 166);
            this.cmbTuesday.Size = new System.Drawing.Size(110, 21);
            this.cmbTuesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTuesday.FormattingEnabled = true;
            this.cmbTuesday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbTuesday.Name = "cmbTuesday";
            this.cmbTuesday.TabIndex = 49;
            // 
            // dtpTuesday
            // 
            this.dtpTuesday.Location = new System.Drawing.Point(660, 166);
            this.dtpTuesday.Size = new System.Drawing.Size(100, 20);
            this.dtpTuesday.CustomFormat = "hh:mm tt";
            this.dtpTuesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTuesday.ShowUpDown = true;
            this.dtpTuesday.Name = "dtpTuesday";
            this.dtpTuesday.TabIndex = 50;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(460, 196);
            this.label21.Size = new System.Drawing.Size(80, 13);
            this.label21.AutoSize = true;
            this.label21.Text = "Wednesday";
            this.label21.Name = "label21";
            this.label21.TabIndex = 51;
            // 
            // cmbWednesday
            // 
            this.cmbWednesday.Location = new System.Drawing.Point(540, 193);
            this.cmbWednesday.Size = new System.Drawing.Size(110, 21);
            this.cmbWednesday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWednesday.FormattingEnabled = true;
            this.cmbWednesday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbWednesday.Name = "cmbWednesday";
            this.cmbWednesday.TabIndex = 52;
            // 
            // dtpWednesday
            // 
            this.dtpWednesday.Location = new System.Drawing.Point(660, 193);
            this.dtpWednesday.Size = new System.Drawing.Size(100, 20);
            this.dtpWednesday.CustomFormat = "hh:mm tt";
            this.dtpWednesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWednesday.ShowUpDown = true;
            this.dtpWednesday.Name = "dtpWednesday";
            this.dtpWednesday.TabIndex = 53;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(460, 223);
            this.label22.Size = new System.Drawing.Size(80, 13);
            this.label22.AutoSize = true;
            this.label22.Text = "Thursday";
            this.label22.Name = "label22";
            this.label22.TabIndex = 54;
            // 
            // cmbThursday
            // 
            this.cmbThursday.Location = new System.Drawing.Point(540, 220);
            this.cmbThursday.Size = new System.Drawing.Size(110, 21);
            this.cmbThursday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThursday.FormattingEnabled = true;
            this.cmbThursday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbThursday.Name = "cmbThursday";
            this.cmbThursday.TabIndex = 55;
            // 
            // dtpThrusday
            // 
            this.dtpThrusday.Location = new System.Drawing.Point(660, 220);
            this.dtpThrusday.Size = new System.Drawing.Size(100, 20);
            this.dtpThrusday.CustomFormat = "hh:mm tt";
            this.dtpThrusday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpThrusday.ShowUpDown = true;
            this.dtpThrusday.Name = "dtpThrusday";
            this.dtpThrusday.TabIndex = 56;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(460, 250);
            this.label23.Size = new System.Drawing.Size(80, 13);
            this.label23.AutoSize = true;
            this.label23.Text = "Friday";
            this.label23.Name = "label23";
            this.label23.TabIndex = 57;
            // 
            // cmbFriday
            // 
            this.cmbFriday.Location = new System.Drawing.Point(540, 247);
            this.cmbFriday.Size = new System.Drawing.Size(110, 21);
            this.cmbFriday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFriday.FormattingEnabled = true;
            this.cmbFriday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbFriday.Name = "cmbFriday";
            this.cmbFriday.TabIndex = 58;
            // 
            // dtpFriday
            // 
            this.dtpFriday.Location = new System.Drawing.Point(660, 247);
            this.dtpFriday.Size = new System.Drawing.Size(100, 20);
            this.dtpFriday.CustomFormat = "hh:mm tt";
            this.dtpFriday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFriday.ShowUpDown = true;
            this.dtpFriday.Name = "dtpFriday";
            this.dtpFriday.TabIndex = 59;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(460, 277);
            this.label24.Size = new System.Drawing.Size(80, 13);
            this.label24.AutoSize = true;
            this.label24.Text = "Saturday";
            this.label24.Name = "label24";
            this.label24.TabIndex = 60;
            // 
            // cmbSaturday
            // 
            this.cmbSaturday.Location = new System.Drawing.Point(540, 274);
            this.cmbSaturday.Size = new System.Drawing.Size(110, 21);
            this.cmbSaturday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaturday.FormattingEnabled = true;
            this.cmbSaturday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbSaturday.Name = "cmbSaturday";
            this.cmbSaturday.TabIndex = 61;
            // 
            // dtpSaturday
            // 
            this.dtpSaturday.Location = new System.Drawing.Point(660, 274);
            this.dtpSaturday.Size = new System.Drawing.Size(100, 20);
            this.dtpSaturday.CustomFormat = "hh:mm tt";
            this.dtpSaturday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSaturday.ShowUpDown = true;
            this.dtpSaturday.Name = "dtpSaturday";
            this.dtpSaturday.TabIndex = 62;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(460, 304);
            this.label25.Size = new System.Drawing.Size(80, 13);
            this.label25.AutoSize = true;
            this.label25.Text = "Sunday";
            this.label25.Name = "label25";
            this.label25.TabIndex = 63;
            // 
            // cmbSunday
            // 
            this.cmbSunday.Location = new System.Drawing.Point(540, 301);
            this.cmbSunday.Size = new System.Drawing.Size(110, 21);
            this.cmbSunday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSunday.FormattingEnabled = true;
            this.cmbSunday.Items.AddRange(new object[] {
            "No Change",
            "Closed",
            "Custom Time"});
            this.cmbSunday.Name = "cmbSunday";
            this.cmbSunday.TabIndex = 64;
            // 
            // dtpSunday
            // 
            this.dtpSunday.Location = new System.Drawing.Point(660, 301);
            this.dtpSunday.Size = new System.Drawing.Size(100, 20);
            this.dtpSunday.CustomFormat = "hh:mm tt";
            this.dtpSunday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSunday.ShowUpDown = true;
            this.dtpSunday.Name = "dtpSunday";
            this.dtpSunday.TabIndex = 65;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(660, 543);
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 66;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 583);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpSunday);
            this.Controls.Add(this.cmbSunday);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.dtpSaturday);
            this.Controls.Add(this.cmbSaturday);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.dtpFriday);
            this.Controls.Add(this.cmbFriday);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.dtpThrusday);
            this.Controls.Add(this.cmbThursday);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.dtpWednesday);
            this.Controls.Add(this.cmbWednesday);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.dtpTuesday);
            this.Controls.Add(this.cmbTuesday);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dtpMonday);
            this.Controls.Add(this.cmbMonday);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.chkOpenChrome);
            this.Controls.Add(this.chkStateReady);
            this.Controls.Add(this.linkLabelSoftLock);
            this.Controls.Add(this.txtPortalPassword);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtPortalUserName);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.numericeComparisionSensitivity);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chksyncAAAcategory);
            this.Controls.Add(this.dtpDataSendTime);
            this.Controls.Add(this.chkAutoSend);
            this.Controls.Add(this.cmbSyncCalendarEvery);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtTabsID);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.chkFilePathConn);
            this.Controls.Add(this.txtFilePathConn);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtFilePassword);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textFileUserName);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtFileGBMSVehicel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtFilePathDBName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbShopNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbDBs);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkConnectionString);
            this.Controls.Add(this.chkWindowAuth);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbAppName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAccountId);
            this.Controls.Add(this.label1);
            this.Name = "frmSettings";
            ((System.ComponentModel.ISupportInitialize)(this.numericeComparisionSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAccountId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAppName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.CheckBox chkWindowAuth;
        private System.Windows.Forms.CheckBox chkConnectionString;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbDBs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbShopNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFilePathDBName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtFileGBMSVehicel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textFileUserName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFilePassword;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtFilePathConn;
        private System.Windows.Forms.CheckBox chkFilePathConn;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTabsID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbSyncCalendarEvery;
        private System.Windows.Forms.CheckBox chkAutoSend;
        private System.Windows.Forms.DateTimePicker dtpDataSendTime;
        private System.Windows.Forms.CheckBox chksyncAAAcategory;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericeComparisionSensitivity;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPortalUserName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPortalPassword;
        private System.Windows.Forms.LinkLabel linkLabelSoftLock;
        private System.Windows.Forms.CheckBox chkStateReady;
        private System.Windows.Forms.CheckBox chkOpenChrome;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbMonday;
        private System.Windows.Forms.DateTimePicker dtpMonday;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbTuesday;
        private System.Windows.Forms.DateTimePicker dtpTuesday;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbWednesday;
        private System.Windows.Forms.DateTimePicker dtpWednesday;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbThursday;
        private System.Windows.Forms.DateTimePicker dtpThrusday;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbFriday;
        private System.Windows.Forms.DateTimePicker dtpFriday;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cmbSaturday;
        private System.Windows.Forms.DateTimePicker dtpSaturday;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbSunday;
        private System.Windows.Forms.DateTimePicker dtpSunday;
        private System.Windows.Forms.Button btnSave;
    }
}
