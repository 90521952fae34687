namespace AlriVan
{
    partial class frmRSPScrape
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRSPId = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblRspLink = new System.Windows.Forms.Label();
            this.lblMatchRecord = new System.Windows.Forms.Label();
            this.lblMatchRecordValue = new System.Windows.Forms.Label();
            this.lblRecordNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtmembernumber = new System.Windows.Forms.TextBox();
            this.txtsmsmembernumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.txtsmsphone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.txtsmsemail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtfirstname = new System.Windows.Forms.TextBox();
            this.txtsmsfirstname = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtlastname = new System.Windows.Forms.TextBox();
            this.txtsmslastname = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtvin = new System.Windows.Forms.TextBox();
            this.txtsmsvin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtyear = new System.Windows.Forms.TextBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtmake = new System.Windows.Forms.TextBox();
            this.cmbMake = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtmodel = new System.Windows.Forms.TextBox();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txttrim = new System.Windows.Forms.TextBox();
            this.cmbTrim = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtodometer = new System.Windows.Forms.TextBox();
            this.txtsmsodometer = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtlicensestate = new System.Windows.Forms.TextBox();
            this.cmblicensestate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtlicensenumber = new System.Windows.Forms.TextBox();
            this.txtsmslicensenumber = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtronumber = new System.Windows.Forms.TextBox();
            this.txtsmsronumber = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtservicecategory = new System.Windows.Forms.TextBox();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.FindCategory = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtservicesubcategory = new System.Windows.Forms.TextBox();
            this.cmbSubCategory = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtinvoice = new System.Windows.Forms.TextBox();
            this.txtsmsinvoice = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtdiscount = new System.Windows.Forms.TextBox();
            this.txtsmsdiscount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txttotal = new System.Windows.Forms.TextBox();
            this.txtsmstotal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtrspdate = new System.Windows.Forms.TextBox();
            this.txtinvoicedate = new System.Windows.Forms.TextBox();
            this.btnrspprev = new System.Windows.Forms.Button();
            this.lblrsptotal = new System.Windows.Forms.Label();
            this.btnrspnext = new System.Windows.Forms.Button();
            this.btnsmsprev = new System.Windows.Forms.Button();
            this.lblsmstotal = new System.Windows.Forms.Label();
            this.btnsmsnext = new System.Windows.Forms.Button();
            this.pnlsmspagination = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.lblmatchedcount = new System.Windows.Forms.Label();
            this.chkRSPUpdate = new System.Windows.Forms.CheckBox();
            this.chkRspComplete = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lblupdatecount = new System.Windows.Forms.Label();
            this.lblAAACount = new System.Windows.Forms.Label();
            this.btnInsertNewRo = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pnlsmspagination.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRSPId
            // 
            this.lblRSPId.Location = new System.Drawing.Point(12, 12);
            this.lblRSPId.Size = new System.Drawing.Size(120, 13);
            this.lblRSPId.AutoSize = true;
            this.lblRSPId.Text = "";
            this.lblRSPId.Name = "lblRSPId";
            this.lblRSPId.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(140, 12);
            this.lblStatus.Size = new System.Drawing.Size(120, 13);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Text = "";
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(270, 12);
            this.lblType.Size = new System.Drawing.Size(120, 13);
            this.lblType.AutoSize = true;
            this.lblType.Text = "Type:";
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 2;
            // 
            // lblRspLink
            // 
            this.lblRspLink.Location = new System.Drawing.Point(400, 12);
            this.lblRspLink.Size = new System.Drawing.Size(300, 13);
            this.lblRspLink.AutoSize = true;
            this.lblRspLink.Text = "";
            this.lblRspLink.Name = "lblRspLink";
            this.lblRspLink.TabIndex = 3;
            // 
            // lblMatchRecord
            // 
            this.lblMatchRecord.Location = new System.Drawing.Point(12, 34);
            this.lblMatchRecord.Size = new System.Drawing.Size(200, 13);
            this.lblMatchRecord.AutoSize = true;
            this.lblMatchRecord.Text = "This Record Has Not Been Matched";
            this.lblMatchRecord.Name = "lblMatchRecord";
            this.lblMatchRecord.TabIndex = 4;
            // 
            // lblMatchRecordValue
            // 
            this.lblMatchRecordValue.Location = new System.Drawing.Point(220, 34);
            this.lblMatchRecordValue.Size = new System.Drawing.Size(200, 13);
            this.lblMatchRecordValue.AutoSize = true;
            this.lblMatchRecordValue.Text = "";
            this.lblMatchRecordValue.Name = "lblMatchRecordValue";
            this.lblMatchRecordValue.TabIndex = 5;
            // 
            // lblRecordNumber
            // 
            this.lblRecordNumber.Location = new System.Drawing.Point(700, 34);
            this.lblRecordNumber.Size = new System.Drawing.Size(30, 13);
            this.lblRecordNumber.AutoSize = true;
            this.lblRecordNumber.Text = "0";
            this.lblRecordNumber.Visible = false;
            this.lblRecordNumber.Name = "lblRecordNumber";
            this.lblRecordNumber.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(130, 59);
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "Portal (RSP)";
            this.label1.Name = "label1";
            this.label1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(420, 59);
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.AutoSize = true;
            this.label2.Text = "Shop record";
            this.label2.Name = "label2";
            this.label2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.AutoSize = true;
            this.label3.Text = "Member number";
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            // 
            // txtmembernumber
            // 
            this.txtmembernumber.Location = new System.Drawing.Point(130, 76);
            this.txtmembernumber.Size = new System.Drawing.Size(270, 20);
            this.txtmembernumber.Name = "txtmembernumber";
            this.txtmembernumber.TabIndex = 10;
            // 
            // txtsmsmembernumber
            // 
            this.txtsmsmembernumber.Location = new System.Drawing.Point(420, 76);
            this.txtsmsmembernumber.Size = new System.Drawing.Size(270, 20);
            this.txtsmsmembernumber.Name = "txtsmsmembernumber";
            this.txtsmsmembernumber.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.AutoSize = true;
            this.label4.Text = "Phone";
            this.label4.Name = "label4";
            this.label4.TabIndex = 12;
            // 
            // txtphone
            // 
            this.txtphone.Location = new System.Drawing.Point(130, 102);
            this.txtphone.Size = new System.Drawing.Size(270, 20);
            this.txtphone.Name = "txtphone";
            this.txtphone.TabIndex = 13;
            // 
            // txtsmsphone
            // 
            this.txtsmsphone.Location = new System.Drawing.Point(420, 102);
            this.txtsmsphone.Size = new System.Drawing.Size(270, 20);
            this.txtsmsphone.Name = "txtsmsphone";
            this.txtsmsphone.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Size = new System.Drawing.Size(110, 13);
            this.label5.AutoSize = true;
            this.label5.Text = "Email";
            this.label5.Name = "label5";
            this.label5.TabIndex = 15;
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(130, 128);
            this.txtemail.Size = new System.Drawing.Size(270, 20);
            this.txtemail.Name = "txtemail";
            this.txtemail.TabIndex = 16;
            // 
            // txtsmsemail
            // 
            this.txtsmsemail.Location = new System.Drawing.Point(420, 128);
            this.txtsmsemail.Size = new System.Drawing.Size(270, 20);
            this.txtsmsemail.Name = "txtsmsemail";
            this.txtsmsemail.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 157);
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.AutoSize = true;
            this.label6.Text = "First name";
            this.label6.Name = "label6";
            this.label6.TabIndex = 18;
            // 
            // txtfirstname
            // 
            this.txtfirstname.Location = new System.Drawing.Point(130, 154);
            this.txtfirstname.Size = new System.Drawing.Size(270, 20);
            this.txtfirstname.Name = "txtfirstname";
            this.txtfirstname.TabIndex = 19;
            // 
            // txtsmsfirstname
            // 
            this.txtsmsfirstname.Location = new System.Drawing.Point(420, 154);
            this.txtsmsfirstname.Size = new System.Drawing.Size(270, 20);
            this.txtsmsfirstname.Name = "txtsmsfirstname";
            this.txtsmsfirstname.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Size = new System.Drawing.Size(110, 13);
            this.label7.AutoSize = true;
            this.label7.Text = "Last name";
            this.label7.Name = "label7";
            this.label7.TabIndex = 21;
            // 
            // txtlastname
            // 
            this.txtlastname.Location = new System.Drawing.Point(130, 180);
            this.txtlastname.Size = new System.Drawing.Size(270, 20);
            this.txtlastname.Name = "txtlastname";
            this.txtlastname.TabIndex = 22;
            // 
            // txtsmslastname
            // 
            this.txtsmslastname.Location = new System.Drawing.Point(420, 180);
            this.txtsmslastname.Size = new System.Drawing.Size(270, 20);
            this.txtsmslastname.Name = "txtsmslastname";
            this.txtsmslastname.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 209);
            this.label8.Size = new System.Drawing.Size(110, 13);
            this.label8.AutoSize = true;
            this.label8.Text = "VIN";
            this.label8.Name = "label8";
            this.label8.TabIndex = 24;
            // 
            // txtvin
            // 
            this.txtvin.Location = new System.Drawing.Point(130, 206);
            this.txtvin.Size = new System.Drawing.Size(270, 20);
            this.txtvin.Name = "txtvin";
            this.txtvin.TabIndex = 25;
            // 
            // txtsmsvin
            // 
            this.txtsmsvin.Location = new System.Drawing.Point(420, 206);
            this.txtsmsvin.Size = new System.Drawing.Size(270, 20);
            this.txtsmsvin.Name = "txtsmsvin";
            this.txtsmsvin.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 235);
            this.label9.Size = new System.Drawing.Size(110, 13);
            this.label9.AutoSize = true;
            this.label9.Text = "Year";
            this.label9.Name = "label9";
            this.label9.TabIndex = 27;
            // 
            // txtyear
            // 
            this.txtyear.Location = new System.Drawing.Point(130, 232);
            this.txtyear.Size = new System.Drawing.Size(270, 20);
            this.txtyear.Name = "txtyear";
            this.txtyear.TabIndex = 28;
            // 
            // cmbYear
            // 
            this.cmbYear.Location = new System.Drawing.Point(420, 232);
            this.cmbYear.Size = new System.Drawing.Size(270, 21);
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.TabIndex = 29;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 261);
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.AutoSize = true;
            this.label10.Text = "Make";
            this.label10.Name = "label10";
            this.label10.TabIndex = 30;
            // 
            // txtmake
            // 
            this.txtmake.Location = new System.Drawing.Point(130, 258);
            this.txtmake.Size = new System.Drawing.Size(270, 20);
            this.txtmake.Name = "txtmake";
            this.txtmake.TabIndex = 31;
            // 
            // cmbMake
            // 
            this.cmbMake.Location = new System.Drawing.Point(420, 258);
            this.cmbMake.Size = new System.Drawing.Size(270, 21);
            this.cmbMake.FormattingEnabled = true;
            this.cmbMake.Name = "cmbMake";
            this.cmbMake.TabIndex = 32;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 287);
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.AutoSize = true;
            this.label11.Text = "Model";
            this.label11.Name = "label11";
            this.label11.TabIndex = 33;
            // 
            // txtmodel
            // 
            this.txtmodel.Location = new System.Drawing.Point(130, 284);
            this.txtmodel.Size = new System.Drawing.Size(270, 20);
            this.txtmodel.Name = "txtmodel";
            this.txtmodel.TabIndex = 34;
            // 
            // cmbModel
            // 
            this.cmbModel.Location = new System.Drawing.Point(420, 284);
            this.cmbModel.Size = new System.Drawing.Size(270, 21);
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.TabIndex = 35;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 313);
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.AutoSize = true;
            this.label12.Text = "Trim";
            this.label12.Name = "label12";
            this.label12.TabIndex = 36;
            // 
            // txttrim
            // 
            this.txttrim.Location = new System.Drawing.Point(130, 310);
            this.txttrim.Size = new System.Drawing.Size(270, 20);
            this.txttrim.Name = "txttrim";
            this.txttrim.TabIndex = 37;
            // 
            // cmbTrim
            // 
            this.cmbTrim.Location = new System.Drawing.Point(420, 310);
            this.cmbTrim.Size = new System.Drawing.Size(270, 21);
            this.cmbTrim.FormattingEnabled = true;
            this.cmbTrim.Name = "cmbTrim";
            this.cmbTrim.TabIndex = 38;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 339);
            this.label13.Size = new System.Drawing.Size(110, 13);
            this.label13.AutoSize = true;
            this.label13.Text = "Odometer";
            this.label13.Name = "label13";
            this.label13.TabIndex = 39;
            // 
            // txtodometer
            // 
            this.txtodometer.Location = new System.Drawing.Point(130, 336);
            this.txtodometer.Size = new System.Drawing.Size(270, 20);
            this.txtodometer.Name = "txtodometer";
            this.txtodometer.TabIndex = 40;
            // 
            // txtsmsodometer
            // 
            this.txtsmsodometer.Location = new System.Drawing.Point(420, 336);
            this.txtsmsodometer.Size = new System.Drawing.Size(270, 20);
            this.txtsmsodometer.Name = "txtsmsodometer";
            this.txtsmsodometer.TabIndex = 41;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 365);
            this.label14.Size = new System.Drawing.Size(110, 13);
            this.label14.AutoSize = true;
            this.label14.Text = "License state";
            this.label14.Name = "label14";
            this.label14.TabIndex = 42;
            // 
            // txtlicensestate
            // 
            this.txtlicensestate.Location = new System.Drawing.Point(130, 362);
            this.txtlicensestate.Size = new System.Drawing.Size(270, 20);
            this.txtlicensestate.Name = "txtlicensestate";
            this.txtlicensestate.TabIndex = 43;
            // 
            // cmblicensestate
            // 
            this.cmblicensestate.Location = new System.Drawing.Point(420, 362);
            this.cmblicensestate.Size = new System.Drawing.Size(270, 21);
            this.cmblicensestate.FormattingEnabled = true;
            this.cmblicensestate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmblicensestate.Name = "cmblicensestate";
            this.cmblicensestate.TabIndex = 44;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 391);
            this.label15.Size = new System.Drawing.Size(110, 13);
            this.label15.AutoSize = true;
            this.label15.Text = "License number";
            this.label15.Name = "label15";
            this.label15.TabIndex = 45;
            // 
            // txtlicensenumber
            // 
            this.txtlicensenumber.Location = new System.Drawing.Point(130, 388);
            this.txtlicensenumber.Size = new System.Drawing.Size(270, 20);
            this.txtlicensenumber.Name = "txtlicensenumber";
            this.txtlicensenumber.TabIndex = 46;
            // 
            // txtsmslicensenumber
            // 
            this.txtsmslicensenumber.Location = new System.Drawing.Point(420, 388);
            this.txtsmslicensenumber.Size = new System.Drawing.Size(270, 20);
            this.txtsmslicensenumber.Name = "txtsmslicensenumber";
            this.txtsmslicensenumber.TabIndex = 47;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 417);
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.AutoSize = true;
            this.label16.Text = "RO number";
            this.label16.Name = "label16";
            this.label16.TabIndex = 48;
            // 
            // txtronumber
            // 
            this.txtronumber.Location = new System.Drawing.Point(130, 414);
            this.txtronumber.Size = new System.Drawing.Size(270, 20);
            this.txtronumber.Name = "txtronumber";
            this.txtronumber.TabIndex = 49;
            // 
            // txtsmsronumber
            // 
            this.txtsmsronumber.Location = new System.Drawing.Point(420, 414);
            this.txtsmsronumber.Size = new System.Drawing.Size(270, 20);
            this.txtsmsronumber.Name = "txtsmsronumber";
            this.txtsmsronumber.TabIndex = 50;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(12, 443);
            this.label17.Size = new System.Drawing.Size(110, 13);
            this.label17.AutoSize = true;
            this.label17.Text = "Service category";
            this.label17.Name = "label17";
            this.label17.TabIndex = 51;
            // 
            // txtservicecategory
            // 
            this.txtservicecategory.Location = new System.Drawing.Point(130, 440);
            this.txtservicecategory.Size = new System.Drawing.Size(270, 20);
            this.txtservicecategory.Name = "txtservicecategory";
            this.txtservicecategory.TabIndex = 52;
            // 
            // cmbCategory
            // 
            this.cmbCategory.Location = new System.Drawing.Point(420, 440);
            this.cmbCategory.Size = new System.Drawing.Size(240, 21);
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.TabIndex = 53;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // FindCategory
            // 
            this.FindCategory.Location = new System.Drawing.Point(664, 439);
            this.FindCategory.Size = new System.Drawing.Size(26, 23);
            this.FindCategory.Text = "...";
            this.FindCategory.UseVisualStyleBackColor = true;
            this.FindCategory.Name = "FindCategory";
            this.FindCategory.TabIndex = 54;
            this.FindCategory.Click += new System.EventHandler(this.FindCategory_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 469);
            this.label18.Size = new System.Drawing.Size(110, 13);
            this.label18.AutoSize = true;
            this.label18.Text = "Service subcategory";
            this.label18.Name = "label18";
            this.label18.TabIndex = 55;
            // 
            // txtservicesubcategory
            // 
            this.txtservicesubcategory.Location = new System.Drawing.Point(130, 466);
            this.txtservicesubcategory.Size = new System.Drawing.Size(270, 20);
            this.txtservicesubcategory.Name = "txtservicesubcategory";
            this.txtservicesubcategory.TabIndex = 56;
            // 
            // cmbSubCategory
            // 
            this.cmbSubCategory.Location = new System.Drawing.Point(420, 466);
            this.cmbSubCategory.Size = new System.Drawing.Size(270, 21);
            this.cmbSubCategory.FormattingEnabled = true;
            this.cmbSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubCategory.Name = "cmbSubCategory";
            this.cmbSubCategory.TabIndex = 57;
            this.cmbSubCategory.SelectedIndexChanged += new System.EventHandler(this.cmbSubCategory_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(12, 495);
            this.label19.Size = new System.Drawing.Size(110, 13);
            this.label19.AutoSize = true;
            this.label19.Text = "Invoice total";
            this.label19.Name = "label19";
            this.label19.TabIndex = 58;
            // 
            // txtinvoice
            // 
            this.txtinvoice.Location = new System.Drawing.Point(130, 492);
            this.txtinvoice.Size = new System.Drawing.Size(270, 20);
            this.txtinvoice.Name = "txtinvoice";
            this.txtinvoice.TabIndex = 59;
            // 
            // txtsmsinvoice
            // 
            this.txtsmsinvoice.Location = new System.Drawing.Point(420, 492);
            this.txtsmsinvoice.Size = new System.Drawing.Size(270, 20);
            this.txtsmsinvoice.Name = "txtsmsinvoice";
            this.txtsmsinvoice.TabIndex = 60;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(12, 521);
            this.label20.Size = new System.Drawing.Size(110, 13);
            this.label20.AutoSize = true;
            this.label20.Text = "Discount";
            this.label20.Name = "label20";
            this.label20.TabIndex = 61;
            // 
            // txtdiscount
            // 
            this.txtdiscount.Location = new System.Drawing.Point(130, 518);
            this.txtdiscount.Size = new System.Drawing.Size(270, 20);
            this.txtdiscount.Name = "txtdiscount";
            this.txtdiscount.TabIndex = 62;
            // 
            // txtsmsdiscount
            // 
            this.txtsmsdiscount.Location = new System.Drawing.Point(420, 518);
            this.txtsmsdiscount.Size = new System.Drawing.Size(270, 20);
            this.txtsmsdiscount.Name = "txtsmsdiscount";
            this.txtsmsdiscount.TabIndex = 63;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(12, 547);
            this.label21.Size = new System.Drawing.Size(110, 13);
            this.label21.AutoSize = true;
            this.label21.Text = "Total";
            this.label21.Name = "label21";
            this.label21.TabIndex = 64;
            // 
            // txttotal
            // 
            this.txttotal.Location = new System.Drawing.Point(130, 544);
            this.txttotal.Size = new System.Drawing.Size(270, 20);
            this.txttotal.Name = "txttotal";
            this.txttotal.TabIndex = 65;
            // 
            // txtsmstotal
            // 
            this.txtsmstotal.Location = new System.Drawing.Point(420, 544);
            this.txtsmstotal.Size = new System.Drawing.Size(270, 20);
            this.txtsmstotal.Name = "txtsmstotal";
            this.txtsmstotal.TabIndex = 66;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(12, 573);
            this.label22.Size = new System.Drawing.Size(110, 13);
            this.label22.AutoSize = true;
            this.label22.Text = "Date";
            this.label22.Name = "label22";
            this.label22.TabIndex = 67;
            // 
            // txtrspdate
            // 
            this.txtrspdate.Location = new System.Drawing.Point(130, 570);
            this.txtrspdate.Size = new System.Drawing.Size(270, 20);
            this.txtrspdate.Name = "txtrspdate";
            this.txtrspdate.TabIndex = 68;
            // 
            // txtinvoicedate
            // 
            this.txtinvoicedate.Location = new System.Drawing.Point(420, 570);
            this.txtinvoicedate.Size = new System.Drawing.Size(270, 20);
            this.txtinvoicedate.Name = "txtinvoicedate";
            this.txtinvoicedate.TabIndex = 69;
            // 
            // btnrspprev
            // 
            this.btnrspprev.Location = new System.Drawing.Point(130, 602);
            this.btnrspprev.Size = new System.Drawing.Size(75, 25);
            this.btnrspprev.Text = "< Prev";
            this.btnrspprev.UseVisualStyleBackColor = true;
            this.btnrspprev.Name = "btnrspprev";
            this.btnrspprev.TabIndex = 70;
            this.btnrspprev.Click += new System.EventHandler(this.btnrspprev_Click);
            // 
            // lblrsptotal
            // 
            this.lblrsptotal.Location = new System.Drawing.Point(215, 608);
            this.lblrsptotal.Size = new System.Drawing.Size(80, 13);
            this.lblrsptotal.AutoSize = true;
            this.lblrsptotal.Text = "0  Of  0";
            this.lblrsptotal.Name = "lblrsptotal";
            this.lblrsptotal.TabIndex = 71;
            // 
            // btnrspnext
            // 
            this.btnrspnext.Location = new System.Drawing.Point(300, 602);
            this.btnrspnext.Size = new System.Drawing.Size(75, 25);
            this.btnrspnext.Text = "Next >";
            this.btnrspnext.UseVisualStyleBackColor = true;
            this.btnrspnext.Name = "btnrspnext";
            this.btnrspnext.TabIndex = 72;
            this.btnrspnext.Click += new System.EventHandler(this.btnrspnext_Click);
            // 
            // btnsmsprev
            // 
            this.btnsmsprev.Location = new System.Drawing.Point(0, 0);
            this.btnsmsprev.Size = new System.Drawing.Size(75, 25);
            this.btnsmsprev.Text = "< Prev";
            this.btnsmsprev.UseVisualStyleBackColor = true;
            this.btnsmsprev.Name = "btnsmsprev";
            this.btnsmsprev.TabIndex = 73;
            this.btnsmsprev.Click += new System.EventHandler(this.btnsmsprev_Click);
            // 
            // lblsmstotal
            // 
            this.lblsmstotal.Location = new System.Drawing.Point(85, 6);
            this.lblsmstotal.Size = new System.Drawing.Size(80, 13);
            this.lblsmstotal.AutoSize = true;
            this.lblsmstotal.Text = "0  Of  0";
            this.lblsmstotal.Name = "lblsmstotal";
            this.lblsmstotal.TabIndex = 74;
            // 
            // btnsmsnext
            // 
            this.btnsmsnext.Location = new System.Drawing.Point(170, 0);
            this.btnsmsnext.Size = new System.Drawing.Size(75, 25);
            this.btnsmsnext.Text = "Next >";
            this.btnsmsnext.UseVisualStyleBackColor = true;
            this.btnsmsnext.Name = "btnsmsnext";
            this.btnsmsnext.TabIndex = 75;
            this.btnsmsnext.Click += new System.EventHandler(this.btnsmsnext_Click);
            // 
            // pnlsmspagination
            // 
            this.pnlsmspagination.Controls.Add(this.btnsmsprev);
            this.pnlsmspagination.Controls.Add(this.lblsmstotal);
            this.pnlsmspagination.Controls.Add(this.btnsmsnext);
            this.pnlsmspagination.Location = new System.Drawing.Point(420, 602);
            this.pnlsmspagination.Size = new System.Drawing.Size(250, 26);
            this.pnlsmspagination.Visible = false;
            this.pnlsmspagination.Name = "pnlsmspagination";
            this.pnlsmspagination.TabIndex = 76;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(420, 639);
            this.label23.Size = new System.Drawing.Size(110, 13);
            this.label23.AutoSize = true;
            this.label23.Text = "Matched records:";
            this.label23.Name = "label23";
            this.label23.TabIndex = 77;
            // 
            // lblmatchedcount
            // 
            this.lblmatchedcount.Location = new System.Drawing.Point(530, 639);
            this.lblmatchedcount.Size = new System.Drawing.Size(30, 13);
            this.lblmatchedcount.AutoSize = true;
            this.lblmatchedcount.Text = "0";
            this.lblmatchedcount.Name = "lblmatchedcount";
            this.lblmatchedcount.TabIndex = 78;
            // 
            // chkRSPUpdate
            // 
            this.chkRSPUpdate.Location = new System.Drawing.Point(12, 636);
            this.chkRSPUpdate.Size = new System.Drawing.Size(120, 17);
            this.chkRSPUpdate.AutoSize = true;
            this.chkRSPUpdate.Text = "Update this order";
            this.chkRSPUpdate.Visible = false;
            this.chkRSPUpdate.Name = "chkRSPUpdate";
            this.chkRSPUpdate.TabIndex = 79;
            this.chkRSPUpdate.CheckedChanged += new System.EventHandler(this.chkRSPUpdate_CheckedChanged);
            // 
            // chkRspComplete
            // 
            this.chkRspComplete.Location = new System.Drawing.Point(150, 636);
            this.chkRspComplete.Size = new System.Drawing.Size(120, 17);
            this.chkRspComplete.AutoSize = true;
            this.chkRspComplete.Text = "Complete";
            this.chkRspComplete.Visible = false;
            this.chkRspComplete.Name = "chkRspComplete";
            this.chkRspComplete.TabIndex = 80;
            this.chkRspComplete.CheckedChanged += new System.EventHandler(this.chkRspComplete_CheckedChanged);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(12, 667);
            this.label24.Size = new System.Drawing.Size(110, 13);
            this.label24.AutoSize = true;
            this.label24.Text = "Queued updates:";
            this.label24.Name = "label24";
            this.label24.TabIndex = 81;
            // 
            // lblupdatecount
            // 
            this.lblupdatecount.Location = new System.Drawing.Point(120, 667);
            this.lblupdatecount.Size = new System.Drawing.Size(30, 13);
            this.lblupdatecount.AutoSize = true;
            this.lblupdatecount.Text = "0";
            this.lblupdatecount.Name = "lblupdatecount";
            this.lblupdatecount.TabIndex = 82;
            // 
            // lblAAACount
            // 
            this.lblAAACount.Location = new System.Drawing.Point(170, 667);
            this.lblAAACount.Size = new System.Drawing.Size(140, 13);
            this.lblAAACount.AutoSize = true;
            this.lblAAACount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAAACount.ForeColor = System.Drawing.Color.Blue;
            this.lblAAACount.Text = "AAA Mem Found 0";
            this.lblAAACount.Name = "lblAAACount";
            this.lblAAACount.TabIndex = 83;
            this.lblAAACount.Click += new System.EventHandler(this.lblAAACount_Click);
            // 
            // btnInsertNewRo
            // 
            this.btnInsertNewRo.Location = new System.Drawing.Point(420, 662);
            this.btnInsertNewRo.Size = new System.Drawing.Size(120, 25);
            this.btnInsertNewRo.Text = "New estimate";
            this.btnInsertNewRo.UseVisualStyleBackColor = true;
            this.btnInsertNewRo.Name = "btnInsertNewRo";
            this.btnInsertNewRo.TabIndex = 84;
            this.btnInsertNewRo.Click += new System.EventHandler(this.btnInsertNewRo_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(550, 662);
            this.btnUpdate.Size = new System.Drawing.Size(120, 25);
            this.btnUpdate.Text = "Send to portal";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.TabIndex = 85;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // frmRSPScrape
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 700);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repair shop portal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RSPScrape_FormClosing);
            this.Load += new System.EventHandler(this.frmRSPScrape_Load);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnInsertNewRo);
            this.Controls.Add(this.lblAAACount);
            this.Controls.Add(this.lblupdatecount);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.chkRspComplete);
            this.Controls.Add(this.chkRSPUpdate);
            this.Controls.Add(this.lblmatchedcount);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pnlsmspagination);
            this.Controls.Add(this.btnrspnext);
            this.Controls.Add(this.lblrsptotal);
            this.Controls.Add(this.btnrspprev);
            this.Controls.Add(this.txtinvoicedate);
            this.Controls.Add(this.txtrspdate);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtsmstotal);
            this.Controls.Add(this.txttotal);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtsmsdiscount);
            this.Controls.Add(this.txtdiscount);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtsmsinvoice);
            this.Controls.Add(this.txtinvoice);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmbSubCategory);
            this.Controls.Add(this.txtservicesubcategory);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.FindCategory);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.txtservicecategory);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtsmsronumber);
            this.Controls.Add(this.txtronumber);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtsmslicensenumber);
            this.Controls.Add(this.txtlicensenumber);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmblicensestate);
            this.Controls.Add(this.txtlicensestate);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtsmsodometer);
            this.Controls.Add(this.txtodometer);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbTrim);
            this.Controls.Add(this.txttrim);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.txtmodel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbMake);
            this.Controls.Add(this.txtmake);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.txtyear);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtsmsvin);
            this.Controls.Add(this.txtvin);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtsmslastname);
            this.Controls.Add(this.txtlastname);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtsmsfirstname);
            this.Controls.Add(this.txtfirstname);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtsmsemail);
            this.Controls.Add(this.txtemail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtsmsphone);
            this.Controls.Add(this.txtphone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtsmsmembernumber);
            this.Controls.Add(this.txtmembernumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRecordNumber);
            this.Controls.Add(this.lblMatchRecordValue);
            this.Controls.Add(this.lblMatchRecord);
            this.Controls.Add(this.lblRspLink);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblRSPId);
            this.Name = "frmRSPScrape";
            this.pnlsmspagination.ResumeLayout(false);
            this.pnlsmspagination.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRSPId;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblRspLink;
        private System.Windows.Forms.Label lblMatchRecord;
        private System.Windows.Forms.Label lblMatchRecordValue;
        private System.Windows.Forms.Label lblRecordNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtmembernumber;
        private System.Windows.Forms.TextBox txtsmsmembernumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtphone;
        private System.Windows.Forms.TextBox txtsmsphone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.TextBox txtsmsemail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtfirstname;
        private System.Windows.Forms.TextBox txtsmsfirstname;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtlastname;
        private System.Windows.Forms.TextBox txtsmslastname;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtvin;
        private System.Windows.Forms.TextBox txtsmsvin;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtyear;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtmake;
        private System.Windows.Forms.ComboBox cmbMake;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtmodel;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txttrim;
        private System.Windows.Forms.ComboBox cmbTrim;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtodometer;
        private System.Windows.Forms.TextBox txtsmsodometer;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtlicensestate;
        private System.Windows.Forms.ComboBox cmblicensestate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtlicensenumber;
        private System.Windows.Forms.TextBox txtsmslicensenumber;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtronumber;
        private System.Windows.Forms.TextBox txtsmsronumber;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtservicecategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Button FindCategory;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtservicesubcategory;
        private System.Windows.Forms.ComboBox cmbSubCategory;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtinvoice;
        private System.Windows.Forms.TextBox txtsmsinvoice;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtdiscount;
        private System.Windows.Forms.TextBox txtsmsdiscount;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txttotal;
        private System.Windows.Forms.TextBox txtsmstotal;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtrspdate;
        private System.Windows.Forms.TextBox txtinvoicedate;
        private System.Windows.Forms.Button btnrspprev;
        private System.Windows.Forms.Label lblrsptotal;
        private System.Windows.Forms.Button btnrspnext;
        private System.Windows.Forms.Button btnsmsprev;
        private System.Windows.Forms.Label lblsmstotal;
        private System.Windows.Forms.Button btnsmsnext;
        private System.Windows.Forms.Panel pnlsmspagination;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblmatchedcount;
        private System.Windows.Forms.CheckBox chkRSPUpdate;
        private System.Windows.Forms.CheckBox chkRspComplete;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblupdatecount;
        private System.Windows.Forms.Label lblAAACount;
        private System.Windows.Forms.Button btnInsertNewRo;
        private System.Windows.Forms.Button btnUpdate;
    }
}
