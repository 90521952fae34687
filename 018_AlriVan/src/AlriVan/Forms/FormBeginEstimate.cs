/*
 * Works on the TracsSQL SQL Server database in two phases. On load, one batch query, with the
 * criteria's properties as parameters, returns candidate customer and vehicle rows in several
 * result sets, and these become the grid's rows. On Create, exactly one checked row drives a chain
 * of inserts in one transaction, each returning the key the next one needs. The new work order
 * number is then shown and the dialog closes with OK. TrySetupData must succeed before the form is
 * shown, since the load reads Criteria.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AlriVan.Queries;
using AlriVan.Queries.Tracs;
using ELVIREN.MeldaZa.SimpleDB;
using Serilog;
using TracsQueries = AlriVan.Queries.Tracs.Queries;

namespace AlriVan.Forms
{
    /// <summary>
    /// Starts a new estimate in the shop system from the portal order shown on the matching
    /// screen: lists the TracsSQL customers and vehicles that match it (Queries/Tracs) and creates
    /// the work order for the picked one. Only TracsSQL takes new estimates.
    /// </summary>
    public class FormBeginEstimate : Form
    {
        private DataGridView dgvOptions;
        private Button btnCreate;
        private Button btnClose;

        /// <summary>
        /// Filled once on load and bound to the grid, so ticking a row's IsSelected box writes
        /// straight into these objects.
        /// </summary>
        private readonly List<EstimateModel> options = new List<EstimateModel>();

        public FormBeginEstimate()
        {
            InitializeComponent();
        }

        /// <summary>The customer and vehicle the estimate starts from.</summary>
        public SelectInsertEstimateModel Criteria { get; private set; }

        /// <summary>
        /// Keeps the criteria for the options the dialog lists when shown; false, with the reason
        /// in error, when the shop system in the settings takes no new estimates.
        /// </summary>
        public bool TrySetupData(SelectInsertEstimateModel criteria, out string error)
        {
            var application = AlriVanSettings.Instance.ApplicationName ?? string.Empty;
            // The comparison is ordinal and case-sensitive, so the setting must equal the enum
            // name exactly.
            if (!string.Equals(application, SMSApp.TracsSQL.ToString()))
            {
                error = string.IsNullOrEmpty(application)
                    ? "No shop management system is selected in the settings."
                    : "A new estimate can't be started in " + application + ".";
                return false;
            }

            // Criteria is set only on success; a refused call leaves the previous value.
            Criteria = criteria;
            error = null;
            return true;
        }

        private void FormBeginEstimate_Load(object sender, EventArgs e)
        {
            try
            {
                // Needs Criteria from TrySetupData. If it is null, the parameter binding throws
                // and the error ends in the message box.
                using (var connection = new SqlConnection(AlriVanSettings.Instance.GetSqlConnectionString()))
                using (var command = new SqlCommand(TracsQueries.SelectOptions, connection))
                {
                    AddParameters(command, Criteria);
                    // @phone2 is phone1 after GetNumeric. It is bound besides the @phone1 that the
                    // reflection loop has already added.
                    command.Parameters.AddWithValue("@phone2", SelectInsertEstimateModel.GetNumeric(Criteria.phone1));
                    connection.Open();
                    using (var reader = command.ExecuteReader())
                    {
                        // Options 1, 2 and 3 come as three result sets.
                        do
                        {
                            while (reader.Read())
                            {
                                // Columns are read by name in every result set; the Option column
                                // tells which set a row came from.
                                options.Add(new EstimateModel
                                {
                                    Option = Convert.ToString(reader["Option"]),
                                    Name = Convert.ToString(reader["Name"]),
                                    Vehicle = Convert.ToString(reader["Vehicle"]),
                                    Address = Convert.ToString(reader["Address"]),
                                    Phone = Convert.ToString(reader["Phone"]),
                                    Email = Convert.ToString(reader["Email"]),
                                    CustomerId = ToId(reader["CustomerId"]),
                                    VehicleId = ToId(reader["VehicleId"])
                                });
                            }
                        } while (reader.NextResult());
                    }
                }

                // Bound only after every set is read, so the grid stays unbound if the read fails.
                dgvOptions.DataSource = options;
                foreach (DataGridViewColumn column in dgvOptions.Columns)
                    column.ReadOnly = column.DataPropertyName != nameof(EstimateModel.IsSelected);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to read the estimate options");
                MessageBox.Show(ex.Message, "Failed to read the estimate options");
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still in edit mode; without it the last click would not
            // yet be in IsSelected.
            dgvOptions.EndEdit();
            var picked = options.Where(option => option.IsSelected).ToList();
            // Both zero and several ticked rows are refused.
            if (picked.Count != 1)
            {
                MessageBox.Show("Please select one option");
                return;
            }

            try
            {
                // Any failure inside CreateEstimate keeps the dialog open with the error shown, so
                // the user can retry.
                var workOrderId = CreateEstimate(picked[0]);
                MessageBox.Show("The new work order's number is " + workOrderId + ".", "New estimate");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to create the estimate");
                MessageBox.Show(ex.Message, "Failed to create the estimate");
            }
        }

        /// <summary>
        /// Runs the inserts the pick needs, in the order Queries gives, each fed the keys the
        /// earlier ones return: a new customer (CustomerId -1) gets the address, billing,
        /// customer, phone and customer account; a new vehicle (VehicleId -1) the vehicle; every
        /// pick the work order and its sub-estimate. Returns the new WorkOrderId.
        /// </summary>
        private int CreateEstimate(EstimateModel pick)
        {
            using (var connection = new SqlConnection(AlriVanSettings.Instance.GetSqlConnectionString()))
            {
                connection.Open();
                // All inserts share this transaction. An exception in any of them skips Commit,
                // and disposing the uncommitted transaction rolls back the earlier inserts.
                using (var transaction = connection.BeginTransaction())
                {
                    var customerId = pick.CustomerId;
                    var vehicleId = pick.VehicleId;
                    // A new customer with a new vehicle runs all eight inserts; an existing
                    // customer with VehicleId -1 runs three (vehicle, work order, sub-estimate);
                    // existing ids run two.
                    if (customerId == -1)
                    {
                        var addressId = Insert(transaction, TracsQueries.InsertAddressQuery, new InsertAddressModel());
                        var billingId = Insert(transaction, TracsQueries.InsertBillingQuery, new InsertBillingModel(addressId));
                        customerId = Insert(transaction, TracsQueries.InsertCustomerQuery,
                            new InsertCustomerModel(Criteria.AppFirstName, Criteria.AppLastName, billingId, addressId, Criteria.phone1));
                        // The keys returned by the phone and customer-account inserts are not
                        // needed and are dropped.
                        Insert(transaction, TracsQueries.InsertPhoneNumberQuery, new InsertPhoneNumberModel(customerId, Criteria.phone1));
                        Insert(transaction, TracsQueries.InsertCustomerAccountQuery, new InsertCustomerAccountModel(customerId));
                    }

                    if (vehicleId == -1)
                    {
                        // customerId here may be the key inserted just above, which is why the
                        // customer block comes first.
                        vehicleId = Insert(transaction, TracsQueries.InsertVehicleQuery,
                            new InsertVehicleModel(Criteria.Appyear, Criteria.Make, Criteria.Model, customerId));
                    }

                    var workOrderId = Insert(transaction, TracsQueries.InsertWorkOrderQuery, new InsertWorkOrderModel(customerId, vehicleId));
                    Insert(transaction, TracsQueries.InsertSubEstimateQuery, new InsertSubEstimateModel(workOrderId));
                    transaction.Commit();
                    return workOrderId;
                }
            }
        }

        /// <summary>Runs one insert with the model's values and returns the key it selects.</summary>
        private static int Insert(SqlTransaction transaction, string query, object values)
        {
            using (var command = new SqlCommand(query, transaction.Connection, transaction))
            {
                AddParameters(command, values);
                // ExecuteScalar returns the first column of the first row, so each query must end
                // by selecting the new key. A null result converts to 0, and a DBNull throws.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>Binds each property of values as the parameter of the same name.</summary>
        private static void AddParameters(SqlCommand command, object values)
        {
            // Every public property becomes a parameter. Null becomes DBNull because a parameter
            // whose value is null would be sent with no value.
            foreach (var property in values.GetType().GetProperties())
                command.Parameters.AddWithValue("@" + property.Name, property.GetValue(values) ?? DBNull.Value);
        }

        /// <summary>
        /// A customer without vehicles has no VehicleId in option 1: it is -1, a vehicle to create,
        /// as in option 2.
        /// </summary>
        private static int ToId(object value)
        {
            // Any other DBNull id, CustomerId included, also becomes -1 and so a record to create.
            return value == DBNull.Value ? -1 : Convert.ToInt32(value);
        }

        private void InitializeComponent()
        {
            this.dgvOptions = new System.Windows.Forms.DataGridView();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOptions
            // 
            this.dgvOptions.AllowUserToAddRows = false;
            this.dgvOptions.AllowUserToDeleteRows = false;
            this.dgvOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOptions.Location = new System.Drawing.Point(12, 12);
            this.dgvOptions.Name = "dgvOptions";
            this.dgvOptions.Size = new System.Drawing.Size(760, 300);
            this.dgvOptions.TabIndex = 0;
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(577, 320);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(110, 25);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "Create estimate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(697, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormBeginEstimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 357);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.dgvOptions);
            this.Name = "FormBeginEstimate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New estimate";
            this.Load += new System.EventHandler(this.FormBeginEstimate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptions)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
