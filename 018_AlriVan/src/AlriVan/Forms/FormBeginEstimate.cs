using System.Windows.Forms;
using ELVIREN.MeldaZa.SimpleDB;

namespace AlriVan.Forms
{
    /// <summary>
    /// Starts a new estimate in the shop system from the portal order shown on the matching
    /// screen. Only the Tracs shop systems take new estimates (Queries/Tracs).
    /// </summary>
    public class FormBeginEstimate : Form
    {
        private Label lblCustomer;
        private Label lblVehicle;
        private Label lblContact;
        private Button btnClose;

        public FormBeginEstimate()
        {
            InitializeComponent();
        }

        /// <summary>The customer and vehicle the estimate starts from.</summary>
        public SelectInsertEstimateModel Criteria { get; private set; }

        /// <summary>
        /// Shows the criteria; false, with the reason in error, when the shop system in the
        /// settings takes no new estimates.
        /// </summary>
        public bool TrySetupData(SelectInsertEstimateModel criteria, out string error)
        {
            var application = AlriVanSettings.Instance.ApplicationName ?? string.Empty;
            if (!application.StartsWith(SMSApp.Tracs.ToString()))
            {
                error = string.IsNullOrEmpty(application)
                    ? "No shop management system is selected in the settings."
                    : "A new estimate can't be started in " + application + ".";
                return false;
            }

            Criteria = criteria;
            lblCustomer.Text = criteria.AppFirstName + " " + criteria.AppLastName;
            lblVehicle.Text = criteria.Appyear + " " + criteria.Make + " " + criteria.Model;
            lblContact.Text = criteria.phone1 + "  " + criteria.email1;
            error = null;
            return true;
        }

        private void InitializeComponent()
        {
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblVehicle = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(12, 12);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.TabIndex = 0;
            // 
            // lblVehicle
            // 
            this.lblVehicle.AutoSize = true;
            this.lblVehicle.Location = new System.Drawing.Point(12, 36);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.TabIndex = 1;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(12, 60);
            this.lblContact.Name = "lblContact";
            this.lblContact.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormBeginEstimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 127);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.lblVehicle);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormBeginEstimate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New estimate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
