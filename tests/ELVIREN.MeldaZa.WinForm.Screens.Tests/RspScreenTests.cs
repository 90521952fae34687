/*
 * Drives the RSP scrape form through its private handlers to check paging, field colouring,
 * queuing, completing and sending portal orders, plus the category picker, member list and
 * estimate dialogs. Screen2 injects two hand-made portal orders and one shop match into the form's
 * private tables. Other tests open the form as it is and let it load from the replacement server.
 * Settings, the portal client and the Common tables are process-wide, so each test sets the values
 * it depends on, such as IsPortalUpdate, before opening the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlriVan;
using AlriVan.Forms;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Screens.Tests
{
    [Collection("Screens")]
    public class RspScreenTests
    {
        private readonly ReplacementServer _server;

        /// <summary>
        /// xUnit passes in the server shared by the Screens collection; it is kept so tests can
        /// read what the form stored there.
        /// </summary>
        public RspScreenTests(ReplacementServer server) => _server = server;

        /// <summary>Two portal orders; the second has one matched shop record.</summary>
        private static frmRSPScrape Screen2()
        {
            var form = new frmRSPScrape();
            // Show raises the form's Load event, and any modal form opened meanwhile is answered
            // OK. The tables set below replace whatever the form loaded.
            Screen.AnsweringDialogs(form, DialogResult.OK, form.Show);
            var dt = new DataTable();
            // Row 0 (order 100002) has no shop record and row 1 (order 100001) is the matched one,
            // so the form starts on the unmatched order.
            foreach (var c in new[] { "ID", "UserID", "MemberNumber", "Phone", "Email", "FirstName", "LastName", "Vin", "Make", "Model", "Year", "Trim", "Odometer",
                "RoNumber", "ServiceCategory", "Servicesubcategory", "InvoiceTotal", "AAAMemberDiscount", "Total", "Date", "Status", "Type" })
                dt.Columns.Add(c);
            dt.Rows.Add("100002", ReplacementServer.Url + "/app/orders/100002", "429", "5550000000", "", "Bob", "Ray", "", "", "", "", "", "", "", "", "", "0", "", "", "", "In Progress", "Walk-In");
            dt.Rows.Add("100001", ReplacementServer.Url + "/app/orders/100001", "4290001234567890", "5551234567", "ann@example.com", "Ann", "Lee", "", "Honda", "Accord", "2003", "", "", "", "", "", "0", "", "", "2024-05-01", "In Progress", "Referred");
            var match = new DataTable();
            foreach (var c in new[] { "SMSID", "RSPID", "SMSMemberNumber", "SMSMemberPhoneNumber", "SMSEmail", "SMSFirstname", "SMSLastname", "SMSVin", "ACESYear", "ACESMake",
                "ACESModel", "ACESTrim", "SMSOdometer", "VehLicenseST", "VehLicenseNum", "SMSRODate", "SMSRONumber", "SMSCategory", "SMSSubCategory", "SMSTotal", "SMSDisc", "SMSTotalAfterDisc" })
                match.Columns.Add(c);
            // The shop record is tied to the second order through RSPID. Its RO date is one day
            // after the portal date, its category fields are empty, and it carries a license state
            // and number that the portal order lacks.
            match.Rows.Add("7", "100001", "4290001234567890", "5551234567", "ann@example.com", "Ann", "Lee", "1HGCM82633A004352", "2003", "Honda", "Accord", "EX", "1000",
                "CA", "7ABC123", "2024-05-02", "RO-55", "", "", "180", "20", "160");
            Screen.Set(form, "dt", dt);
            Screen.Set(form, "dtRSPMatch", match);
            // Set to the two injected rows, so the pager's count agrees with dt.
            Screen.Set(form, "rsptotal", 2);
            // The state list has to contain the match's license state, or selecting it on the
            // second page would find nothing.
            Screen.Get<ComboBox>(form, "cmblicensestate").DataSource = RspClient.Instance.VehicleStates.Select(x => x.Value).ToList();
            var categories = new DataTable();
            categories.Columns.Add("Id");
            categories.Columns.Add("Name");
            categories.Rows.Add("Brakes", "BRAKES");
            var cmbCategory = Screen.Get<ComboBox>(form, "cmbCategory");
            cmbCategory.DataSource = categories;
            cmbCategory.DisplayMember = "Name";
            cmbCategory.ValueMember = "Id";
            // Binding a DataSource selects its first item; -1 clears that, so no category is
            // chosen until a test picks one.
            cmbCategory.SelectedIndex = -1;
            // Fresh shared tables, so updates or member rows left by an earlier test do not show
            // up here.
            Common.AllUpdateDataTable = new DataTable();
            Common.SMSRecentRecord = new DataTable();
            Common.AAAAllRecordTable = new DataTable();
            // Renders the current record from the injected tables.
            Screen.Call(form, "ShowRspRecord");
            return form;
        }

        [Fact]
        public void Paging_shows_each_order_with_its_shop_record_and_colours_the_matches()
        {
            // CanAutoMatchRecord refuses without portal updates, so paging here does not
            // auto-match and queue anything.
            AlriVanSettings.Instance.IsPortalUpdate = false;
            using (var form = Screen2())
            {
                Assert.Equal("100002", Screen.Get<Label>(form, "lblRSPId").Text);
                // The first order has no shop record, so the matched count reads 0.
                Assert.Equal("0", Screen.Get<Label>(form, "lblmatchedcount").Text);
                Screen.Call(form, "btnrspnext_Click", form, EventArgs.Empty);
                Assert.Equal("100001", Screen.Get<Label>(form, "lblRSPId").Text);
                // The pager text has two spaces on each side of "Of".
                Assert.Equal("2  Of  2", Screen.Get<Label>(form, "lblrsptotal").Text);
                Assert.Equal("RO-55", Screen.Get<TextBox>(form, "txtsmsronumber").Text);
                Assert.Equal("7ABC123", Screen.Get<TextBox>(form, "txtsmslicensenumber").Text);
                Assert.Equal("CA", Screen.Get<ComboBox>(form, "cmblicensestate").SelectedItem);
                // Phone is equal on both sides, so its box turns light green. The portal VIN is
                // blank and the shop VIN is not, so that box keeps another colour.
                Assert.Equal(Color.LightGreen, Screen.Get<TextBox>(form, "txtphone").BackColor);
                Assert.NotEqual(Color.LightGreen, Screen.Get<TextBox>(form, "txtvin").BackColor);
                Screen.Call(form, "btnrspprev_Click", form, EventArgs.Empty);
                Assert.Equal("100002", Screen.Get<Label>(form, "lblRSPId").Text);
            }
        }

        [Fact]
        public void Queue_complete_and_send_update_the_portal_order()
        {
            AlriVanSettings.Instance.IsPortalUpdate = false;
            // Sending to the portal needs the client logged in.
            Assert.True(RspClient.Instance.Login("shopuser", "Secret#2024"));
            using (var form = Screen2())
            {
                Screen.Call(form, "btnrspnext_Click", form, EventArgs.Empty);
                // Ticking update queues the matched order in Common.AllUpdateDataTable, which the
                // count label reflects.
                Screen.Get<CheckBox>(form, "chkRSPUpdate").Checked = true;
                Assert.Equal("1", Screen.Get<Label>(form, "lblupdatecount").Text);
                // Empty portal fields were taken from the shop record.
                Assert.Equal("RO-55", Screen.Get<TextBox>(form, "txtronumber").Text);

                var complete = Screen.Get<CheckBox>(form, "chkRspComplete");
                // Completing without a category is refused. The message box text is captured, and
                // the box is unticked again.
                var shown = Screen.AnsweringDialogs(form, DialogResult.OK, () => complete.Checked = true);
                Assert.Contains(shown, x => x.Contains("Cannot Complete Record"));
                Assert.False(complete.Checked);

                Screen.Get<ComboBox>(form, "cmbCategory").SelectedValue = "Brakes";
                Screen.Get<ComboBox>(form, "cmbSubCategory").SelectedValue = "PADS";
                // With category and subcategory chosen, completion is accepted and recorded on the
                // queued row.
                complete.Checked = true;
                Assert.Equal("True", Common.AllUpdateDataTable.Rows[0]["IsComplete"].ToString());

                // Paging away and back renders the queued order again, with its match label.
                Screen.Call(form, "btnrspprev_Click", form, EventArgs.Empty);
                Assert.Equal("This Record Has Not Been Matched", Screen.Get<Label>(form, "lblMatchRecord").Text);
                Screen.Call(form, "btnrspnext_Click", form, EventArgs.Empty);
                Assert.Equal("Ann Lee", Screen.Get<Label>(form, "lblMatchRecordValue").Text);
                // Sends the queued order; its dialogs are answered OK.
                Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "btnUpdate_Click", form, EventArgs.Empty));

                // Once arrived, an update whose shop record has no first name keeps the portal's.
                Screen.Get<TextBox>(form, "txtsmsfirstname").Text = "";
                // Unticking and re-ticking update queues the order again, now with the shop first
                // name blank.
                complete.Checked = false;
                Screen.Get<CheckBox>(form, "chkRSPUpdate").Checked = false;
                Screen.Get<CheckBox>(form, "chkRSPUpdate").Checked = true;
                Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "btnUpdate_Click", form, EventArgs.Empty));
            }

            // A referred order is first set arrived, with the shop's RO number and category.
            var order = RspClient.Instance.GetOrderById("100001");
            // Read back from the server after the form is closed. The portal first name survived
            // the blank shop field, the RO number came from the shop, and both sends emptied the
            // queue.
            Assert.Equal("Ann", order.Member.FirstName);
            Assert.Equal("RO-55", order.OrderNumber);
            Assert.Equal("In Progress", order.Status.Status);
            Assert.Equal(0, Common.AllUpdateDataTable.Rows.Count);
        }

        [Fact]
        public void Opening_reads_the_portal_orders_and_reports_them_as_scraped()
        {
            AlriVanSettings.Instance.AccountID = "1001";
            // Opened without Screen2, so the form fetches the orders itself from the replacement
            // server.
            using (var form = new frmRSPScrape())
            {
                Screen.AnsweringDialogs(form, DialogResult.OK, form.Show);
                Assert.Equal("100001", Screen.Get<Label>(form, "lblRSPId").Text);
                Assert.Equal("Ann", Screen.Get<TextBox>(form, "txtfirstname").Text);
                Assert.StartsWith("1  Of  ", Screen.Get<Label>(form, "lblrsptotal").Text);
            }

            // Showing the form also reported the scraped orders, which the server keeps in its
            // rspScrapData collection. The first order's member number is searched for in the raw
            // JSON text.
            Assert.Contains(_server.Stored("rspScrapData"), x => x.ToString().Contains("4290001234567890"));
        }

        [Fact]
        public void Members_picked_in_the_member_list_get_a_new_portal_order_on_send()
        {
            AlriVanSettings.Instance.AccountID = "1001";
            RspClient.Instance.Login("shopuser", "Secret#2024");
            // Taken before the form opens, so the check below can tell that exactly one order was
            // added.
            var before = RspClient.Instance.GetOrders().Length;
            using (var form = new frmRSPScrape())
            {
                // The two shop records with a member number that no portal order has.
                Screen.AnsweringDialogs(form, DialogResult.OK, form.Show);
                Assert.Equal("AAA Mem Found 2", Screen.Get<Label>(form, "lblAAACount").Text);
                // Reference taken before the list opens. The member list marks rows of this same
                // Common table with its AddToRsp column.
                var members = Common.AAAAllRecordTable;
                Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "lblAAACount_Click", form, EventArgs.Empty));
                // Unticking one of the two records leaves only the other to send, so the label
                // drops to 1 and the portal gains one order.
                members.Rows.Cast<DataRow>().Single(r => (string)r["ro"] == "RO-89")[FrmAAAMember.AddToRspColumn] = false;

                Screen.AnsweringDialogs(form, DialogResult.OK, () => Screen.Call(form, "btnUpdate_Click", form, EventArgs.Empty));
                Assert.Equal("AAA Mem Found 1", Screen.Get<Label>(form, "lblAAACount").Text);
            }

            var orders = RspClient.Instance.GetOrders();
            Assert.Equal(before + 1, orders.Length);
            Assert.Contains(orders, o => o.OrderNumber == "RO-88" && o.Member.MemberNumber == "4290005555555555");
        }

        [Fact]
        public void CanAutoMatchRecord_needs_portal_updates_categories_and_a_rule()
        {
            var settings = AlriVanSettings.Instance;
            var facility = settings.AutoUpdateFacility;
            RspClient.Instance.Login("shopuser", "Secret#2024");
            try
            {
                // Both settings feed the rule. Level 2 accepts names with year, make and a model
                // that starts the same, as MatchRulesTests shows.
                settings.IsPortalUpdate = true;
                settings.AutoUpdateFacility = 2;
                using (var form = Screen2())
                {
                    Screen.Call(form, "btnrspnext_Click", form, EventArgs.Empty);
                    Assert.False((bool)Screen.Call(form, "CanAutoMatchRecord"));          // no category yet
                    Screen.Get<ComboBox>(form, "cmbCategory").SelectedValue = "Brakes";
                    Screen.Get<ComboBox>(form, "cmbSubCategory").SelectedValue = "PADS";
                    Assert.True((bool)Screen.Call(form, "CanAutoMatchRecord"));           // names + year, make, like model
                    Assert.True(Screen.Get<CheckBox>(form, "chkRSPUpdate").Checked);     // picking the subcategory auto-matched it
                    settings.IsPortalUpdate = false;
                    // Same record and categories, but with portal updates off the rule refuses.
                    Assert.False((bool)Screen.Call(form, "CanAutoMatchRecord"));
                }
            }
            finally
            {
                // Restored even if an assert fails, since the settings instance is shared.
                settings.AutoUpdateFacility = facility;
                settings.IsPortalUpdate = false;
            }
        }

        [Fact]
        public void Dialogs_pick_a_category_list_members_and_refuse_an_estimate()
        {
            RspClient.Instance.Login("shopuser", "Secret#2024");
            using (var form = Screen2())
            {
                // Opens the category picker, which the form keeps in _formSelectCategory while it
                // is open.
                Screen.Call(form, "FindCategory_Click", form, EventArgs.Empty);
                var pick = Screen.Get<FormSelectCategory>(form, "_formSelectCategory");
                Screen.Get<ComboBox>(pick, "cmbCategory").SelectedValue = "Brakes";
                // Choosing a category in the picker selects its subcategory there before OK.
                Assert.Equal("PADS", pick.SelectedSubCategory);
                Screen.Get<Button>(pick, "btnOk").PerformClick();
                // OK copies both values to the main combos and clears the form's reference to the
                // picker.
                Assert.Equal("Brakes", Screen.Get<ComboBox>(form, "cmbCategory").SelectedValue);
                Assert.Equal("PADS", Screen.Get<ComboBox>(form, "cmbSubCategory").SelectedValue);
                Assert.Null(Screen.Get<FormSelectCategory>(form, "_formSelectCategory"));
            }

            // A one-row member table, to see what constructing the member list adds to it.
            Common.AAAAllRecordTable = new DataTable();
            Common.AAAAllRecordTable.Columns.Add("MembershipNumber");
            Common.AAAAllRecordTable.Rows.Add("429");
            using (new FrmAAAMember())
            {
                // Constructing the list adds the AddToRsp column with the row ticked.
                Assert.True((bool)Common.AAAAllRecordTable.Rows[0][FrmAAAMember.AddToRspColumn]);
            }

            // With this application name, estimate setup fails and names the application in its
            // error.
            AlriVanSettings.Instance.ApplicationName = SMSApp.CIECAS.ToString();
            Assert.False(new FormBeginEstimate().TrySetupData(new ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel(), out var error));
            Assert.Contains("CIECAS", error);
        }
    }
}
