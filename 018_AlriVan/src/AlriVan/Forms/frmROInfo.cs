/*
 * Displays given text read-only in a scrolling multiline box that fills the form; null shows as
 * empty, and ROInfo reads the box back.
 */
using System.Windows.Forms;

namespace AlriVan.Forms
{
    /// <summary>
    /// Shows a shop repair order's lines (the text the category is chosen from); handed to
    /// FormSelectCategory.
    /// </summary>
    public class frmROInfo : Form
    {
        private TextBox txtROInfo;

        public frmROInfo() : this(string.Empty)
        {
        }

        public frmROInfo(string roInfo)
        {
            InitializeComponent();
            txtROInfo.Text = roInfo ?? string.Empty;
        }

        /// <summary>The repair order's lines.</summary>
        public string ROInfo => txtROInfo.Text;

        private void InitializeComponent()
        {
            this.txtROInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtROInfo
            // 
            this.txtROInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtROInfo.Multiline = true;
            this.txtROInfo.Name = "txtROInfo";
            this.txtROInfo.ReadOnly = true;
            this.txtROInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtROInfo.TabIndex = 0;
            // 
            // frmROInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.txtROInfo);
            this.Name = "frmROInfo";
            this.Text = "Repair order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
