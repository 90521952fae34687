/*
 * Fills the category combo from RspClient at construction with nothing selected, and reloads the
 * subcategory combo each time the category changes. It closes with OK only once both combos hold a
 * value; the caller then reads the two Selected properties.
 */
using System;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Data;

namespace AlriVan.Forms
{
    /// <summary>
    /// Picks a portal service category and subcategory (the portal's list, RspClient) for the
    /// matching screen; OK closes it with DialogResult.OK.
    /// </summary>
    public class FormSelectCategory : Form
    {
        private Label lblRoInfo;
        private Label lblCategory;
        private Label lblSubCategory;
        private ComboBox cmbCategory;
        private ComboBox cmbSubCategory;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>roInfo may be null: the repair order lines are then not shown.</summary>
        public FormSelectCategory(frmROInfo roInfo)
        {
            InitializeComponent();
            // The label shows the ROInfo text of the repair order info passed in.
            lblRoInfo.Text = roInfo?.ROInfo ?? string.Empty;
            cmbCategory.DataSource = RspClient.Instance.CategoryToDataTable();
            cmbCategory.DisplayMember = "Name";
            cmbCategory.ValueMember = "Id";
            // Clears the first item the binding selects, so no category is picked until the user
            // chooses one.
            cmbCategory.SelectedIndex = -1;
        }

        /// <summary>The chosen category's value (the portal's label), or null.</summary>
        public string SelectedCategory => cmbCategory.SelectedValue?.ToString();

        /// <summary>The chosen subcategory's value, or null.</summary>
        public string SelectedSubCategory => cmbSubCategory.SelectedValue?.ToString();

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replacing the data source drops the earlier subcategory list, so a subcategory of
            // the previous category cannot stay selected.
            cmbSubCategory.DataSource = RspClient.Instance.SubCategoryToDataTable(SelectedCategory);
            cmbSubCategory.DisplayMember = "Name";
            cmbSubCategory.ValueMember = "Id";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The values are checked, not just the indexes, so an item with an empty Id also
            // blocks OK.
            if (string.IsNullOrEmpty(SelectedCategory) || string.IsNullOrEmpty(SelectedSubCategory))
            {
                MessageBox.Show("Please select a Service Category and Service Sub-Category");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Same result as the Close button's CancelButton binding, but set explicitly before
            // closing.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblRoInfo = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblSubCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.cmbSubCategory = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRoInfo
            // 
            this.lblRoInfo.Location = new System.Drawing.Point(12, 9);
            this.lblRoInfo.Name = "lblRoInfo";
            this.lblRoInfo.Size = new System.Drawing.Size(360, 30);
            this.lblRoInfo.TabIndex = 0;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 48);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.TabIndex = 1;
            this.lblCategory.Text = "Service category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(130, 45);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(240, 21);
            this.cmbCategory.TabIndex = 2;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // lblSubCategory
            // 
            this.lblSubCategory.AutoSize = true;
            this.lblSubCategory.Location = new System.Drawing.Point(12, 78);
            this.lblSubCategory.Name = "lblSubCategory";
            this.lblSubCategory.TabIndex = 3;
            this.lblSubCategory.Text = "Service subcategory";
            // 
            // cmbSubCategory
            // 
            this.cmbSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubCategory.FormattingEnabled = true;
            this.cmbSubCategory.Location = new System.Drawing.Point(130, 75);
            this.cmbSubCategory.Name = "cmbSubCategory";
            this.cmbSubCategory.Size = new System.Drawing.Size(240, 21);
            this.cmbSubCategory.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(214, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(295, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSelectCategory
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 147);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbSubCategory);
            this.Controls.Add(this.lblSubCategory);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblRoInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSelectCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select category";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
