using ELVIREN.MeldaZa.Services;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Extensions;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Utils;
using DevLib.ModernUI.Forms;

namespace AlriVan
{
    public partial class frmRSPScrape
    {
        #region Methods

        /// <summary>
        /// Determines if a record can be automatically matched and updated based on the user's configured facility.
        /// </summary>
        /// <returns>True when auto-update conditions are met; otherwise false.</returns>
        private bool CanAutoMatchRecord()
        {
            // The facility setting gates all matching. When portal updates are off, no pair is
            // auto-matched, even one with equal RO numbers.
            if (!AlriVanSettings.Instance.IsPortalUpdate)
                return false;

            // rownumber is the 0-based index into dt. An index past the last portal row, or an
            // empty set of shop candidates, leaves nothing to compare.
            if (rownumber > dt.Rows.Count - 1 || dtfinal.Rows.Count == 0)
                return false;

            var RSPCategory = cmbCategory.SelectedValue?.ToString() ?? string.Empty;
            var RSPSubCategory = cmbSubCategory.SelectedValue?.ToString() ?? string.Empty;

            // Both category and subcategory must be chosen before any rule may pass, including the
            // RO-number rule below.
            if (string.IsNullOrEmpty(RSPCategory) || string.IsNullOrEmpty(RSPSubCategory))
                return false;

            var rspROno = txtronumber.Text;
            var smsRONumber = txtsmsronumber.Text;

            // Equal RO numbers win outright. This runs before the facility setting and the date
            // window are read, so it applies at every setting and at any date gap.
            if (AreEqual(rspROno, smsRONumber))
                return true;

            var rspPhone = txtphone.Text;
            var smsPhone = txtsmsphone.Text;
            var rspEmail = txtemail.Text;
            var smsEmail = txtsmsemail.Text;
            var rspYear = txtyear.Text;
            var smsYear = cmbYear.Text;
            var rspMake = txtmake.Text;
            var smsMake = cmbMake.Text;
            var rspModel = txtmodel.Text;
            var smsModel = cmbModel.Text;
            var rspFirstname = txtfirstname.Text;
            var smsFirstname = txtsmsfirstname.Text;
            var rspLastname = txtlastname.Text;
            var smsLastname = txtsmslastname.Text;

            // A failed parse leaves DateTime.MinValue. If only one date parses, the gap is
            // thousands of days and every date-bound rule fails. If neither parses, the gap is 0
            // and every date window passes. Example: the portal date three days after the invoice
            // date gives dateDiff 3.
            DateTime.TryParse(txtrspdate.Text, out var date1);
            DateTime.TryParse(txtinvoicedate.Text, out var date2);
            var dateDiff = Math.Abs(Convert.ToDecimal((date1 - date2).TotalDays));

            // The tiers are cumulative because each block tests matching <= its level. A lower
            // setting tries more rules. Setting 1 runs every block. Setting 1.1 skips only the
            // first block. Setting 5 runs only the last block and the fallback. Exact decimal
            // comparison is used, so 1.15 behaves like 1.2 here but is not caught by the date gate
            // below.
            decimal matching = AlriVanSettings.Instance.AutoUpdateFacility;
            if (matching == 1.1m || matching == 1.2m)
            {
                // At exactly 1.1 or 1.2, a gap over 5 days rejects the pair before any tier is
                // tried. Only the RO-number rule above escapes this gate.
                if (Math.Abs(Convert.ToDecimal(dateDiff)) > 5) return false;
            }
            if (matching <= 1)
            {
                // Either name matching is enough here, but both year and make must be equal. This
                // rule has no date limit.
                if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }
            if (matching <= 1.1m)
            {
                // Both names must match, within a 5-day window. Year, make and model are not
                // checked.
                if (AreFirstNameEqual(rspFirstname, smsFirstname) && AreLastNameEqual(rspLastname, smsLastname) && Math.Abs(Convert.ToDecimal(dateDiff)) <= 5)
                {
                    return true;
                }
            }
            if (matching <= 1.2m)
            {
                // Phone or email, plus either name, within 5 days.
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                    {
                        if (Math.Abs(Convert.ToDecimal(dateDiff)) <= 5)
                        {
                            return true;
                        }
                    }
                }
            }
            if (matching <= 2)
            {
                if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                {
                    // Model uses AreLike rather than AreEqual, so a containing or contained model
                    // name is accepted.
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake) && AreLike(rspModel, smsModel))
                    {
                        return true;
                    }
                }
            }
            if (matching <= 3)
            {
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }
            if (matching <= 4)
            {
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }
            if (matching <= 5)
            {
                // This is the strictest tier. It needs phone or email, either name, and an exact
                // year, make and model.
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                    {
                        if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake) && AreEqual(rspModel, smsModel))
                            return true;
                    }
                }
            }
            // The fallback applies at every setting. It fits portal records that carry no vehicle
            // data. Here it requires an equal last name and a gap of at most one day. Unlike the
            // name rules above, it uses AreEqual, not AreLastNameEqual.
            if (AreEqual(rspLastname, smsLastname) && string.IsNullOrWhiteSpace(rspYear) && string.IsNullOrWhiteSpace(rspMake) && string.IsNullOrWhiteSpace(rspModel)
                && Math.Abs(Convert.ToDecimal(dateDiff)) <= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Safely compares two strings for equality, handling null values properly.
        /// </summary>
        /// <param name="text1">First string to compare.</param>
        /// <param name="text2">Second string to compare.</param>
        /// <returns>True if strings are equal; otherwise false.</returns>
        private bool AreEqual(string text1, string text2) => text1.AreEqual(text2);

        /// <summary>
        /// Checks if one string contains the other, handling null values properly.
        /// </summary>
        /// <param name="text1">First string to check.</param>
        /// <param name="text2">Second string to check.</param>
        /// <returns>True if one string contains the other; otherwise false.</returns>
        private bool AreLike(string text1, string text2) => text1.AreLike(text2);

        /// <summary>
        /// Determines if two string fields are partially or fully equal, normalized and case-insensitive.
        /// </summary>
        /// <param name="first">The first string value.</param>
        /// <param name="second">The second string value.</param>
        /// <param name="field">The field name (e.g., "First Name", "Last Name").</param>
        /// <returns>True if partially or fully equal; otherwise false.</returns>
        public static bool ArePartialFieldEqual(string first, string second, string field) =>
            first.ArePartialFieldEqual(second, field);

        /// <summary>
        /// Determines if two first names are partially or fully equal.
        /// </summary>
        /// <param name="first">The first name value.</param>
        /// <param name="second">The second name value.</param>
        /// <returns>True if partially equal; otherwise false.</returns>
        public static bool AreFirstNameEqual(string first, string second) => first.AreFirstNameEqual(second);

        /// <summary>
        /// Determines if two last names are partially or fully equal.
        /// </summary>
        /// <param name="first">The last name value.</param>
        /// <param name="second">The last name value.</param>
        /// <returns>True if partially equal; otherwise false.</returns>
        public static bool AreLastNameEqual(string first, string second) => first.AreLastNameEqual(second);

        /// <summary>
        /// Compares the current SMS data with the local in-memory datatable and updates the SMS values if any changes are detected.
        /// </summary>
        private void CheckAndUpdateSmsValuesLocally()
        {
            if (dtfinal.Rows.Count == 0)
                return;

            // smscurrentrow is 1-based and is clamped into dtfinal's range. Values 0 and 1 both
            // select row 0. A value of 7 with 3 rows selects row 2.
            int idx = Math.Max(0, Math.Min(smscurrentrow - 1, dtfinal.Rows.Count - 1));
            DataRow? rspRow = dtfinal.Rows[idx];

            var smsId = rspRow["SMSID"].ToString();
            var rspId = rspRow["RSPID"].ToString();
            // An empty SMSID marks a shop record not yet saved. It is located by RSPID in
            // Common.SMSRecentRecord instead of by SMSID in dtRSPMatch.
            bool isNewSMSRecord = string.IsNullOrEmpty(smsId);

            // Single quotes are doubled because DataTable.Select parses the filter as an
            // expression. An ID containing a quote would otherwise break the filter.
            DataRow[] results = string.IsNullOrEmpty(smsId)
                ? Common.SMSRecentRecord.Select($"RSPID='{rspId.Replace("'", "''")}'")
                : dtRSPMatch.Select($"SMSID='{smsId.Replace("'", "''")}'");

            // No local row means there is nothing to sync. The edits in the shop fields are then
            // not carried into dtfinal either.
            if (results.Length == 0)
                return;

            bool hasUpdate = false;
            DataRow localRow = results[0];

            // The member number is compared only for records that already have an SMSID.
            if (!isNewSMSRecord)
            {
                string oldMemberNumber = localRow["SMSMemberNumber"].ToString();
                var newMemberNumber = txtsmsmembernumber.Text;
                if (!oldMemberNumber.Equals(newMemberNumber))
                {
                    hasUpdate = true;
                    // Each change is written to both the lookup row and the dtfinal row, so paging
                    // back shows the edited value.
                    localRow["SMSMemberNumber"] = rspRow["SMSMemberNumber"] = newMemberNumber;
                }
            }

            string oldPhone = localRow["SMSMemberPhoneNumber"].ToString();
            string newPhone = txtsmsphone.Text;
            if (!oldPhone.Equals(newPhone))
            {
                hasUpdate = true;
                localRow["SMSMemberPhoneNumber"] = rspRow["SMSMemberPhoneNumber"] = newPhone;
            }

            string oldEmail = localRow["SMSEmail"].ToString();
            string newEmail = txtsmsemail.Text;
            if (!oldEmail.Equals(newEmail))
            {
                hasUpdate = true;
                localRow["SMSEmail"] = rspRow["SMSEmail"] = newEmail;
            }

            string oldFirstName = localRow["SMSFirstname"].ToString();
            string newFirstName = txtsmsfirstname.Text;
            if (!oldFirstName.Equals(newFirstName))
            {
                hasUpdate = true;
                localRow["SMSFirstname"] = rspRow["SMSFirstname"] = newFirstName;
            }

            string oldLastName = localRow["SMSLastname"].ToString();
            string newLastName = txtsmslastname.Text;
            if (!oldLastName.Equals(newLastName))
            {
                hasUpdate = true;
                localRow["SMSLastname"] = rspRow["SMSLastname"] = newLastName;
            }

            string oldVin = localRow["SMSVin"].ToString();
            string newVin = txtsmsvin.Text;
            if (!oldVin.Equals(newVin))
            {
                hasUpdate = true;
                localRow["SMSVin"] = rspRow["SMSVin"] = newVin;
            }

            string oldAcesYear = localRow["ACESYear"].ToString();
            object? curYear = cmbYear.SelectedValue;
            // Equals(string, object) is true only when SelectedValue is a string with the same
            // text. A null or non-string value always counts as a change.
            if (!Equals(oldAcesYear, curYear))
            {
                hasUpdate = true;
                // A cleared combo box is stored as DBNull, not as an empty string.
                localRow["ACESYear"] = rspRow["ACESYear"] = curYear ?? DBNull.Value;
            }

            string oldAcesMake = localRow["ACESMake"].ToString();
            object? curMake = cmbMake.SelectedValue;
            if (!Equals(oldAcesMake, curMake))
            {
                hasUpdate = true;
                localRow["ACESMake"] = rspRow["ACESMake"] = curMake ?? DBNull.Value;
            }

            string oldAcesModel = localRow["ACESModel"].ToString();
            object? curModel = cmbModel.SelectedValue;
            if (!Equals(oldAcesModel, curModel))
            {
                hasUpdate = true;
                localRow["ACESModel"] = rspRow["ACESModel"] = curModel ?? DBNull.Value;
            }

            string oldAcesTrim = localRow["ACESTrim"].ToString();
            object? curTrim = cmbTrim.SelectedValue;
            if (!Equals(oldAcesTrim, curTrim))
            {
                hasUpdate = true;
                localRow["ACESTrim"] = rspRow["ACESTrim"] = curTrim ?? DBNull.Value;
            }

            string oldOdometer = localRow["SMSOdometer"].ToString();
            string newOdometer = txtsmsodometer.Text;
            if (!oldOdometer.Equals(newOdometer))
            {
                hasUpdate = true;
                localRow["SMSOdometer"] = rspRow["SMSOdometer"] = newOdometer;
            }

            //License State
            string oldSmsLicenseState = localRow["VehLicenseST"].ToString();
            object? curSmsLicenseState = cmblicensestate.SelectedValue;
            if (!Equals(oldSmsLicenseState, curSmsLicenseState))
            {
                hasUpdate = true;
                // Unlike the other combo boxes, a null state is assigned as it stands, with no
                // DBNull substitution.
                localRow["VehLicenseST"] = rspRow["VehLicenseST"] = curSmsLicenseState;
            }

            //LicenseNumber
            var oldSmsLicenseNumber = localRow["VehLicenseNum"].ToString();
            var newSmsLicenseNumber = txtsmslicensenumber.Text;
            if (!oldSmsLicenseNumber.Equals(newSmsLicenseNumber))
            {
                hasUpdate = true;
                localRow["VehLicenseNum"] = rspRow["VehLicenseNum"] = newSmsLicenseNumber;
            }

            string oldLocalOdate = localRow["SMSRODate"].ToString();
            string newOdate = txtinvoicedate.Text;
            if (!oldLocalOdate.Equals(newOdate))
            {
                hasUpdate = true;
                localRow["SMSRODate"] = rspRow["SMSRODate"] = newOdate;
            }

            string oldRoNumber = localRow["SMSRONumber"].ToString();
            string newRoNumber = txtsmsronumber.Text;
            if (!oldRoNumber.Equals(newRoNumber))
            {
                hasUpdate = true;
                localRow["SMSRONumber"] = rspRow["SMSRONumber"] = newRoNumber;
            }

            string localCategory = localRow["SMSCategory"].ToString();
            object? curCategory = cmbCategory.SelectedValue;
            if (!Equals(localCategory, curCategory))
            {
                hasUpdate = true;
                localRow["SMSCategory"] = rspRow["SMSCategory"] = curCategory ?? DBNull.Value;
            }

            string localSubCategory = localRow["SMSSubCategory"].ToString();
            object? curSubCategory = cmbSubCategory.SelectedValue;
            if (!Equals(localSubCategory, curSubCategory))
            {
                hasUpdate = true;
                localRow["SMSSubCategory"] = rspRow["SMSSubCategory"] = curSubCategory ?? DBNull.Value;
            }

            string oldTotal = localRow["SMSTotal"].ToString();
            string newTotal = txtsmsinvoice.Text;
            if (!oldTotal.Equals(newTotal))
            {
                hasUpdate = true;
                localRow["SMSTotal"] = rspRow["SMSTotal"] = newTotal;
            }

            string oldDiscount = localRow["SMSDisc"].ToString();
            string newDiscount = txtsmsdiscount.Text;
            if (!oldDiscount.Equals(newDiscount))
            {
                hasUpdate = true;
                localRow["SMSDisc"] = rspRow["SMSDisc"] = newDiscount;
            }

            // The after-discount total is compared only for records that already have an SMSID,
            // like the member number above.
            if (!isNewSMSRecord)
            {
                string oldFinalTotal = localRow["SMSTotalAfterDisc"].ToString();
                string newFinalTotal = txtsmstotal.Text;
                if (!oldFinalTotal.Equals(newFinalTotal))
                {
                    hasUpdate = true;
                    localRow["SMSTotalAfterDisc"] = rspRow["SMSTotalAfterDisc"] = newFinalTotal;
                }
            }

            // All changes stay in the in-memory tables. hasUpdate is only logged here.
            Serilog.Log.Verbose("Has Updates: {hasUpdate}", hasUpdate);
        }


        /// <summary>
        /// Updates RSP vehicle information fields with data from the provided dataset row.
        /// </summary>
        /// <param name="row">The dataset row containing RSP vehicle information to display in the UI.</param>
        private void UpdateRspVehicleField(DataRow row)
        {
            txtvin.Text = row.Field<string>("Vin");
            txtmake.Text = row.Field<string>("Make");
            txtmodel.Text = row.Field<string>("Model");
            txtyear.Text = row.Field<string>("Year");
            txttrim.Text = row.Field<string>("Trim");
            txtodometer.Text = row.Field<string>("Odometer");

            // The portal row is not read for license data, so these fields are blanked to avoid
            // showing the previous record's values.
            txtlicensestate.Text = string.Empty;
            txtlicensenumber.Text = string.Empty;
        }

        /// <summary>
        /// Updates the category and subcategory combo boxes based on the RSP data from the provided row.
        /// </summary>
        /// <param name="row">The dataset row containing category information.</param>
        private void UpdateCategories(DataRow row)
        {
            var category = row["SMSCategory"].ToString();
            var subCategory = row["SMSSubCategory"].ToString();
            // rspcurrentrow is 1-based, so 1 is subtracted before indexing dt.
            var idx = MathUtils.Between(rspcurrentrow - 1, 0, dt.Rows.Count);
            var item = dt.Rows[idx];

            // When the shop row has no category, the portal's ServiceCategory is used instead.
            if (string.IsNullOrEmpty(category))
            {
                var rspcat = item.Field<string>("ServiceCategory");
                if (!string.IsNullOrEmpty(rspcat))
                {
                    // A trailing parenthesised suffix is removed so the text can equal a combo
                    // value. For example, "Towing (Light)" becomes "Towing".
                    category = Regex.Replace(rspcat, @"\(.+?\)$", "").Trim();
                }
            }
            // With no category from either source, both combo boxes are cleared, and the
            // subcategory is not applied.
            if (string.IsNullOrEmpty(category))
            {
                cmbCategory.SelectedIndex = -1;
                cmbSubCategory.SelectedIndex = -1;
                return;
            }
            cmbCategory.SelectedValue = category;
            if (!string.IsNullOrEmpty(subCategory))
            {
                // The same trailing-suffix removal is applied to the subcategory.
                subCategory = Regex.Replace(subCategory, @"\(.*?\)$", "").Trim();
                cmbSubCategory.SelectedValue = subCategory;
            }

            if (string.IsNullOrEmpty(subCategory))
            {
                cmbSubCategory.SelectedIndex = -1;
                return;
            }
            cmbSubCategory.SelectedValue = subCategory;
        }

        #endregion

        #region Events

        private void btnrspnext_Click(object sender, EventArgs e)
        {
            try
            {
                CloseCategoryDialogIfOpened();
                // The handler is detached while the box is reset. This keeps the reset from
                // running chkRSPUpdate_CheckedChanged as if the user had clicked it.
                chkRSPUpdate.CheckedChanged -= chkRSPUpdate_CheckedChanged;
                chkRSPUpdate.Checked = false;
                chkRSPUpdate.CheckedChanged += chkRSPUpdate_CheckedChanged;

                chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
                chkRspComplete.Checked = false;
                chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

                // Local edits must be saved first. This step reads smscurrentrow and dtfinal, and
                // both are replaced below.
                CheckAndUpdateSmsValuesLocally();
                smscurrentrow = 0;
                rsptotal = dt.Rows.Count;

                // At the last portal record the index stays put. The current pair is still
                // re-highlighted and re-checked below.
                if (rownumber < dt.Rows.Count - 1 && rownumber > -1)
                {
                    // rspcurrentrow is the 1-based display counter and moves in step with the
                    // 0-based rownumber.
                    rspcurrentrow++;
                    rownumber++;
                    string status = dt.Rows[rownumber]["Status"].ToString().Trim();
                    lblrsptotal.Text = $"{rspcurrentrow}  Of  {rsptotal}";
                    chkRspComplete.Visible = status == "In Progress";
                    lblRSPId.Text = dt.Rows[rownumber]["ID"].ToString();
                    lblRspLink.Text = dt.Rows[rownumber]["UserID"].ToString();

                    txtmembernumber.Text = dt.Rows[rownumber]["MemberNumber"].ToString();
                    txtphone.Text = dt.Rows[rownumber]["Phone"].ToString();
                    txtemail.Text = dt.Rows[rownumber]["Email"].ToString();
                    txtfirstname.Text = dt.Rows[rownumber]["FirstName"].ToString();
                    txtlastname.Text = dt.Rows[rownumber]["LastName"].ToString();

                    UpdateRspVehicleField(dt.Rows[rownumber]);

                    txtronumber.Text = dt.Rows[rownumber]["RoNumber"].ToString();
                    txtservicecategory.Text = dt.Rows[rownumber]["ServiceCategory"].ToString();
                    txtservicesubcategory.Text = dt.Rows[rownumber]["Servicesubcategory"].ToString();
                    txtinvoice.Text = dt.Rows[rownumber]["InvoiceTotal"].ToString();
                    txtdiscount.Text = dt.Rows[rownumber]["AAAMemberDiscount"].ToString();
                    txttotal.Text = dt.Rows[rownumber]["Total"].ToString();
                    txtrspdate.Text = dt.Rows[rownumber]["Date"].ToString();

                    lblStatus.Text = dt.Rows[rownumber]["Status"].ToString();
                    lblType.Text = "Type:" + dt.Rows[rownumber]["Type"].ToString();

                    var Id = dt.Rows[rownumber]["Id"].ToString();

                    // Shop candidates are loaded only when dtRSPMatch has rows. Otherwise the shop
                    // fields are reset.
                    if (dtRSPMatch.Rows.Count > 0)
                    {
                        ImportSmsTables(Id);

                        lblmatchedcount.Text = Convert.ToString(dtfinal.Rows.Count);
                        if (dtfinal.Rows.Count > 0)
                        {
                            var totalRecords = dtfinal.Rows.Count;
                            lblsmstotal.Text = "1  Of  " + totalRecords.ToString();
                            lblRecordNumber.Text = "1";
                            pnlsmspagination.Visible = true;
                            chkRSPUpdate.Visible = true;
                            // The first candidate is always shown after a move, which matches the
                            // "1 Of n" label.
                            DataRow row = dtfinal.Rows[0];

                            txtsmsmembernumber.Text = row["SMSMemberNumber"].ToString();
                            txtsmsphone.Text = row["SMSMemberPhoneNumber"].ToString();
                            txtsmsemail.Text = row["SMSEmail"].ToString();
                            txtsmsfirstname.Text = row["SMSFirstname"].ToString();
                            txtsmslastname.Text = row["SMSLastname"].ToString();
                            txtsmsvin.Text = row["SMSVin"].ToString();
                            BindDropDown(row);
                            txtsmsodometer.Text = row["SMSOdometer"].ToString();
                            txtsmsronumber.Text = row["SMSRONumber"].ToString();
                            txtsmsinvoice.Text = row["SMSTotal"].ToString();
                            txtsmsdiscount.Text = row["SMSDisc"].ToString();
                            txtinvoicedate.Text = row["SMSRODate"].ToString();
                            txtsmstotal.Text = row["SMSTotalAfterDisc"].ToString();
                        }
                        else
                        {
                            ResetSmsField();
                        }
                    }
                    else
                    {
                        ResetSmsField();
                    }
                }
                UpdateRSPSelectedRecord();
                // Set after loading so the save step on the next move targets the shown candidate.
                smscurrentrow = 1;
                MatchingValueColorChange(rownumber);
                // Runs last, after every field holds the new pair, because the match rules read
                // the text boxes and combo boxes.
                CheckForAutoMatch();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to navigate");
                MessageBox.Show(ex.Message, "Failed to navigate");
            }
        }

        private void btnrspprev_Click(object sender, EventArgs e)
        {
            try
            {
                CloseCategoryDialogIfOpened();
                chkRSPUpdate.CheckedChanged -= chkRSPUpdate_CheckedChanged;
                chkRSPUpdate.Checked = false;
                chkRSPUpdate.CheckedChanged += chkRSPUpdate_CheckedChanged;

                chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
                chkRspComplete.Checked = false;
                chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

                CheckAndUpdateSmsValuesLocally();
                smscurrentrow = 0;
                rsptotal = dt.Rows.Count;

                // At the first record the index stays put, and the refresh below still runs.
                if (rownumber > 0)
                {
                    rownumber--;
                    rspcurrentrow--;
                    lblrsptotal.Text = $"{rspcurrentrow}  Of  {rsptotal}";
                    chkRspComplete.Visible = dt.Rows[rownumber]["Status"].ToString().Trim().Equals("In Progress");

                    lblRSPId.Text = dt.Rows[rownumber]["ID"].ToString();
                    lblRspLink.Text = dt.Rows[rownumber]["UserID"].ToString();

                    txtmembernumber.Text = dt.Rows[rownumber]["MemberNumber"].ToString();
                    txtphone.Text = dt.Rows[rownumber]["Phone"].ToString();
                    txtemail.Text = dt.Rows[rownumber]["Email"].ToString();
                    txtfirstname.Text = dt.Rows[rownumber]["FirstName"].ToString();
                    txtlastname.Text = dt.Rows[rownumber]["LastName"].ToString();

                    UpdateRspVehicleField(dt.Rows[rownumber]);

                    txtronumber.Text = dt.Rows[rownumber]["RoNumber"].ToString();
                    txtservicecategory.Text = dt.Rows[rownumber]["ServiceCategory"].ToString();
                    txtservicesubcategory.Text = dt.Rows[rownumber]["Servicesubcategory"].ToString();
                    txtinvoice.Text = dt.Rows[rownumber]["InvoiceTotal"].ToString();
                    txtdiscount.Text = dt.Rows[rownumber]["AAAMemberDiscount"].ToString();
                    txttotal.Text = dt.Rows[rownumber]["Total"].ToString();
                    txtrspdate.Text = dt.Rows[rownumber]["Date"].ToString();

                    lblStatus.Text = dt.Rows[rownumber]["Status"].ToString();
                    lblType.Text = "Type:" + dt.Rows[rownumber]["Type"].ToString();

                    var Id = dt.Rows[rownumber]["Id"].ToString();

                    if (dtRSPMatch.Rows.Count > 0)
                    {
                        ImportSmsTables(Id);
                        lblmatchedcount.Text = Convert.ToString(dtfinal.Rows.Count);

                        if (dtfinal.Rows.Count > 0)
                        {
                            var totalRecords = dtfinal.Rows.Count;
                            lblsmstotal.Text = "1  Of  " + totalRecords.ToString();
                            lblRecordNumber.Text = "1";
                            chkRSPUpdate.Visible = true;
                            pnlsmspagination.Visible = true;
                            DataRow row = dtfinal.Rows[0];

                            txtsmsmembernumber.Text = row["SMSMemberNumber"].ToString();
                            txtsmsphone.Text = row["SMSMemberPhoneNumber"].ToString();
                            txtsmsemail.Text = row["SMSEmail"].ToString();
                            txtsmsfirstname.Text = row["SMSFirstname"].ToString();
                            txtsmslastname.Text = row["SMSLastname"].ToString();
                            txtsmsvin.Text = row["SMSVin"].ToString();
                            BindDropDown(row);
                            txtsmsodometer.Text = row["SMSOdometer"].ToString();
                            txtsmsronumber.Text = row["SMSRONumber"].ToString();
                            txtsmsinvoice.Text = row["SMSTotal"].ToString();
                            txtsmsdiscount.Text = row["SMSDisc"].ToString();
                            txtinvoicedate.Text = row["SMSRODate"].ToString();
                            txtsmstotal.Text = row["SMSTotalAfterDisc"].ToString();
                            txtsmslicensenumber.Text = row["VehLicenseNum"].ToString();
                            // License fields are loaded from the shop row here.
                            cmblicensestate.SelectedItem = row["VehLicenseST"].ToString();
                        }
                        else if (dtfinal.Rows.Count == 0)
                        {
                            ResetSmsField();
                        }
                    }
                    else
                    {
                        ResetSmsField();
                    }
                }
                UpdateRSPSelectedRecord();
                smscurrentrow = 1;
                MatchingValueColorChange(rownumber);
                CheckForAutoMatch();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to navigate");
                MessageBox.Show(ex.Message, "Failed to navigate");
            }
        }
        #endregion
    }
}
