/*
 * Binds the shared Common.AAAAllRecordTable to a grid, adding a boolean column on first use with
 * every existing row set to true. Because the grid edits that table directly, the ticks stay in it
 * for later readers.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AlriVan.Forms
{
    /// <summary>
    /// Lists the AAA members found in the shop's records (Common.AAAAllRecordTable); the
    /// "Add to RSP" column picks those that get a new portal order when the updates are sent.
    /// </summary>
    public class FrmAAAMember : Form
    {
        public const string AddToRspColumn = "Add to RSP";

        private DataGridView dgvMembers;
        private Button btnOk;

        public FrmAAAMember()
        {
            InitializeComponent();
            var table = Common.AAAAllRecordTable;
            // The check keeps earlier ticks when the form opens again instead of resetting them.
            if (!table.Columns.Contains(AddToRspColumn))
            {
                table.Columns.Add(AddToRspColumn, typeof(bool));
                foreach (DataRow row in table.Rows)
                    row[AddToRspColumn] = true;
            }

            dgvMembers.DataSource = table;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode so the last click reaches the table.
            dgvMembers.EndEdit();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.dgvMembers = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMembers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMembers
            // 
            this.dgvMembers.AllowUserToAddRows = false;
            this.dgvMembers.AllowUserToDeleteRows = false;
            this.dgvMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMembers.Location = new System.Drawing.Point(12, 12);
            this.dgvMembers.Name = "dgvMembers";
            this.dgvMembers.Size = new System.Drawing.Size(660, 300);
            this.dgvMembers.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(597, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmAAAMember
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvMembers);
            this.Name = "FrmAAAMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AAA members found";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMembers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
