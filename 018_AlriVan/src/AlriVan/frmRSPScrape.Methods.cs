/*
 * Pairs open orders read from a repair shop portal with matching shop records, lets the user
 * correct the shop side, and queues pairs to be sent back to the portal. LoadData reads the orders
 * into dt and the matched shop records into dtRSPMatch. ShowRspRecord or the portal Next/Prev
 * buttons pick one order, and ImportSmsTables copies that order's matches into dtfinal. The shop
 * fields and dropdowns are then filled from one dtfinal row at a time. Because dtfinal holds
 * copies, CheckAndUpdateSmsValuesLocally writes the shown edits into both dtfinal and the source
 * table before every move. After a move, the queued state is restored, equal fields are coloured,
 * and the auto-match rules may tick the update box, all driven by the shared counters rownumber
 * (0-based), rspcurrentrow and smscurrentrow (1-based).
 */
using ELVIREN.MeldaZa.Services;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlriVan.Extensions;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Domain.Extensions;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Utils;
using DevLib.ModernUI.Forms;
using AlriVan.Forms;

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
            // With portal updates switched off in the settings, no pair is ever auto-matched,
            // whatever the fields hold.
            if (!AlriVanSettings.Instance.IsPortalUpdate)
                return false;

            // The index must point at a row of dt, and there must be a shop record to compare;
            // with an empty dtfinal the shop fields are blank and nothing can match.
            if (rownumber > dt.Rows.Count - 1 || dtfinal.Rows.Count == 0)
                return false;

            // A null SelectedValue becomes an empty string, so a pair with no category or no
            // subcategory chosen is never auto-matched; cmbSubCategory_SelectedIndexChanged runs
            // these rules again once a subcategory is picked.
            var RSPCategory = cmbCategory.SelectedValue?.ToString() ?? string.Empty;
            var RSPSubCategory = cmbSubCategory.SelectedValue?.ToString() ?? string.Empty;

            if (string.IsNullOrEmpty(RSPCategory) || string.IsNullOrEmpty(RSPSubCategory))
                return false;

            // An equal repair order number on both sides is enough by itself and skips every later
            // rule, including the date limits.
            var rspROno = txtronumber.Text;
            var smsRONumber = txtsmsronumber.Text;

            if (AreEqual(rspROno, smsRONumber))
                return true;

            // Each portal value sits next to its shop counterpart; the shop year, make and model
            // come from the combo boxes' text, not their selected values.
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

            // When a text doesn't parse, TryParse leaves DateTime.MinValue. If neither date
            // parses, the difference is 0 days; if only one parses, it is very large, and every
            // rule with a day limit fails.
            DateTime.TryParse(txtrspdate.Text, out var date1);
            DateTime.TryParse(txtinvoicedate.Text, out var date2);
            // The absolute number of days between the portal date and the shop invoice date, with
            // fractions kept; dates three and a half days apart in either order give 3.5.
            var dateDiff = Math.Abs(Convert.ToDecimal((date1 - date2).TotalDays));

            // The setting works as a threshold. Each block below runs only when the setting is at
            // or below that block's number, so a lower setting tries more rules. For example, 3
            // tries only the blocks for 3, 4 and 5 and the final last-name rule, while 1 tries
            // them all.
            decimal matching = AlriVanSettings.Instance.AutoUpdateFacility;
            // For exactly 1.1 or 1.2, a date gap over five days rejects the pair before any rule
            // runs; for example, 1.2 with a six-day gap returns false even if phone and names
            // agree.
            if (matching == 1.1m || matching == 1.2m)
            {
                if (Math.Abs(dateDiff) > 5) return false;
            }
            if (matching <= 1)
            {
                // Loosest rule: one of the two names matches, plus equal year and make; no date
                // limit applies here.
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
                // Both names must match, and the dates must be at most five days apart.
                if (AreFirstNameEqual(rspFirstname, smsFirstname) && AreLastNameEqual(rspLastname, smsLastname) && Math.Abs(dateDiff) <= 5)
                {
                    return true;
                }
            }
            if (matching <= 1.2m)
            {
                // A shared phone or email, one shared name part and a date gap of at most five
                // days.
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                    {
                        if (Math.Abs(dateDiff) <= 5)
                        {
                            return true;
                        }
                    }
                }
            }
            if (matching <= 2)
            {
                // One name matches, year and make are equal, and the model only has to be alike
                // (AreLike), not equal.
                if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake) && AreLike(rspModel, smsModel))
                    {
                        return true;
                    }
                }
            }
            if (matching <= 3)
            {
                // Phone or email plus equal year and make. The block for 4 tests the same
                // conditions, so a setting of 4 accepts what a setting of 3 accepts here.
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
                // Strictest threshold rule: phone or email, one name, and equal year, make and
                // model.
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstname, smsFirstname) || AreLastNameEqual(rspLastname, smsLastname))
                    {
                        if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake) && AreEqual(rspModel, smsModel))
                            return true;
                    }
                }
            }
            // Runs for every setting value, including those above 5. It accepts an equal last name
            // when the portal order has no year, make or model and the dates are at most one day
            // apart.
            if (AreEqual(rspLastname, smsLastname) && string.IsNullOrWhiteSpace(rspYear) && string.IsNullOrWhiteSpace(rspMake) && string.IsNullOrWhiteSpace(rspModel)
                && Math.Abs(dateDiff) <= 1)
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
            // With no shop record shown, there is nothing to write back.
            if (dtfinal.Rows.Count == 0)
                return;

            // Clamps the 1-based smscurrentrow into dtfinal's range. The portal navigation sets
            // smscurrentrow to 0 after this runs, so a 0 that reaches here maps to row 0, and 3
            // with two rows maps to row 1.
            int idx = Math.Max(0, Math.Min(smscurrentrow - 1, dtfinal.Rows.Count - 1));
            DataRow? rspRow = dtfinal.Rows[idx];

            // An empty SMSID marks a shop record that only exists in Common.SMSRecentRecord; that
            // decides which table holds the source row and which fields are written back.
            var smsId = rspRow["SMSID"].ToString();
            var rspId = rspRow["RSPID"].ToString();
            bool isNewSMSRecord = string.IsNullOrEmpty(smsId);

            // Single quotes are doubled so the id can't break out of the DataTable filter string;
            // for example, the id O'Neil becomes O''Neil inside the filter.
            DataRow[] results = string.IsNullOrEmpty(smsId)
                ? Common.SMSRecentRecord.Select($"RSPID='{rspId.Replace("'", "''")}'")
                : dtRSPMatch.Select($"SMSID='{smsId.Replace("'", "''")}'");

            // With no source row, the edits stay only in the shown controls and are lost when
            // dtfinal is rebuilt.
            if (results.Length == 0)
                return;

            bool hasUpdate = false;
            // Only the first source row with that id is updated, even if the filter returns
            // several.
            DataRow localRow = results[0];

            // Member number is written back only for records that have an SMSID; for new records
            // the field is left as stored.
            if (!isNewSMSRecord)
            {
                string oldMemberNumber = localRow["SMSMemberNumber"].ToString();
                var newMemberNumber = txtsmsmembernumber.Text;
                if (!oldMemberNumber.Equals(newMemberNumber))
                {
                    hasUpdate = true;
                    // The chained assignment writes the same text into the source row and into
                    // dtfinal's copy. dtfinal holds ImportRow copies, so changing only one of them
                    // would be lost or would leave the two out of step.
                    localRow["SMSMemberNumber"] = rspRow["SMSMemberNumber"] = newMemberNumber;
                }
            }

            string oldPhone = localRow["SMSMemberPhoneNumber"].ToString();
            string newPhone = txtsmsphone.Text;
            // A plain ordinal comparison of the text, so a change in case or spacing also counts
            // as an update.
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
            // Combo values are compared with object.Equals. The stored text and the selection
            // count as equal only when the selected value is a string with the same characters. A
            // null selection is stored as DBNull, and a later ToString() turns that into an empty
            // string.
            object? curYear = cmbYear.SelectedValue;
            if (!Equals(oldAcesYear, curYear))
            {
                hasUpdate = true;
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
            // Unlike the other combos, the license state is written as selected with no DBNull
            // fallback.
            object? curSmsLicenseState = cmblicensestate.SelectedValue;
            if (!Equals(oldSmsLicenseState, curSmsLicenseState))
            {
                hasUpdate = true;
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
            // The invoice date is kept as the text shown in the box, not parsed.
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
            // Category and subcategory come from the combo values (their Id members), not from the
            // displayed names.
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

            // As with the member number, the total after discount is written back only for records
            // that already have an SMSID.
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

            // hasUpdate is only logged; it doesn't change what was written above.
            Serilog.Log.Verbose("Has Updates: {hasUpdate}", hasUpdate);
        }


        /// <summary>
        /// Updates RSP vehicle information fields with data from the provided dataset row.
        /// </summary>
        /// <param name="row">The dataset row containing RSP vehicle information to display in the UI.</param>
        private void UpdateRspVehicleField(DataRow row)
        {
            // Field<string> returns null for DBNull, which clears the box.
            txtvin.Text = row.Field<string>("Vin");
            txtmake.Text = row.Field<string>("Make");
            txtmodel.Text = row.Field<string>("Model");
            txtyear.Text = row.Field<string>("Year");
            txttrim.Text = row.Field<string>("Trim");
            txtodometer.Text = row.Field<string>("Odometer");

            // The portal order carries no license data here, so the portal license boxes are
            // always cleared.
            txtlicensestate.Text = string.Empty;
            txtlicensenumber.Text = string.Empty;
        }

        /// <summary>
        /// Updates the category and subcategory combo boxes based on the RSP data from the provided row.
        /// </summary>
        /// <param name="row">The dataset row containing category information.</param>
        private void UpdateCategories(DataRow row)
        {
            // The shop record's category wins; the portal order's ServiceCategory is used only
            // when the shop record has none.
            var category = row["SMSCategory"].ToString();
            var subCategory = row["SMSSubCategory"].ToString();
            // Uses the portal order at rspcurrentrow - 1, bounded by MathUtils.Between against
            // dt's row count before indexing.
            var idx = MathUtils.Between(rspcurrentrow - 1, 0, dt.Rows.Count);
            var item = dt.Rows[idx];

            if (string.IsNullOrEmpty(category))
            {
                var rspcat = item.Field<string>("ServiceCategory");
                if (!string.IsNullOrEmpty(rspcat))
                {
                    // Drops one trailing parenthesised part, so "Brakes (Front)" becomes "Brakes";
                    // the lazy match stops at the first "(" that leads to a closing ")" at the
                    // end.
                    category = Regex.Replace(rspcat, @"\(.+?\)$", "").Trim();
                }
            }
            if (string.IsNullOrEmpty(category))
            {
                // With no category from either side, both boxes are cleared and the subcategory
                // isn't looked at.
                cmbCategory.SelectedIndex = -1;
                cmbSubCategory.SelectedIndex = -1;
                return;
            }
            // The category text is set as the combo's value. If cmbCategory_SelectedIndexChanged
            // is wired to this box, choosing it rebinds the subcategory list, which is why the
            // subcategory is chosen only after this line.
            cmbCategory.SelectedValue = category;
            if (!string.IsNullOrEmpty(subCategory))
            {
                // Also strips a trailing "()" (".*?" allows an empty group) before the subcategory
                // is matched against the list.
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

        /// <summary>
        /// Moves to the next portal order and shows its first matched shop record.
        /// </summary>
        private void btnrspnext_Click(object sender, EventArgs e)
        {
            try
            {
                CloseCategoryDialogIfOpened();
                // The handlers are detached while the boxes are cleared, so clearing them doesn't
                // run their CheckedChanged handlers for the order being left.
                chkRSPUpdate.CheckedChanged -= chkRSPUpdate_CheckedChanged;
                chkRSPUpdate.Checked = false;
                chkRSPUpdate.CheckedChanged += chkRSPUpdate_CheckedChanged;

                chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
                chkRspComplete.Checked = false;
                chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

                // Saves the edits of the shown shop record before dtfinal is replaced by the next
                // order's matches.
                CheckAndUpdateSmsValuesLocally();
                // smscurrentrow stays 0 while the next order loads and is set to 1 once its first
                // record is shown.
                smscurrentrow = 0;
                rsptotal = dt.Rows.Count;

                // Advances only when a later row exists. On the last order the block is skipped,
                // but the steps after it still refresh the same order; for example, rownumber 2 of
                // 3 rows stays at 2.
                if (rownumber < dt.Rows.Count - 1 && rownumber > -1)
                {
                    // Both counters move together. From rownumber 0 in 3 rows, rownumber becomes 1
                    // and the label reads "2  Of  3".
                    rspcurrentrow++;
                    rownumber++;
                    string status = dt.Rows[rownumber]["Status"].ToString().Trim();
                    lblrsptotal.Text = $"{rspcurrentrow}  Of  {rsptotal}";
                    // The complete box is offered only for orders whose trimmed status is exactly
                    // "In Progress".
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

                    // Without any matched shop records loaded, the shop side is cleared instead of
                    // filtered.
                    if (dtRSPMatch.Rows.Count > 0)
                    {
                        // Rebuilds dtfinal from dtRSPMatch for this order's id.
                        ImportSmsTables(Id);

                        lblmatchedcount.Text = Convert.ToString(dtfinal.Rows.Count);
                        if (dtfinal.Rows.Count > 0)
                        {
                            var totalRecords = dtfinal.Rows.Count;
                            lblsmstotal.Text = "1  Of  " + totalRecords.ToString();
                            lblRecordNumber.Text = "1";
                            pnlsmspagination.Visible = true;
                            chkRSPUpdate.Visible = true;
                            DataRow row = dtfinal.Rows[0];

                            txtsmsmembernumber.Text = row["SMSMemberNumber"].ToString();
                            txtsmsphone.Text = row["SMSMemberPhoneNumber"].ToString();
                            txtsmsemail.Text = row["SMSEmail"].ToString();
                            txtsmsfirstname.Text = row["SMSFirstname"].ToString();
                            txtsmslastname.Text = row["SMSLastname"].ToString();
                            txtsmsvin.Text = row["SMSVin"].ToString();
                            // Fills the vehicle and category combos before the remaining text
                            // boxes. The license state is chosen by its text, since
                            // cmblicensestate is bound to a plain list of state values.
                            BindDropDown(row);
                            txtsmsodometer.Text = row["SMSOdometer"].ToString();
                            txtsmsronumber.Text = row["SMSRONumber"].ToString();
                            txtsmsinvoice.Text = row["SMSTotal"].ToString();
                            txtsmsdiscount.Text = row["SMSDisc"].ToString();
                            txtinvoicedate.Text = row["SMSRODate"].ToString();
                            txtsmstotal.Text = row["SMSTotalAfterDisc"].ToString();
                            txtsmslicensenumber.Text = row["VehLicenseNum"].ToString();
                            cmblicensestate.SelectedItem = row["VehLicenseST"].ToString();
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
                // Runs even when the index didn't move, so the queued flags, colours and
                // auto-match always reflect what is shown. CheckForAutoMatch comes last because it
                // needs the queued state and filled fields.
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

        /// <summary>
        /// Mirror of btnrspnext_Click for the previous portal order; it saves edits the same way
        /// and refreshes the same controls.
        /// </summary>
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

                // At the first order (rownumber 0), nothing moves, but the refresh steps below
                // still run.
                if (rownumber > 0)
                {
                    rownumber--;
                    rspcurrentrow--;
                    lblrsptotal.Text = $"{rspcurrentrow}  Of  {rsptotal}";
                    // Same "In Progress" rule as the forward move, with the status trimmed before
                    // the comparison.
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

                    // As in the forward move, an empty dtRSPMatch skips the import and clears the
                    // shop side.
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
                // Same refresh order as the forward move: queued state first, then colours, then
                // the auto-match check.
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

        #region Data and display

        #region State

        /// <summary>Portal orders, one row each (the columns of InProgressOrders, plus ID and UserID).</summary>
        private DataTable dt = new DataTable();

        /// <summary>Shop records matched to portal orders (GetMatchRSPScrapData's first table), keyed by RSPID.</summary>
        private DataTable dtRSPMatch = new DataTable();

        /// <summary>The shop records of dtRSPMatch for the portal order shown.</summary>
        private DataTable dtfinal = new DataTable();

        /// <summary>0-based index of the shown portal order in dt.</summary>
        private int rownumber;

        /// <summary>1-based counters of the shown portal order and shop record.</summary>
        private int rspcurrentrow;
        /// <summary>
        /// Number of rows in dt, shown as the second number of "n  Of  total".
        /// </summary>
        private int rsptotal;
        /// <summary>
        /// 1-based index of the shown record in dtfinal; 0 only while a portal move is in progress.
        /// </summary>
        private int smscurrentrow;

        private FormSelectCategory _formSelectCategory;

        /// <summary>
        /// Source of the year, make, model and trim lookup tables used by BindDropDown.
        /// </summary>
        private readonly Common common = new Common();

        /// <summary>
        /// Background of portal fields that don't equal their shop field; MatchInfoColor marks the
        /// equal ones.
        /// </summary>
        private static readonly Color DefaultColor = SystemColors.Window;
        private static readonly Color OrangeColor = Color.Orange;
        private static readonly Color MatchInfoColor = Color.LightGreen;
        private static readonly Color MatchLabelColor = Color.Green;
        private static readonly Color NotMatchedLabelColor = Color.Red;

        /// <summary>The columns a queued update row carries (chkRSPUpdate_CheckedChanged, UpdateOrders).</summary>
        private static readonly string[] UpdateColumns =
        {
            "RSPId", "SMSMemberNumber", "SMSMemberPhoneNumber", "SMSEmail", "SMSFirstname", "SMSLastname", "Firstname", "Lastname",
            "SMSVin", "ACESMake", "ACESModel", "SMSYear", "ACESTrim", "SMSOdometer", "SMSRONumber", "SMSCategory", "SMSSubCategory",
            "SMSTotal", "SMSDisc", "UserId", "Status", "IsComplete", "RecordCountNumber", "VehLicenseST", "VehLicenseNum"
        };

        #endregion

        public frmRSPScrape()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Logs in to the portal, reads its orders and the matched shop records, and shows the
        /// first order.
        /// </summary>
        private void frmRSPScrape_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in finally, so it clears even when the login or the
                // load throws.
                Cursor = Cursors.WaitCursor;
                var settings = AlriVanSettings.Instance;
                // A failed login only warns; the categories and orders are still read, so any
                // failure there surfaces from those calls.
                if (!new RspService(RspClient.Instance, AlriVanClient.Instance).Login(settings))
                {
                    MessageBox.Show("Could not log in to the repair shop portal. Check the portal credentials in the settings.", "Portal login failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The category combo shows names but its value is the category Id, which the
                // auto-match rules and the write-back read.
                cmbCategory.DataSource = RspClient.Instance.CategoryToDataTable();
                cmbCategory.DisplayMember = "Name";
                cmbCategory.ValueMember = "Id";
                // No category is preselected; UpdateCategories chooses one once a shop record is
                // shown.
                cmbCategory.SelectedIndex = -1;
                // License states are bound as plain values, so they are selected with SelectedItem
                // by their text.
                cmblicensestate.DataSource = RspClient.Instance.VehicleStates.Select(x => x.Value).ToList();

                LoadData(settings.AccountID);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to load the portal orders");
                MessageBox.Show(ex.Message, "Failed to load the portal orders");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the open portal orders into dt (and sends them to the web API as scraped), the
        /// matched shop records into dtRSPMatch and Common.SMSRecentRecord, the AAA members of the
        /// shop's records that no portal order has into Common.AAAAllRecordTable, and shows the
        /// first order.
        /// </summary>
        private void LoadData(string accountId)
        {
            // Every column is a string, and the order of these names must match the positional
            // values passed to dt.Rows.Add below.
            dt = new DataTable();
            foreach (var name in new[] { "ID", "UserID", "MemberNumber", "Phone", "Email", "FirstName", "LastName", "Vin", "Make", "Model", "Year", "Trim", "Odometer",
                "RoNumber", "ServiceCategory", "Servicesubcategory", "InvoiceTotal", "AAAMemberDiscount", "Total", "Date", "Status", "Type" })
            {
                dt.Columns.Add(name, typeof(string));
            }

            // The web API's copy of the scraped orders is replaced by this read.
            AlriVanClient.Instance.DeleteRSPScrapeData(accountId);
            // A null order list is treated as empty.
            foreach (var order in RspClient.Instance.GetOrders() ?? new RspOrderResponse[0])
            {
                // Completed orders are skipped, ignoring case. An order with no status object
                // isn't "Completed" and is kept.
                if (string.Equals(order.Status?.Status, "Completed", StringComparison.OrdinalIgnoreCase))
                    continue;
                var row = InProgressOrders.From(order);
                // Each kept order is also sent to the web API before it is added to dt.
                AlriVanClient.Instance.InsertRSPScrapeDataForUpdate(row);
                // The ID column takes the order's OrderID, and the status is stored trimmed so the
                // "In Progress" checks match.
                dt.Rows.Add(order.OrderID, row.UserId, row.MemberNumber, row.Phone, row.Email, row.FirstName, row.LastName, row.Vin, row.Make, row.Model, row.Year, row.Trim,
                    row.Odometer, row.RoNumber, row.ServiceCategory, row.ServiceSubCategory, row.InvoiceTotal, row.AAAMemberDiscount, row.Total, row.Date, row.Status.Trim(), row.Type);
            }

            // Each result table is picked by name. A missing result or table becomes an empty
            // table, so the later Select, Columns and Rows calls don't meet null.
            var data = AlriVanClient.Instance.GetMatchRSPScrapData(accountId);
            dtRSPMatch = data?.Tables.Contains("Table") == true ? data.Tables["Table"] : new DataTable();
            Common.SMSRecentRecord = data?.Tables.Contains("Table1") == true ? data.Tables["Table1"] : new DataTable();
            Common.AAAAllRecordTable = data?.Tables.Contains("Table2") == true ? data.Tables["Table2"] : new DataTable();
            lblAAACount.Text = string.Format("AAA Mem Found {0}", Common.AAAAllRecordTable.Rows.Count);
            // Gives the shared update queue every column a queued row needs, so the Select on
            // RSPId and the IsComplete read have columns to use.
            AddMissingColumns(Common.AllUpdateDataTable.Columns);
            lblupdatecount.Text = Common.AllUpdateDataTable.Rows.Count.ToString();

            // Counters restart at the first order; ShowRspRecord turns rownumber 0 into
            // rspcurrentrow 1.
            rownumber = 0;
            rspcurrentrow = 0;
            rsptotal = dt.Rows.Count;
            // With no open orders, the shop side is cleared and ShowRspRecord is never called,
            // because it would index an empty dt.
            if (dt.Rows.Count == 0)
            {
                lblrsptotal.Text = "0  Of  0";
                ResetSmsField();
                return;
            }

            ShowRspRecord();
        }

        /// <summary>Shows the portal order at rownumber and its first shop record.</summary>
        private void ShowRspRecord()
        {
            // rspcurrentrow is derived from rownumber here, not stepped, so it can't drift;
            // rownumber 0 shows "1  Of  n".
            rspcurrentrow = rownumber + 1;
            var row = dt.Rows[rownumber];
            lblrsptotal.Text = $"{rspcurrentrow}  Of  {rsptotal}";
            chkRspComplete.Visible = row["Status"].ToString().Trim() == "In Progress";
            lblRSPId.Text = row["ID"].ToString();
            lblRspLink.Text = row["UserID"].ToString();
            txtmembernumber.Text = row["MemberNumber"].ToString();
            txtphone.Text = row["Phone"].ToString();
            txtemail.Text = row["Email"].ToString();
            txtfirstname.Text = row["FirstName"].ToString();
            txtlastname.Text = row["LastName"].ToString();
            UpdateRspVehicleField(row);
            txtronumber.Text = row["RoNumber"].ToString();
            txtservicecategory.Text = row["ServiceCategory"].ToString();
            txtservicesubcategory.Text = row["Servicesubcategory"].ToString();
            txtinvoice.Text = row["InvoiceTotal"].ToString();
            txtdiscount.Text = row["AAAMemberDiscount"].ToString();
            txttotal.Text = row["Total"].ToString();
            txtrspdate.Text = row["Date"].ToString();
            lblStatus.Text = row["Status"].ToString();
            lblType.Text = "Type:" + row["Type"].ToString();

            // Rebuilds dtfinal for this order, then shows its first record (smscurrentrow 1), or
            // clears the shop side when there is none.
            ImportSmsTables(row["ID"].ToString());
            lblmatchedcount.Text = Convert.ToString(dtfinal.Rows.Count);
            smscurrentrow = 1;
            ShowSmsRecord();
            // The queued state is restored after the shop fields are filled, because the match
            // label reads the shop names. Auto-match runs last, after a queued order has already
            // ticked the box.
            UpdateRSPSelectedRecord();
            MatchingValueColorChange(rownumber);
            CheckForAutoMatch();
        }

        /// <summary>Shows the shop record at smscurrentrow (1-based) of dtfinal, or clears the shop side.</summary>
        private void ShowSmsRecord()
        {
            // Clearing here keeps an empty dtfinal from being indexed below.
            if (dtfinal.Rows.Count == 0)
            {
                ResetSmsField();
                return;
            }

            // smscurrentrow is 1-based and must lie in 1..dtfinal.Rows.Count; callers set it to 1
            // or step it within that range.
            var row = dtfinal.Rows[smscurrentrow - 1];
            lblsmstotal.Text = smscurrentrow + "  Of  " + dtfinal.Rows.Count;
            lblRecordNumber.Text = smscurrentrow.ToString();
            pnlsmspagination.Visible = true;
            chkRSPUpdate.Visible = true;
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
            cmblicensestate.SelectedItem = row["VehLicenseST"].ToString();
        }

        private void btnsmsnext_Click(object sender, EventArgs e) => MoveSmsRecord(1);

        private void btnsmsprev_Click(object sender, EventArgs e) => MoveSmsRecord(-1);

        /// <summary>Keeps the edits of the shown shop record, then shows the next or previous one.</summary>
        private void MoveSmsRecord(int step)
        {
            // Out-of-range steps are ignored. For example, at record 2 of 2 a step of 1 gives 3,
            // which is over the count, so nothing is saved or moved.
            var next = smscurrentrow + step;
            if (next < 1 || next > dtfinal.Rows.Count)
                return;
            // Saves the shown record's edits before showing another row of dtfinal.
            CheckAndUpdateSmsValuesLocally();
            smscurrentrow = next;
            ShowSmsRecord();
            // Recolours the portal fields against the newly shown shop record; the queued state
            // and auto-match aren't rechecked here.
            MatchingValueColorChange(rownumber);
        }

        /// <summary>dtfinal becomes the shop records of dtRSPMatch whose RSPID is the given portal order id.</summary>
        private void ImportSmsTables(string Id)
        {
            // Clone copies only the schema, so dtfinal starts empty but with dtRSPMatch's columns.
            dtfinal = dtRSPMatch.Clone();
            // Without an RSPID column, no record can be matched and dtfinal stays empty.
            if (!dtRSPMatch.Columns.Contains("RSPID"))
                return;
            foreach (DataRow row in dtRSPMatch.Rows)
            {
                // Ids are compared ignoring case. ImportRow adds a copy, so later edits to dtfinal
                // don't reach dtRSPMatch on their own.
                if (string.Equals(row["RSPID"].ToString(), Id, StringComparison.OrdinalIgnoreCase))
                    dtfinal.ImportRow(row);
            }
        }

        /// <summary>Clears the shop side when the portal order has no matched shop record.</summary>
        private void ResetSmsField()
        {
            // An empty dtfinal with the source schema makes the checks on dtfinal.Rows.Count see
            // no shop record.
            dtfinal = dtRSPMatch.Clone();
            lblmatchedcount.Text = "0";
            lblsmstotal.Text = "0  Of  0";
            lblRecordNumber.Text = "0";
            pnlsmspagination.Visible = false;
            chkRSPUpdate.Visible = false;
            foreach (var box in new[] { txtsmsmembernumber, txtsmsphone, txtsmsemail, txtsmsfirstname, txtsmslastname, txtsmsvin, txtsmsodometer,
                txtsmsronumber, txtsmsinvoice, txtsmsdiscount, txtinvoicedate, txtsmstotal, txtsmslicensenumber })
            {
                box.Text = string.Empty;
            }

            foreach (var combo in new[] { cmbYear, cmbMake, cmbModel, cmbTrim })
            {
                // Unbinding the vehicle combos clears their lists; BindDropDown rebinds them for
                // the next record.
                combo.DataSource = null;
                combo.Text = string.Empty;
            }

            // The license state falls back to the first state in the list when there is one,
            // rather than to no selection.
            cmblicensestate.SelectedIndex = cmblicensestate.Items.Count > 0 ? 0 : -1;
            cmbCategory.SelectedIndex = -1;
            // The subcategory list is removed, since it depends on a category that is now cleared.
            cmbSubCategory.DataSource = null;
        }

        /// <summary>
        /// Fills the vehicle lists (year, make, model, trim) from the web API's lookups and selects
        /// the shop record's values (a value the lookup lacks is added so it stays shown), then
        /// its category and subcategory.
        /// </summary>
        private void BindDropDown(DataRow row)
        {
            // Values are read as text; a missing or DBNull value becomes an empty string, which
            // leaves that combo unselected.
            var year = row["ACESYear"].ToString();
            var make = row["ACESMake"].ToString();
            var model = row["ACESModel"].ToString();
            // A year that isn't numeric gives yearId 0 for the make, model and trim lookups.
            int.TryParse(year, out var yearId);
            // Each lookup is passed as a delegate so BindCombo can catch its failure. Parents go
            // first because each child lookup takes the parent's value: year, then make, then
            // model, then trim.
            BindCombo(cmbYear, () => common.GetYears(), year);
            BindCombo(cmbMake, () => common.GetMakeNameByYearId(yearId), make);
            BindCombo(cmbModel, () => common.GetModelNameByMakeName(yearId, make), model);
            BindCombo(cmbTrim, () => common.GetSubModelNameByParents(yearId, make, model), row["ACESTrim"].ToString());
            // Categories come last and don't depend on the vehicle lookups.
            UpdateCategories(row);
        }

        private static void BindCombo(ComboBox combo, Func<DataTable> lookup, string value)
        {
            DataTable table;
            try
            {
                // A lookup that throws is logged and treated like a missing list, so one failed
                // list doesn't stop the others.
                table = lookup();
            }
            catch (Exception ex)
            {
                Serilog.Log.Warning(ex, "Failed to read the {Combo} list", combo.Name);
                table = null;
            }

            // A missing list, or one without an Id column, is replaced by an empty Id/Name table
            // so binding still works.
            if (table == null || !table.Columns.Contains("Id"))
            {
                table = new DataTable();
                table.Columns.Add("Id");
                table.Columns.Add("Name");
            }

            // A value absent from the list is added as its own Id and Name. For example,
            // "Roadster" missing from the model list is appended so the record's model stays shown
            // and selectable.
            if (!string.IsNullOrEmpty(value) && !table.AsEnumerable().Any(x => string.Equals(x["Id"].ToString(), value, StringComparison.OrdinalIgnoreCase)))
            {
                var added = table.NewRow();
                added["Id"] = value;
                added["Name"] = value;
                table.Rows.Add(added);
            }

            // DisplayMember and ValueMember are set after the data source, to the Id/Name columns
            // every table here has.
            combo.DataSource = table;
            combo.DisplayMember = "Name";
            combo.ValueMember = "Id";
            if (string.IsNullOrEmpty(value))
                combo.SelectedIndex = -1;
            else
                combo.SelectedValue = table.AsEnumerable().First(x => string.Equals(x["Id"].ToString(), value, StringComparison.OrdinalIgnoreCase))["Id"];
        }

        /// <summary>Adds each column a queued update row carries that the table lacks.</summary>
        private static void AddMissingColumns(DataColumnCollection columns)
        {
            // Existing columns are kept as they are; only absent ones are added, as strings.
            foreach (var name in UpdateColumns)
            {
                if (!columns.Contains(name))
                    columns.Add(name, typeof(string));
            }
        }

        /// <summary>
        /// Ticks the update box when the shown pair passes the auto-match rules; ticking queues it
        /// (chkRSPUpdate_CheckedChanged).
        /// </summary>
        private void CheckForAutoMatch()
        {
            // Only a visible, unticked box is considered. Ticking it raises
            // chkRSPUpdate_CheckedChanged while that handler is attached, which queues the pair,
            // so an already queued order isn't queued twice.
            if (chkRSPUpdate.Visible && !chkRSPUpdate.Checked && CanAutoMatchRecord())
                chkRSPUpdate.Checked = true;
        }

        /// <summary>
        /// Shows whether the portal order is already queued: ticks the boxes without queuing again,
        /// restores the complete flag of the queued row and names the matched shop record.
        /// </summary>
        private void UpdateRSPSelectedRecord()
        {
            // Finds this order's row in the update queue by its RSPId, with quotes doubled for the
            // filter. Without an RSPId column, the order counts as not queued.
            var queued = Common.AllUpdateDataTable.Columns.Contains("RSPId")
                ? Common.AllUpdateDataTable.Select("RSPId = '" + lblRSPId.Text.Replace("'", "''") + "'").FirstOrDefault()
                : null;

            // The handlers are detached so restoring the boxes doesn't queue or unqueue the order
            // again.
            chkRSPUpdate.CheckedChanged -= chkRSPUpdate_CheckedChanged;
            chkRSPUpdate.Checked = queued != null;
            chkRSPUpdate.CheckedChanged += chkRSPUpdate_CheckedChanged;

            chkRspComplete.CheckedChanged -= chkRspComplete_CheckedChanged;
            // The complete box is ticked only when the queued row's IsComplete text parses as
            // true; a blank or unparsable value counts as not complete.
            chkRspComplete.Checked = queued != null && bool.TryParse(queued["IsComplete"].ToString(), out var complete) && complete;
            chkRspComplete.CheckedChanged += chkRspComplete_CheckedChanged;

            lblMatchRecord.Text = queued != null ? "This Record Is Matched To " : "This Record Has Not Been Matched";
            lblMatchRecord.ForeColor = queued != null ? MatchLabelColor : NotMatchedLabelColor;
            // Names the currently shown shop record's person, so this must run after the shop
            // fields are filled.
            lblMatchRecordValue.Text = queued != null ? txtsmsfirstname.Text + " " + txtsmslastname.Text : "";
        }

        /// <summary>
        /// Colours each portal field that equals its shop field, and the name fields that share a
        /// word (or a mapping); the others get the default colour.
        /// </summary>
        private void MatchingValueColorChange(int rownumber)
        {
            // Only the portal control's background changes; the shop control passed alongside
            // isn't painted.
            void Paint(Control rsp, Control sms, bool equal) => rsp.BackColor = equal ? MatchInfoColor : DefaultColor;

            // Both sides are trimmed first, so " 555 " and "555" count as equal.
            Paint(txtmembernumber, txtsmsmembernumber, AreEqual(txtmembernumber.Text.Trim(), txtsmsmembernumber.Text.Trim()));
            Paint(txtphone, txtsmsphone, AreEqual(txtphone.Text.Trim(), txtsmsphone.Text.Trim()));
            Paint(txtemail, txtsmsemail, AreEqual(txtemail.Text.Trim(), txtsmsemail.Text.Trim()));
            // Names use the same first and last name rules as the auto-match, so their colour
            // agrees with what CanAutoMatchRecord accepts.
            Paint(txtfirstname, txtsmsfirstname, AreFirstNameEqual(txtfirstname.Text.Trim(), txtsmsfirstname.Text.Trim()));
            Paint(txtlastname, txtsmslastname, AreLastNameEqual(txtlastname.Text.Trim(), txtsmslastname.Text.Trim()));
            Paint(txtvin, txtsmsvin, AreEqual(txtvin.Text.Trim(), txtsmsvin.Text.Trim()));
            // The shop year, make, model and trim are compared by the combos' shown text, as in
            // CanAutoMatchRecord.
            Paint(txtyear, cmbYear, AreEqual(txtyear.Text.Trim(), cmbYear.Text.Trim()));
            Paint(txtmake, cmbMake, AreEqual(txtmake.Text.Trim(), cmbMake.Text.Trim()));
            Paint(txtmodel, cmbModel, AreEqual(txtmodel.Text.Trim(), cmbModel.Text.Trim()));
            Paint(txttrim, cmbTrim, AreEqual(txttrim.Text.Trim(), cmbTrim.Text.Trim()));
            Paint(txtodometer, txtsmsodometer, AreEqual(txtodometer.Text.Trim(), txtsmsodometer.Text.Trim()));
            Paint(txtronumber, txtsmsronumber, AreEqual(txtronumber.Text.Trim(), txtsmsronumber.Text.Trim()));
            Paint(txtinvoice, txtsmsinvoice, AreEqual(txtinvoice.Text.Trim(), txtsmsinvoice.Text.Trim()));
            Paint(txtdiscount, txtsmsdiscount, AreEqual(txtdiscount.Text.Trim(), txtsmsdiscount.Text.Trim()));
            Paint(txttotal, txtsmstotal, AreEqual(txttotal.Text.Trim(), txtsmstotal.Text.Trim()));
            Paint(txtlicensenumber, txtsmslicensenumber, AreEqual(txtlicensenumber.Text.Trim(), txtsmslicensenumber.Text.Trim()));
        }

        /// <summary>Lists the subcategories of the chosen category.</summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null category passes null to the subcategory lookup; the list is rebuilt whenever
            // the category changes.
            cmbSubCategory.DataSource = RspClient.Instance.SubCategoryToDataTable(cmbCategory.SelectedValue?.ToString());
            cmbSubCategory.DisplayMember = "Name";
            cmbSubCategory.ValueMember = "Id";
            // No subcategory is preselected, so UpdateCategories or the user must pick one before
            // auto-match can pass.
            cmbSubCategory.SelectedIndex = -1;
        }

        /// <summary>A chosen subcategory completes what the auto-match rules need, so they run again.</summary>
        private void cmbSubCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires when a subcategory is chosen, whether by the user or by UpdateCategories.
            CheckForAutoMatch();
        }

        /// <summary>
        /// Sends the queued updates (and completions) to the portal, then creates portal orders
        /// for the AAA members picked in the member list.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Saves the shown record's edits before the queue is sent, so the latest values go
                // out.
                CheckAndUpdateSmsValuesLocally();
                this.UpdateOrders();
                // Orders are created only when the member list has an "Add to RSP" column to pick
                // members with.
                if (Common.AAAAllRecordTable.Columns.Contains("Add to RSP"))
                    this.CreateOrders(false, false);
                lblupdatecount.Text = Common.AllUpdateDataTable.Rows.Count.ToString();
                // Reloading re-reads the portal and the matches and starts again at the first
                // order.
                LoadData(AlriVanSettings.Instance.AccountID);
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Failed to send the updates");
                MessageBox.Show(ex.Message, "Failed to send the updates");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
