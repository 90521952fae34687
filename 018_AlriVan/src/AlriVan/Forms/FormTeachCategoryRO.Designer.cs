namespace AlriVan.Forms
{
    partial class FormTeachCategoryRO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTeachCategoryRO));
            this.modernPanel1 = new DevLib.ModernUI.Forms.ModernPanel();
            this.modernRadioButtonShareWithNetwork = new DevLib.ModernUI.Forms.ModernRadioButton();
            this.modernRadioButtonForMyShopOnly = new DevLib.ModernUI.Forms.ModernRadioButton();
            this.modernButtonSave = new DevLib.ModernUI.Forms.ModernButton();
            this.modernButtonCancel = new DevLib.ModernUI.Forms.ModernButton();
            this.modernTextBoxSubCategory = new DevLib.ModernUI.Forms.ModernTextBox();
            this.modernLabel6 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernTextBoxCategory = new DevLib.ModernUI.Forms.ModernTextBox();
            this.modernLabel5 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernTextBoxRoMax = new DevLib.ModernUI.Forms.ModernTextBox();
            this.modernLabel4 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernTextBoxRoMin = new DevLib.ModernUI.Forms.ModernTextBox();
            this.modernLabel3 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernTextBoxRoItem = new DevLib.ModernUI.Forms.ModernTextBox();
            this.modernLabel2 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernLabel1 = new DevLib.ModernUI.Forms.ModernLabel();
            this.modernPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modernPanel1
            // 
            this.modernPanel1.Controls.Add(this.modernRadioButtonShareWithNetwork);
            this.modernPanel1.Controls.Add(this.modernRadioButtonForMyShopOnly);
            this.modernPanel1.Controls.Add(this.modernButtonSave);
            this.modernPanel1.Controls.Add(this.modernButtonCancel);
            this.modernPanel1.Controls.Add(this.modernTextBoxSubCategory);
            this.modernPanel1.Controls.Add(this.modernLabel6);
            this.modernPanel1.Controls.Add(this.modernTextBoxCategory);
            this.modernPanel1.Controls.Add(this.modernLabel5);
            this.modernPanel1.Controls.Add(this.modernTextBoxRoMax);
            this.modernPanel1.Controls.Add(this.modernLabel4);
            this.modernPanel1.Controls.Add(this.modernTextBoxRoMin);
            this.modernPanel1.Controls.Add(this.modernLabel3);
            this.modernPanel1.Controls.Add(this.modernTextBoxRoItem);
            this.modernPanel1.Controls.Add(this.modernLabel2);
            this.modernPanel1.Controls.Add(this.modernLabel1);
            this.modernPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modernPanel1.HorizontalScrollBarSize = 10;
            this.modernPanel1.Location = new System.Drawing.Point(0, 0);
            this.modernPanel1.Name = "modernPanel1";
            this.modernPanel1.Size = new System.Drawing.Size(556, 354);
            this.modernPanel1.TabIndex = 0;
            this.modernPanel1.UseHorizontalBarColor = true;
            this.modernPanel1.UseStyleColors = false;
            this.modernPanel1.UseVerticalBarColor = true;
            this.modernPanel1.VerticalScrollBarSize = 10;
            // 
            // modernRadioButtonShareWithNetwork
            // 
            this.modernRadioButtonShareWithNetwork.AutoSize = true;
            this.modernRadioButtonShareWithNetwork.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernRadioButtonShareWithNetwork.Location = new System.Drawing.Point(204, 162);
            this.modernRadioButtonShareWithNetwork.Name = "modernRadioButtonShareWithNetwork";
            this.modernRadioButtonShareWithNetwork.Size = new System.Drawing.Size(186, 25);
            this.modernRadioButtonShareWithNetwork.TabIndex = 16;
            this.modernRadioButtonShareWithNetwork.Text = "Share With Network";
            this.modernRadioButtonShareWithNetwork.UseSelectable = true;
            this.modernRadioButtonShareWithNetwork.UseStyleColors = false;
            this.modernRadioButtonShareWithNetwork.UseVisualStyleBackColor = true;
            // 
            // modernRadioButtonForMyShopOnly
            // 
            this.modernRadioButtonForMyShopOnly.AutoSize = true;
            this.modernRadioButtonForMyShopOnly.Checked = true;
            this.modernRadioButtonForMyShopOnly.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernRadioButtonForMyShopOnly.Location = new System.Drawing.Point(25, 162);
            this.modernRadioButtonForMyShopOnly.Name = "modernRadioButtonForMyShopOnly";
            this.modernRadioButtonForMyShopOnly.Size = new System.Drawing.Size(173, 25);
            this.modernRadioButtonForMyShopOnly.TabIndex = 15;
            this.modernRadioButtonForMyShopOnly.TabStop = true;
            this.modernRadioButtonForMyShopOnly.Text = "For My Shop Only";
            this.modernRadioButtonForMyShopOnly.UseSelectable = true;
            this.modernRadioButtonForMyShopOnly.UseStyleColors = false;
            this.modernRadioButtonForMyShopOnly.UseVisualStyleBackColor = true;
            // 
            // modernButtonSave
            // 
            this.modernButtonSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.modernButtonSave.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernButtonSave.Location = new System.Drawing.Point(282, 290);
            this.modernButtonSave.Name = "modernButtonSave";
            this.modernButtonSave.Size = new System.Drawing.Size(119, 39);
            this.modernButtonSave.TabIndex = 14;
            this.modernButtonSave.Text = "Save";
            this.modernButtonSave.UseSelectable = true;
            this.modernButtonSave.UseStyleColors = false;
            this.modernButtonSave.UseVisualStyleBackColor = true;
            this.modernButtonSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // modernButtonCancel
            // 
            this.modernButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.modernButtonCancel.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernButtonCancel.Location = new System.Drawing.Point(131, 290);
            this.modernButtonCancel.Name = "modernButtonCancel";
            this.modernButtonCancel.Size = new System.Drawing.Size(119, 39);
            this.modernButtonCancel.TabIndex = 13;
            this.modernButtonCancel.Text = "Cancel";
            this.modernButtonCancel.UseSelectable = true;
            this.modernButtonCancel.UseStyleColors = false;
            this.modernButtonCancel.UseVisualStyleBackColor = true;
            this.modernButtonCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // modernTextBoxSubCategory
            // 
            this.modernTextBoxSubCategory.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernTextBoxSubCategory.Lines = new string[0];
            this.modernTextBoxSubCategory.Location = new System.Drawing.Point(145, 233);
            this.modernTextBoxSubCategory.MaxLength = int.MaxValue;
            this.modernTextBoxSubCategory.Name = "modernTextBoxSubCategory";
            this.modernTextBoxSubCategory.PasswordChar = '\0';
            this.modernTextBoxSubCategory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.modernTextBoxSubCategory.SelectedText = "";
            this.modernTextBoxSubCategory.Size = new System.Drawing.Size(391, 34);
            this.modernTextBoxSubCategory.TabIndex = 12;
            this.modernTextBoxSubCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.modernTextBoxSubCategory.UseSelectable = true;
            this.modernTextBoxSubCategory.UseStyleColors = false;
            this.modernTextBoxSubCategory.UseSystemPasswordChar = false;
            this.modernTextBoxSubCategory.WordWrap = true;
            // 
            // modernLabel6
            // 
            this.modernLabel6.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel6.Location = new System.Drawing.Point(22, 233);
            this.modernLabel6.Name = "modernLabel6";
            this.modernLabel6.Size = new System.Drawing.Size(117, 34);
            this.modernLabel6.TabIndex = 11;
            this.modernLabel6.Text = "Sub-Category";
            this.modernLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modernLabel6.UseStyleColors = false;
            // 
            // modernTextBoxCategory
            // 
            this.modernTextBoxCategory.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernTextBoxCategory.Lines = new string[0];
            this.modernTextBoxCategory.Location = new System.Drawing.Point(145, 193);
            this.modernTextBoxCategory.MaxLength = int.MaxValue;
            this.modernTextBoxCategory.Name = "modernTextBoxCategory";
            this.modernTextBoxCategory.PasswordChar = '\0';
            this.modernTextBoxCategory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.modernTextBoxCategory.SelectedText = "";
            this.modernTextBoxCategory.Size = new System.Drawing.Size(391, 34);
            this.modernTextBoxCategory.TabIndex = 10;
            this.modernTextBoxCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.modernTextBoxCategory.UseSelectable = true;
            this.modernTextBoxCategory.UseStyleColors = false;
            this.modernTextBoxCategory.UseSystemPasswordChar = false;
            this.modernTextBoxCategory.WordWrap = true;
            // 
            // modernLabel5
            // 
            this.modernLabel5.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel5.Location = new System.Drawing.Point(22, 193);
            this.modernLabel5.Name = "modernLabel5";
            this.modernLabel5.Size = new System.Drawing.Size(117, 34);
            this.modernLabel5.TabIndex = 9;
            this.modernLabel5.Text = "Category";
            this.modernLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modernLabel5.UseStyleColors = false;
            // 
            // modernTextBoxRoMax
            // 
            this.modernTextBoxRoMax.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernTextBoxRoMax.Lines = new string[0];
            this.modernTextBoxRoMax.Location = new System.Drawing.Point(407, 113);
            this.modernTextBoxRoMax.MaxLength = int.MaxValue;
            this.modernTextBoxRoMax.Name = "modernTextBoxRoMax";
            this.modernTextBoxRoMax.PasswordChar = '\0';
            this.modernTextBoxRoMax.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.modernTextBoxRoMax.SelectedText = "";
            this.modernTextBoxRoMax.Size = new System.Drawing.Size(129, 34);
            this.modernTextBoxRoMax.TabIndex = 8;
            this.modernTextBoxRoMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.modernTextBoxRoMax.UseSelectable = true;
            this.modernTextBoxRoMax.UseStyleColors = false;
            this.modernTextBoxRoMax.UseSystemPasswordChar = false;
            this.modernTextBoxRoMax.WordWrap = true;
            // 
            // modernLabel4
            // 
            this.modernLabel4.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel4.Location = new System.Drawing.Point(311, 113);
            this.modernLabel4.Name = "modernLabel4";
            this.modernLabel4.Size = new System.Drawing.Size(90, 34);
            this.modernLabel4.TabIndex = 7;
            this.modernLabel4.Text = "RO Max $";
            this.modernLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modernLabel4.UseStyleColors = false;
            // 
            // modernTextBoxRoMin
            // 
            this.modernTextBoxRoMin.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernTextBoxRoMin.Lines = new string[0];
            this.modernTextBoxRoMin.Location = new System.Drawing.Point(121, 113);
            this.modernTextBoxRoMin.MaxLength = int.MaxValue;
            this.modernTextBoxRoMin.Name = "modernTextBoxRoMin";
            this.modernTextBoxRoMin.PasswordChar = '\0';
            this.modernTextBoxRoMin.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.modernTextBoxRoMin.SelectedText = "";
            this.modernTextBoxRoMin.Size = new System.Drawing.Size(129, 34);
            this.modernTextBoxRoMin.TabIndex = 6;
            this.modernTextBoxRoMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.modernTextBoxRoMin.UseSelectable = true;
            this.modernTextBoxRoMin.UseStyleColors = false;
            this.modernTextBoxRoMin.UseSystemPasswordChar = false;
            this.modernTextBoxRoMin.WordWrap = true;
            // 
            // modernLabel3
            // 
            this.modernLabel3.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel3.Location = new System.Drawing.Point(22, 113);
            this.modernLabel3.Name = "modernLabel3";
            this.modernLabel3.Size = new System.Drawing.Size(84, 34);
            this.modernLabel3.TabIndex = 5;
            this.modernLabel3.Text = "RO Min $";
            this.modernLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modernLabel3.UseStyleColors = false;
            // 
            // modernTextBoxRoItem
            // 
            this.modernTextBoxRoItem.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernTextBoxRoItem.Lines = new string[] {
        resources.GetString("modernTextBoxRoItem.Lines")};
            this.modernTextBoxRoItem.Location = new System.Drawing.Point(121, 62);
            this.modernTextBoxRoItem.MaxLength = int.MaxValue;
            this.modernTextBoxRoItem.Name = "modernTextBoxRoItem";
            this.modernTextBoxRoItem.PasswordChar = '\0';
            this.modernTextBoxRoItem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.modernTextBoxRoItem.SelectedText = "";
            this.modernTextBoxRoItem.Size = new System.Drawing.Size(415, 34);
            this.modernTextBoxRoItem.TabIndex = 4;
            this.modernTextBoxRoItem.Text = resources.GetString("modernTextBoxRoItem.Text");
            this.modernTextBoxRoItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.modernTextBoxRoItem.UseSelectable = true;
            this.modernTextBoxRoItem.UseStyleColors = false;
            this.modernTextBoxRoItem.UseSystemPasswordChar = false;
            this.modernTextBoxRoItem.WordWrap = true;
            // 
            // modernLabel2
            // 
            this.modernLabel2.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel2.Location = new System.Drawing.Point(22, 62);
            this.modernLabel2.Name = "modernLabel2";
            this.modernLabel2.Size = new System.Drawing.Size(77, 34);
            this.modernLabel2.TabIndex = 3;
            this.modernLabel2.Text = "RO Item";
            this.modernLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modernLabel2.UseStyleColors = false;
            // 
            // modernLabel1
            // 
            this.modernLabel1.AutoSize = true;
            this.modernLabel1.FontSize = DevLib.ModernUI.Drawing.ModernFontSize.Normal;
            this.modernLabel1.FontWeight = DevLib.ModernUI.Drawing.ModernFontWeight.Normal;
            this.modernLabel1.Location = new System.Drawing.Point(22, 9);
            this.modernLabel1.Name = "modernLabel1";
            this.modernLabel1.Size = new System.Drawing.Size(510, 25);
            this.modernLabel1.TabIndex = 2;
            this.modernLabel1.Text = "Teach The System RO Items to Category and Sub Category";
            this.modernLabel1.UseStyleColors = false;
            // 
            // FormTeachCategoryRO
            // 
            this.AcceptButton = this.modernButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.modernButtonCancel;
            this.ClientSize = new System.Drawing.Size(556, 354);
            this.Controls.Add(this.modernPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTeachCategoryRO";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.TopMost = true;
            this.modernPanel1.ResumeLayout(false);
            this.modernPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevLib.ModernUI.Forms.ModernPanel modernPanel1;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel1;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel2;
        private DevLib.ModernUI.Forms.ModernTextBox modernTextBoxRoItem;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel3;
        private DevLib.ModernUI.Forms.ModernTextBox modernTextBoxRoMin;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel4;
        private DevLib.ModernUI.Forms.ModernTextBox modernTextBoxRoMax;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel5;
        private DevLib.ModernUI.Forms.ModernTextBox modernTextBoxCategory;
        private DevLib.ModernUI.Forms.ModernLabel modernLabel6;
        private DevLib.ModernUI.Forms.ModernTextBox modernTextBoxSubCategory;
        private DevLib.ModernUI.Forms.ModernButton modernButtonSave;
        private DevLib.ModernUI.Forms.ModernButton modernButtonCancel;
        private DevLib.ModernUI.Forms.ModernRadioButton modernRadioButtonShareWithNetwork;
        private DevLib.ModernUI.Forms.ModernRadioButton modernRadioButtonForMyShopOnly;
    }
}
