/*
 * Stages edits of one scraped record in the shared Common.AllUpdateDataTable. Checking the update
 * box first drops an already staged row for the current RSPId (reverting the fields when one is
 * found), then fills blank fields from their matched counterparts and stages a fresh row built
 * from the text boxes. Unchecking reverts the fields and drops the staged row. The completion
 * checkbox writes IsComplete into the staged row found by RSPId and RecordCountNumber. Other
 * handlers open the estimate, AAA member and category dialogs, and the category dialog is held in
 * _formSelectCategory so closing this form also closes it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlriVan.Forms;
using AlriVan.Queries;
using ELVIREN.MeldaZa.SimpleDB;

namespace AlriVan
{
    public partial class frmRSPScrape : Form
    {
        /// <summary>
        /// Order matters when checked: the old staged row is removed, then RSPUpdateYellowColor
        /// copies matched values into blank boxes, and only then is the new row read from the
        /// boxes. The staged row therefore holds the merged values, and each RSPId has at most one
        /// staged row.
        /// </summary>
        private void chkRSPUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if(chkRSPUpdate.Checked)
            {
                foreach(DataRow row in Common.AllUpdateDataTable.Rows)
                {
                    // String == compares ordinally, so the RSPId must match lblRSPId.Text exactly,
                    // including case and spaces.
                    if((row.Field<string>("RSPId")) == (lblRSPId.Text))
                    {
                        // Reverts the boxes to the source row only when a staged row existed. A
                        // first-time check keeps the user's current edits.
                        RSPUpdateColor();
                        row.Delete();
                        // Only the first matching row is removed. Leaving the loop right after
                        // Delete also avoids enumerating rows while the collection is changing.
                        break;
                    }
                }
                // AcceptChanges removes rows marked Deleted. Without it they would still be
                // counted by Rows.Count at the end of the method.
                Common.AllUpdateDataTable.AcceptChanges();
                RSPUpdateYellowColor();

                AddMissingColumns(Common.AllUpdateDataTable.Columns);

                DataRow newRow = Common.AllUpdateDataTable.NewRow();
                newRow.SetField<string>("RSPId", lblRSPId.Text);
                newRow.SetField<string>("SMSMemberNumber", txtmembernumber.Text);
                newRow.SetField<string>("SMSMemberPhoneNumber", txtphone.Text);
                newRow.SetField<string>("SMSEmail", txtemail.Text);
                newRow.SetField<string>("SMSFirstname", txtfirstname.Text);
                newRow.SetField<string>("SMSLastname", txtlastname.Text);
                newRow.SetField<string>("Firstname", txtsmsfirstname.Text);
                newRow.SetField<string>("Lastname", txtsmslastname.Text);
                newRow.SetField<string>("SMSVin", txtvin.Text);
                newRow.SetField<string>("ACESMake", txtmake.Text);
                newRow.SetField<string>("ACESModel", txtmodel.Text);
                newRow.SetField<string>("SMSYear", txtyear.Text);
                newRow.SetField<string>("ACESTrim", txttrim.Text);
                newRow.SetField<string>("SMSOdometer", txtodometer.Text);
                newRow.SetField<string>("SMSRONumber", txtronumber.Text);
                newRow.SetField<string>("SMSCategory", txtservicecategory.Text);
                newRow.SetField<string>("SMSSubCategory", txtservicesubcategory.Text);
                newRow.SetField<string>("SMSTotal", txtinvoice.Text);
                newRow.SetField<string>("SMSDisc", txtdiscount.Text);
                newRow.SetField<string>("UserId", lblRspLink.Text);
                newRow.SetField<string>("Status", lblStatus.Text);
                newRow.SetField<bool>("IsComplete", chkRspComplete.Checked);
                newRow.SetField<string>("RecordCountNumber", lblRecordNumber.Text);
                newRow.SetField<string>("VehLicenseST", cmblicensestate.Text);
                newRow.SetField<string>("VehLicenseNum", txtlicensenumber.Text);
                Common.AllUpdateDataTable.Rows.Add(newRow);
            }
            else
            {
                // Reverts the boxes and clears the completion box before the staged row is
                // removed.
                RSPUpdateColor();

                foreach(DataRow row in Common.AllUpdateDataTable.Rows)
                {
                    if((row.Field<string>("RSPId")) == (lblRSPId.Text))
                    {
                        row.Delete();
                        break;
                    }
                }
                Common.AllUpdateDataTable.AcceptChanges();
            }
            // Shows how many rows are staged after the add or removal.
            lblupdatecount.Text = Common.AllUpdateDataTable.Rows.Count.ToString(); 
        }

        /// <summary>
        /// The match label shows the last SMSRecentRecord row for this RSPId in Select order, or
        /// the sms first/last name boxes when there is no such row. Each UpdateColor call then
        /// merges one left-hand box with its matched counterpart.
        /// </summary>
        private void RSPUpdateYellowColor()
        {
            if(Common.SMSRecentRecord.Rows.Count > 0)
            {
                // The RSPId value is placed unquoted into the filter expression.
                DataRow[] smsRows = Common.SMSRecentRecord.Select("RSPId = " + lblRSPId.Text);
                DataRow row = smsRows.LastOrDefault();

                if(row != null)
                {
                    lblMatchRecord.Text ="This Record Is Matched To ";
                    lblMatchRecordValue.Text = row["SMSFirstname"].ToString() + " " + row["SMSLastname"].ToString();
                    lblMatchRecord.ForeColor = MatchLabelColor;
                }
                else
                {
                    lblMatchRecord.Text = "This Record Is Matched To ";
                    lblMatchRecordValue.Text = txtsmsfirstname.Text + " " + txtsmslastname.Text;
                    lblMatchRecord.ForeColor = MatchLabelColor;
                }
            }
            else
            {
                lblMatchRecord.Text = "This Record Is Matched To ";
                lblMatchRecordValue.Text = txtsmsfirstname.Text + " " + txtsmslastname.Text;
                lblMatchRecord.ForeColor = MatchLabelColor;
            }
          
            UpdateColor(txtmembernumber, txtsmsmembernumber, "");
            UpdateColor(txtphone, txtsmsphone, "");
            UpdateColor(txtemail, txtsmsemail, "");
            UpdateColor(txtfirstname, txtsmsfirstname, "", "FirstName");
            UpdateColor(txtlastname, txtsmslastname,"", "LastName");
            UpdateColor(txtvin, txtsmsvin, "");
            UpdateColor(txtmake, cmbMake, "Select Make");
            UpdateColor(txtmodel, cmbModel, "Select Model");
            UpdateColor(txtyear, cmbYear, "Select Year");
            UpdateColor(txttrim, cmbTrim, "Select Trim");
            UpdateColor(txtodometer, txtsmsodometer, "");
            UpdateColor(txtronumber, txtsmsronumber, "");
            UpdateColor(txtservicecategory, cmbCategory, "Select Category");
            UpdateColor(txtservicesubcategory, cmbSubCategory, "Select SubCategory");
            // With "0" as the default, an invoice of "0" on either side is treated as no value.
            UpdateColor(txtinvoice, txtsmsinvoice, "0");
            UpdateColor(txtdiscount, txtsmsdiscount, "");
            UpdateColor(txttotal, txtsmstotal, "");
            // The license state counts as blank when it reads "EMPTY" in any case.
            UpdateColor(txtlicensestate, cmblicensestate, "EMPTY");
            UpdateColor(txtlicensenumber, txtsmslicensenumber, "");
        }

        /// <summary>
        /// Fills or flags one field. If the left box is blank or equals defaultValue (ignoring
        /// case), it takes the counterpart's trimmed text and turns orange. For example, "" next to
        /// "ABC" becomes "ABC". Otherwise, when the counterpart holds a real value that
        /// ArePartialFieldEqual accepts for partialFieldName, the box gets MatchInfoColor. In every
        /// other case the color is left as it was.
        /// </summary>
        private void UpdateColor(Control txt, Control smstxt, string defaultValue, string partialFieldName)
        {

            string textContent = txt.Text.Trim();
            string smsTextContent = smstxt.Text.Trim();

            // The left side is compared to defaultValue ignoring case, but the right side at 133
            // is compared case-sensitively. So "select make" on the right would still be copied.
            if(string.IsNullOrEmpty(textContent) || string.Equals(textContent, defaultValue, StringComparison.OrdinalIgnoreCase))
            {
                if(!string.IsNullOrEmpty(smsTextContent) && smsTextContent != defaultValue)
                {
                    txt.Text = smsTextContent;
                    txt.BackColor = OrangeColor;
                }
            }
            else
            {
                if(smsTextContent != defaultValue && !string.IsNullOrEmpty(smsTextContent) && ArePartialFieldEqual(textContent, smsTextContent, partialFieldName))
                {
                    txt.BackColor = MatchInfoColor;
                }
            }
        }

        /// <summary>
        /// Same flow as the overload above, but a match needs the two trimmed texts to be equal
        /// ignoring case. For example, "abc" next to "ABC" turns MatchInfoColor, while "abc" next
        /// to "ABD" keeps its color.
        /// </summary>
        private void UpdateColor(Control txt, Control smstxt, string defaultValue)
        {

            string textContent = txt.Text.Trim();
            string smsTextContent = smstxt.Text.Trim();

            if(string.IsNullOrEmpty(textContent) || string.Equals(textContent, defaultValue, StringComparison.OrdinalIgnoreCase))
            {
                if(!string.IsNullOrEmpty(smsTextContent) && smsTextContent != defaultValue)
                {
                    txt.Text = smsTextContent;
                    txt.BackColor = OrangeColor;
                }
            }
            else
            {
                if(smsTextContent != defaultValue && !string.IsNullOrEmpty(smsTextContent) && string.Equals(smsTextContent, textContent, StringComparison.OrdinalIgnoreCase))
                {
                    txt.BackColor = MatchInfoColor;
                }
            }
        }

        /// <summary>
        /// Restores a box to DefaultColor and writes the given text, so a later UpdateColor pass
        /// starts from an unflagged box.
        /// </summary>
        private void ResetColor(Control txt, string value)
        {
            txt.BackColor = DefaultColor;
            txt.Text = value;
        }

        /// <summary>
        /// Undoes a merge. It clears the completion box and sets the "not matched" label only when
        /// SMSRecentRecord has no row for this RSPId; otherwise the label keeps its previous text.
        /// Every box is then reloaded from dt.Rows[rownumber], the current source row.
        /// </summary>
        private void RSPUpdateColor()
        {
            // Detaching the handler while unchecking stops chkRspComplete_CheckedChanged from
            // running. That avoids its message boxes and its IsComplete write.
            chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
            chkRspComplete.Checked = false;
            chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

            if(Common.SMSRecentRecord.Rows.Count > 0)
            {
                if(Common.SMSRecentRecord.Select("RSPId = " + lblRSPId.Text).LastOrDefault() == null)
                {
                    lblMatchRecord.Text ="This Record Has Not Been Matched";
                    lblMatchRecord.ForeColor = NotMatchedLabelColor;
                    lblMatchRecordValue.Text = "";
                }
            }
            else
            {
                lblMatchRecord.Text = "This Record Has Not Been Matched";
                lblMatchRecord.ForeColor = NotMatchedLabelColor;
                lblMatchRecordValue.Text = "";
            }

            ResetColor(txtmembernumber, dt.Rows[rownumber].Field<string>("MemberNumber"));
            ResetColor(txtphone, dt.Rows[rownumber].Field<string>("Phone"));
            ResetColor(txtemail, dt.Rows[rownumber].Field<string>("Email"));
            ResetColor(txtfirstname, dt.Rows[rownumber].Field<string>("FirstName"));
            ResetColor(txtlastname, dt.Rows[rownumber].Field<string>("LastName"));
            ResetColor(txtvin, dt.Rows[rownumber].Field<string>("Vin"));
            ResetColor(txtmake, dt.Rows[rownumber].Field<string>("Make"));
            ResetColor(txtmodel, dt.Rows[rownumber].Field<string>("Model"));
            ResetColor(txtyear, dt.Rows[rownumber].Field<string>("Year"));
            ResetColor(txttrim, dt.Rows[rownumber].Field<string>("Trim"));
            ResetColor(txtodometer, dt.Rows[rownumber].Field<string>("Odometer"));
            ResetColor(txtronumber, dt.Rows[rownumber].Field<string>("RoNumber"));
            ResetColor(txtservicecategory, dt.Rows[rownumber].Field<string>("ServiceCategory"));
            ResetColor(txtservicesubcategory, dt.Rows[rownumber].Field<string>("Servicesubcategory"));
            ResetColor(txtinvoice, dt.Rows[rownumber].Field<string>("InvoiceTotal"));
            ResetColor(txtdiscount, dt.Rows[rownumber].Field<string>("AAAMemberDiscount"));
            ResetColor(txttotal, dt.Rows[rownumber].Field<string>("Total"));
            // The license fields are cleared rather than reloaded, because they are not read from
            // the source row here.
            ResetColor(txtlicensenumber, "");
            ResetColor(txtlicensestate, "");
        }

        /// <summary>
        /// Keeps IsComplete in the staged row in step with the checkbox. Without both category
        /// values the box is forced off and a message is shown. Execution then continues, so the
        /// unchecked branch still writes "False" to any staged row.
        /// </summary>
        private void chkRspComplete_CheckedChanged(object sender, EventArgs e)
        {
            var category = cmbCategory.SelectedValue?.ToString();
            var subCategory = cmbSubCategory.SelectedValue?.ToString();
            if(string.IsNullOrEmpty(category) || string.IsNullOrEmpty(subCategory))
            {
                chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
                chkRspComplete.Checked = false;
                chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

                MessageBox.Show("To complete a record you must first select a Service Category and Service Sub-Category", "Cannot Complete Record", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // The staged row is looked up by both RSPId and RecordCountNumber as quoted strings,
            // and only the first match is updated.
            var rows = Common.AllUpdateDataTable.Select("RSPId = '" + lblRSPId.Text + "' AND RecordCountNumber ='" + lblRecordNumber.Text + "'");

            if(chkRspComplete.Checked)
            {
                if(rows.Length > 0)
                {
                    rows[0]["IsComplete"] = chkRspComplete.Checked.ToString();
                }
                else
                {
                    // Completion is refused when nothing is staged for this record. The box is
                    // reverted without re-entering this handler.
                    chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
                    chkRspComplete.Checked = false;
                    chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;
                    MessageBox.Show("This record is not selected for an update.");
                }
            }
            else
            {
                if(rows.Length > 0)
                {
                    // Unchecking writes "False" into the staged row if it exists; with no row,
                    // nothing changes.
                    rows[0]["IsComplete"] = chkRspComplete.Checked.ToString();
                }
            }
        }

        /// <summary>
        /// Passes the current left-hand name, contact and vehicle boxes to the estimate form. The
        /// dialog opens only when TrySetupData accepts them; otherwise the error it returns is
        /// shown as a warning.
        /// </summary>
        private void btnInsertNewRo_Click(object sender, EventArgs e)
        {
            var criteria = new SelectInsertEstimateModel 
            {
                AppFirstName = txtfirstname.Text,
                AppLastName = txtlastname.Text,
                Appyear= txtyear.Text, 
                email1 = txtemail.Text, 
                Make = txtmake.Text, 
                Model = txtmodel.Text, 
                phone1 = txtphone.Text
            };
            var form = new FormBeginEstimate();

            if (form.TrySetupData(criteria, out var error))
            {
                form.ShowDialog();
            }
            else
            {
                MessageBox.Show(error, "Feature not available", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the AAA member dialog modally, then counts the rows of Common.AAAAllRecordTable
        /// whose "Add to RSP" converts to true and shows that count.
        /// </summary>
        private void lblAAACount_Click(object sender, EventArgs e)
        {
            FrmAAAMember fam = new FrmAAAMember();
            fam.TopMost = true;
            fam.ShowDialog();

            int aaacount = 0;
            foreach(DataRow row in Common.AAAAllRecordTable.Rows)
            {
                if(Convert.ToBoolean(row["Add to RSP"]))
                {
                    aaacount++;
                }
            }
            lblAAACount.Text = string.Format("AAA Mem Found {0}", aaacount);
        }

        /// <summary>
        /// The category picker is modeless, so the reference is kept for
        /// CloseCategoryDialogIfOpened and its close event is wired to copy the choice back.
        /// </summary>
        private void FindCategory_Click(object sender, EventArgs e)
        {
            _formSelectCategory = new FormSelectCategory(sender as frmROInfo);
            _formSelectCategory.FormClosed += FormSelectCategory_FormClosed;

            _formSelectCategory.Show();
        }

        /// <summary>
        /// Applies the picked category only on DialogResult.OK. The category handler runs before
        /// the subcategory is assigned, and then the subcategory handler runs.
        /// </summary>
        private void FormSelectCategory_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!(sender is FormSelectCategory formSelectCategory))
            {
                return;
            }

            if (formSelectCategory.DialogResult == DialogResult.OK)
            {
                cmbCategory.SelectedValue = formSelectCategory.SelectedCategory;
                cmbCategory_SelectedIndexChanged(cmbCategory, EventArgs.Empty);

                cmbSubCategory.Text = formSelectCategory.SelectedSubCategory;
                cmbSubCategory.SelectedValue = formSelectCategory.SelectedSubCategory;
                cmbSubCategory_SelectedIndexChanged(cmbSubCategory, EventArgs.Empty);
            }
            // Clearing the reference afterwards stops CloseCategoryDialogIfOpened from closing a
            // form that is already closed.
            _formSelectCategory = null;
        }

        /// <summary>
        /// Closing this form also closes an open category picker, whose FormClosed handler then
        /// clears the reference.
        /// </summary>
        private void RSPScrape_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseCategoryDialogIfOpened();
        }

        private void CloseCategoryDialogIfOpened()
        {
            if (_formSelectCategory != null)
            {
                _formSelectCategory.Close();
            }
        }

        /// <summary>
        /// Disposes designer-created components when disposing, then lets the base Form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
