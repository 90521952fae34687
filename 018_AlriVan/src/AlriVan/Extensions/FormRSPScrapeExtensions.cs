/*
 * Turns rows of shared data tables into remote orders through RspClient and records each outcome
 * through Common and AlriVanClient. CreateOrders walks Common.AAAAllRecordTable in parallel,
 * verifies each membership, builds and updates a new order, completes it when the order allows,
 * and stores a result row whose UserId ends with the order id. UpdateOrders and
 * MatchAndCompleteRecord later take that id back out of UserId and reload the order. They then
 * either mark it arrived, or fill it from the row and complete it. CanAutoCompleteRecord decides
 * from a matched row whether it qualifies for automatic completion, using the name, contact,
 * vehicle and date comparers at the end. The static mapping list is shared by all name comparisons
 * and has an effect only after LoadFieldMappings has run.
 */
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using Serilog;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace AlriVan.Extensions
{
    public static class FormRSPScrapeExtensions
    {
        /// <summary>
        /// Pairs of equivalent values per field, read by AreFieldEqual and ArePartialFieldEqual. It
        /// starts empty, so until LoadFieldMappings succeeds those comparers fall back to direct
        /// matching only.
        /// </summary>
        private static RspFieldMappingResponse[] _fieldMappings = new RspFieldMappingResponse[0];

        /// <summary>
        /// Replaces the mapping list with the one fetched from AlriVanClient. A failed fetch is
        /// logged and leaves an empty list rather than the previous one, so name matching falls
        /// back to direct and word comparison instead of throwing.
        /// </summary>
        public static void LoadFieldMappings()
        {
            try
            {
                _fieldMappings = AlriVanClient.Instance.GetRspFieldMapping();
            }
            catch (Exception ex)
            {
                _fieldMappings = new RspFieldMappingResponse[0];
                Log.Error(ex, "Failed to load field mappings");
            }
        }

        /// <summary>
        /// Creates one remote order per selected row of Common.AAAAllRecordTable and records each
        /// result, success or invalid membership, through Common.InsertRSPScrapeAAAMember. Rows run
        /// concurrently on Parallel.ForEach with no handler inside the body, so an exception in any
        /// row surfaces from this call as an AggregateException, and rows not yet started may not
        /// be processed.
        /// </summary>
        public static void CreateOrders(this frmRSPScrape form, bool isAutomatic = false, bool scraping = true)
        {
            // A row is taken when the table has no "Add to RSP" column at all, or when that column
            // converts to true. When the column exists, a false value skips the row.
            var allData = Common.AAAAllRecordTable.Rows.Cast<DataRow>().Where(r => !r.Table.Columns.Contains("Add to RSP") || Convert.ToBoolean(r["Add to RSP"]));

            // The logged method name combines both flags; for example, scraping false and
            // isAutomatic true gives "AddAAAMemberRspAuto".
            var methodName = scraping ? "ScrapAAAMemberRsp" : "AddAAAMemberRsp";
            if (isAutomatic)
                methodName += "Auto";

            Parallel.ForEach(allData, row =>
            {
                #region ExtractData

                // Every column named here must exist, because the DataRow indexer throws for an
                // unknown column name. A database null reads as an empty string, since DBNull
                // converts to "".
                var MembershipNumber = row["MembershipNumber"].ToString() ?? string.Empty;
                var firstName = row["MemberFirstname"].ToString();
                var lastName = row["MemberLastname"].ToString() ?? string.Empty;
                var day_phone = row["Phone1"].ToString();
                var email = row["Cust_Email_Address"].ToString();
                var vin = row["vin"].ToString() ?? string.Empty;
                var year = row["Year"].ToString() ?? string.Empty;
                var make = row["ACESMake"].ToString() ?? string.Empty;
                var model = row["ACESModel"].ToString() ?? string.Empty;
                var trim = row["ACESSubModel"].ToString() ?? string.Empty;
                var odometer = row["mileage"].ToString() ?? string.Empty;
                var ro = row["ro"].ToString() ?? string.Empty;
                var RepairCostText = row["TotalBeforeDiscount"].ToString() ?? string.Empty;
                var RepairDiscountText = row["AAAMemberDiscount"].ToString() ?? string.Empty;
                var TotalCostText = row["InvoiceTotal"].ToString() ?? string.Empty;
                var category = row["SMSCategory"].ToString() ?? string.Empty;
                var subCategory = row["SMSSubCategory"].ToString() ?? string.Empty; ;
                var vehLicenseST = row["VehLicenseST"].ToString() ?? string.Empty;
                var vehLicenseNum = row["VehLicenseNum"].ToString() ?? string.Empty;

                // Every order created here gets the type "Walk-In".
                string type = "Walk-In";
                #endregion
                // The membership counts as valid only when the verify result is non-null and
                // carries a non-empty MemberNumber. Otherwise the row is logged as failed and
                // stored with AddedToRSP 0, with every field blank except Status and MemberNumber.
                var membership = RspClient.Instance.VerifyMemberShip(MembershipNumber);
                if (string.IsNullOrEmpty(membership?.MemberNumber))
                {
                    Common.InsertRSPScrapErrorlog(MembershipNumber + " Is not Valid", methodName, "frmRSPScrape", "Fail", "2857", AlriVanSettings.Instance.AccountID, MembershipNumber);
                    var inValidOrders2 = new InProgressOrders2()
                    {
                        Status = MembershipNumber + " Is not Valid ",
                        MemberNumber = MembershipNumber,
                        AddedToRSP = 0,
                        FirstName = "",
                        LastName = "",
                        color = "",
                        Email = "",
                        InvoiceTotal = "",
                        Make = "",
                        Odometer = "",
                        Year = "",
                        Phone = "",
                        Vin = "",
                        RoNumber = "",
                        ServiceCategory = "",
                        ServiceSubCategory = "",
                        Model = "",
                        AAAMemberDiscount = "",
                        Type = "",
                        BigId = "",
                        UserId = "",
                        MemberId = "",
                        Trim = "",
                        Total = "",
                        Date = "",

                    };
                    Common.InsertRSPScrapeAAAMember(inValidOrders2.Date, inValidOrders2.MemberNumber, inValidOrders2.FirstName, inValidOrders2.LastName, inValidOrders2.Phone, inValidOrders2.Email,
                    inValidOrders2.Year, inValidOrders2.Make, inValidOrders2.Model, inValidOrders2.Vin,
                    inValidOrders2.Odometer, inValidOrders2.BigId, inValidOrders2.Trim, inValidOrders2.RoNumber, inValidOrders2.ServiceCategory,
                    inValidOrders2.ServiceSubCategory, inValidOrders2.InvoiceTotal, inValidOrders2.AAAMemberDiscount, inValidOrders2.Total, inValidOrders2.UserId, inValidOrders2.Status, inValidOrders2.Type, inValidOrders2.MemberId, inValidOrders2.AddedToRSP);
                    // Returning ends only this row's iteration, so other rows continue; no order
                    // is created for an invalid membership.
                    return;
                }

                var order = RspClient.Instance.CreateNewOrder(membership, type);


                // Without a VIN, the vehicle is filled from the row's own year, make, model and
                // trim, with the fixed type "CAR,TRUCK,VAN".
                if (string.IsNullOrWhiteSpace(vin))
                {
                    order.Vehicle.Vin = string.Empty;
                    order.Vehicle.VehicleType = "CAR,TRUCK,VAN";
                    order.Vehicle.Year = year;
                    order.Vehicle.Make = make;
                    order.Vehicle.Model = model;
                    order.Vehicle.Trim = trim;
                }
                else
                {
                    // A decoded vehicle is used only when it has a non-blank Year. If decoding
                    // gives null or no year, the vehicle fields stay as CreateNewOrder returned
                    // them, and the row's year, make and model are not used.
                    var vehicle = RspClient.Instance.VinDecoder(vin);
                    if (!string.IsNullOrWhiteSpace(vehicle?.Year))
                    {
                        order.Vehicle.Vin = vin;
                        order.Vehicle.VehicleType = vehicle.VehicleType;
                        order.Vehicle.Year = vehicle.Year;
                        order.Vehicle.Make = vehicle.Make;
                        order.Vehicle.Model = vehicle.Model;
                        order.Vehicle.Trim = vehicle.Trim;
                    }
                }

                // Odometer, repair order number and plate are copied from the row whether or not a
                // VIN was given.
                order.Vehicle.Odometer = odometer;
                order.OrderNumber = ro;

                order.Vehicle.TagState = vehLicenseST;
                order.Vehicle.TagNumber = vehLicenseNum;
                // A failed parse leaves the value at 0, so blank or non-numeric text is sent as
                // "0". Parsing and ToString use the current culture; for example, "125.50" comes
                // back as "125.5" where '.' is the decimal separator.
                double.TryParse(RepairCostText, out var cost);
                double.TryParse(RepairDiscountText, out var discount);
                double.TryParse(TotalCostText, out var total);
                order.RepairCost = cost.ToString();
                order.RepairDiscount = discount.ToString();
                order.TotalCost = total.ToString();


                // The subcategory lookup receives the resolved category object rather than the row
                // text. When a lookup yields null, the matching field is set to null.
                var rspCat = RspClient.Instance.GetCategory(category);
                var rspSubCat = RspClient.Instance.GetSubCategory(rspCat, subCategory);
                order.RepairService.Category = rspCat?.DisplayName;
                order.RepairService.SubCategory = rspSubCat?.DisplayName;

                // The order returned by UpdateOrder replaces the local one, so the completion
                // check and the stored record use what UpdateOrder returned.
                order = RspClient.Instance.UpdateOrder(order);

                // Completion is attempted only when the order reports that it can be completed.
                // Otherwise the order is recorded in its current status, and the "New order
                // created" success entry below is still logged.
                if (order.CanPerformComplete())
                {
                    order = RspClient.Instance.CompleteOrder(order);
                    if (isAutomatic)
                    {
                        Common.InsertRSPScrapErrorlog("Order set to Completed automatically", methodName, "frmRSPScrape", "Success", "2857", AlriVanSettings.Instance.AccountID, MembershipNumber);
                    }
                    else
                    {
                        Common.InsertRSPScrapErrorlog("Order set to Completed manually", methodName, "frmRSPScrape", "Success", "2857", AlriVanSettings.Instance.AccountID, MembershipNumber);
                    }
                }
                // The stored record is built from the returned order, not from the row. Total
                // holds RepairCost, InvoiceTotal holds TotalCost and Status gets a leading space.
                // UserId holds an address built from OrderID, whose last '/' segment is the id
                // that UpdateOrders and MatchAndCompleteRecord read back.
                var orders = new InProgressOrders2()
                {
                    Date = order.LastUpdatedTime?.ToString("O") ?? String.Empty,
                    MemberNumber = order.Member.MemberNumber ?? string.Empty,
                    FirstName = order.Member.FirstName ?? string.Empty,
                    LastName = order.Member.LastName ?? string.Empty,
                    Phone = order.Member.PhoneNumber ?? string.Empty,
                    Email = order.Member.Email ?? string.Empty,
                    Year = order.Vehicle.Year ?? string.Empty,
                    Make = order.Vehicle.Make ?? string.Empty,
                    Model = order.Vehicle.Model ?? string.Empty,
                    Vin = order.Vehicle.Vin ?? string.Empty,
                    Odometer = order.Vehicle.Odometer ?? string.Empty,
                    color = order.Vehicle.Color ?? string.Empty,
                    Trim = order.Vehicle.Trim ?? string.Empty,
                    RoNumber = order.OrderNumber ?? string.Empty,
                    ServiceCategory = order.RepairService.Category ?? string.Empty,
                    ServiceSubCategory = order.RepairService.SubCategory ?? string.Empty,
                    InvoiceTotal = order.TotalCost ?? string.Empty,
                    AAAMemberDiscount = order.RepairDiscount ?? string.Empty,
                    Total = order.RepairCost ?? string.Empty,
                    BigId = AlriVanSettings.Instance.AccountID,
                    UserId = $"https://rsp.national.aaa.com/app/orders/{order.OrderID}",
                    Status = " " + order.Status.Status,
                    Type = order.Type ?? string.Empty,
                    AddedToRSP = 1,
                    MemberId = order.OrderID
                };

                Common.InsertRSPScrapErrorlog("New order created. " + order.OrderID, methodName, "frmRSPScrape",
                    "Success", "2857", AlriVanSettings.Instance.AccountID, MembershipNumber);
                Common.InsertRSPScrapeAAAMember(orders.Date, orders.MemberNumber, orders.FirstName, orders.LastName, orders.Phone, orders.Email,
                    orders.Year, orders.Make, orders.Model, orders.Vin,
                    orders.Odometer, orders.BigId, orders.Trim, orders.RoNumber, orders.ServiceCategory,
                    orders.ServiceSubCategory, orders.InvoiceTotal, orders.AAAMemberDiscount, orders.Total, orders.UserId, orders.Status, orders.Type, orders.MemberId, orders.AddedToRSP);

            });
        }

        /// <summary>
        /// True only for the exact, case-sensitive statuses "Referred", "Inbound", "Not Arrived"
        /// and "Appointment"; null or empty gives false. Orders in these statuses are marked
        /// arrived instead of being filled in.
        /// </summary>
        static bool CanSetArrived(string status)
        {
            if (string.IsNullOrEmpty(status)) { return false; }

            if (status == "Referred" || status == "Inbound" || status == "Not Arrived" || status == "Appointment")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Processes Common.AllUpdateDataTable one row at a time. Each row reloads its order from
        /// the id in UserId and applies the row's repair order number and category. It then either
        /// marks the order arrived, or fills member, vehicle and cost data and optionally completes
        /// the order. Each row has its own try block, so a failing row is logged and the rest still
        /// run.
        /// </summary>
        public static void UpdateOrders(this frmRSPScrape form)
        {
            var dataRows = Common.AllUpdateDataTable.Rows.Cast<DataRow>().ToList();

            foreach (var row in dataRows)
            {
                try
                {
                    var rspLink = row["UserId"]?.ToString() ?? string.Empty;
                    // The order id is the last '/' segment of UserId; for example,
                    // ".../orders/123" gives "123", and an empty UserId gives an empty id.
                    var rspOrderId = rspLink.Split(new char[] { '/' }).LastOrDefault();


                    var order = RspClient.Instance.GetOrderById(rspOrderId);

                    var status = order.Status.Status;
                    var repairOrder = row["SMSRONumber"]?.ToString() ?? string.Empty;
                    var category = row["SMSCategory"]?.ToString() ?? string.Empty;
                    var subCategory = row["SMSSubCategory"]?.ToString() ?? string.Empty;
                    order.OrderNumber = repairOrder;

                    var rspCat = RspClient.Instance.GetCategory(category);
                    var rspSubCat = RspClient.Instance.GetSubCategory(rspCat, subCategory);
                    order.RepairService.Category = rspCat?.DisplayName;
                    order.RepairService.SubCategory = rspSubCat?.DisplayName;

                    // An order still in an arriving status is only marked arrived and updated with
                    // the repair order number and category set above. The continue then skips the
                    // member, vehicle and cost changes and the match record for this row.
                    if (CanSetArrived(status))
                    {
                        Common.InsertRSPScrapErrorlog("Setting the order as arrived, order id: " + rspOrderId, "UpdateOrders", "FormRSPScrapeExtensions", "pending", "2857", AlriVanSettings.Instance.AccountID, string.Empty);
                        RspClient.Instance.SetArrived(rspOrderId, "Record Find In SMS");
                        // The update sends the order object loaded before SetArrived, with only
                        // its repair order number and category changed.
                        order = RspClient.Instance.UpdateOrder(order);
                        continue;
                    }


                    var rspid = row["RSPId"]?.ToString() ?? string.Empty;
                    var MembershipNumber = row["SMSMemberNumber"]?.ToString() ?? string.Empty;
                    var day_phone = row["SMSMemberPhoneNumber"]?.ToString() ?? string.Empty;
                    var email = row["SMSEmail"]?.ToString() ?? string.Empty;
                    var firstName2 = row["SMSFirstname"]?.ToString() ?? string.Empty;
                    var lastName2 = row["SMSLastname"]?.ToString() ?? string.Empty;
                    var firstName = row["Firstname"]?.ToString() ?? string.Empty;
                    var lastName = row["Lastname"]?.ToString() ?? string.Empty;
                    var vin = row["SMSVin"]?.ToString() ?? string.Empty;
                    var aCESMake = row["ACESMake"]?.ToString() ?? string.Empty;
                    var aCESModel = row["ACESModel"]?.ToString() ?? string.Empty;
                    var year = row["SMSYear"]?.ToString() ?? string.Empty;
                    var aCESTrim = row["ACESTrim"]?.ToString() ?? string.Empty;
                    var mileage = row["SMSOdometer"]?.ToString() ?? string.Empty;
                    var TotalText = row["SMSTotal"]?.ToString() ?? string.Empty;
                    var RepairDiscountText = row["SMSDisc"]?.ToString() ?? string.Empty;
                    // IsComplete is parsed as a bool, so any text other than "true" or "false" in
                    // any case counts as not complete.
                    var IsCompleteText = row["IsComplete"]?.ToString() ?? string.Empty;
                    var recordCountNumber = row["RecordCountNumber"]?.ToString() ?? string.Empty;
                    var vehLicenseST = row["VehLicenseST"]?.ToString() ?? string.Empty;
                    var vehLicenseNum = row["VehLicenseNum"]?.ToString() ?? string.Empty;
                    order.Member.MemberNumber = MembershipNumber;

                    bool.TryParse(IsCompleteText, out var complete);

                    // While the row is not complete, phone, email and names are overwritten from
                    // the row. Once it is complete, the order's own values are kept and the row
                    // fills only the empty ones.
                    if (!complete || string.IsNullOrEmpty(order.Member.PhoneNumber))
                        order.Member.PhoneNumber = day_phone;

                    if (!complete || string.IsNullOrEmpty(order.Member.Email))
                        order.Member.Email = email;

                    // The "Firstname" column wins over "SMSFirstname" when non-empty, and the last
                    // name uses the same order of preference.
                    if (!complete || string.IsNullOrEmpty(order.Member.FirstName))
                        order.Member.FirstName = string.IsNullOrEmpty(firstName) ? firstName2 : firstName;

                    if (!complete || string.IsNullOrEmpty(order.Member.LastName))
                        order.Member.LastName = string.IsNullOrEmpty(lastName) ? lastName2 : lastName;

                    // Unlike the member fields above, the vehicle fields and plate are always
                    // overwritten from the row, even with empty text.
                    order.Vehicle.Vin = vin;
                    order.Vehicle.Make = aCESMake;
                    order.Vehicle.Model = aCESModel;
                    order.Vehicle.Year = year;
                    order.Vehicle.Trim = aCESTrim;
                    order.Vehicle.Odometer = mileage;

                    order.Vehicle.TagState = vehLicenseST;
                    order.Vehicle.TagNumber = vehLicenseNum;


                    // SMSTotal is treated as the amount after discount, so RepairCost is rebuilt
                    // as total plus discount. For example, total 90 and discount 10 send
                    // RepairCost "100", RepairDiscount "10" and TotalCost "90"; text that does not
                    // parse counts as 0.
                    double.TryParse(RepairDiscountText, out var discount);
                    double.TryParse(TotalText, out var total);
                    var sum = total + discount;
                    order.RepairCost = sum.ToString();
                    order.RepairDiscount = discount.ToString();
                    order.TotalCost = total.ToString();

                    // The order is saved first, so CompleteOrder receives the order returned by
                    // the update. Completion happens only when the row's IsComplete parsed as
                    // true.
                    order = RspClient.Instance.UpdateOrder(order);

                    if (complete)
                    {
                        order = RspClient.Instance.CompleteOrder(order);
                    }

                    // The record passes false as the second argument here, whereas
                    // MatchAndCompleteRecord passes true.
                    var ordersToUpdate = InProgressOrders2.From(order, MembershipNumber, 1);
                    AlriVanClient.Instance.InsertRSPScrapUpdateMatchRecord(ordersToUpdate, false);
                }
                catch (Exception ex)
                {
                    // The exception goes to both Serilog and the scrape error log, and the loop
                    // moves on to the next row.
                    Log.Error(ex, "Failed to update order");
                    Common.InsertRSPScrapErrorlog(ex, AlriVanSettings.Instance.AccountID);
                }
            }
            // Runs after every row, including those that threw, so failed rows are not retried
            // from this table.
            Common.AllUpdateDataTable.Clear();
        }

        /// <summary>
        /// Completes the order whose id is the last '/' segment of the row's UserId. Unlike
        /// UpdateOrders, it has no try block, so lookup or client failures propagate to the caller.
        /// It keeps values already on the order and takes row values through GetStringValue only
        /// where the order's field is empty.
        /// </summary>
        public static void MatchAndCompleteRecord(DataRow row)
        {
            Log.Debug("Executing match and complete record");

            var rspLink = row["UserId"]?.ToString() ?? string.Empty;
            var rspOrderId = rspLink.Split(new char[] { '/' }).LastOrDefault();


            var order = RspClient.Instance.GetOrderById(rspOrderId);
            var status = order.Status.Status;

            // Category text comes from the order first, then the RSPCategory column, then
            // SMSCategory. It is then resolved again through GetCategory, so the stored name is
            // the lookup's DisplayName.
            var category = GetStringValue(order.RepairService.Category, row, "RSPCategory", "SMSCategory");
            var subCategory = GetStringValue(order.RepairService.SubCategory, row, "RSPSubCategory", "SMSSubCategory");

            var rspCat = RspClient.Instance.GetCategory(category);
            var rspSubCat = RspClient.Instance.GetSubCategory(rspCat, subCategory);
            order.RepairService.Category = rspCat?.DisplayName;
            order.RepairService.SubCategory = rspSubCat?.DisplayName;

            // This is the same arriving-status branch as in UpdateOrders: the order is marked
            // arrived and updated with the category only, and nothing is completed or recorded.
            if (CanSetArrived(status))
            {
                Common.InsertRSPScrapErrorlog("Setting the order as arrived, order id: " + rspOrderId, "UpdateOrders", "FormRSPScrapeExtensions", "pending", "2857", AlriVanSettings.Instance.AccountID, string.Empty);
                RspClient.Instance.SetArrived(rspOrderId, "Record Find In SMS");
                order = RspClient.Instance.UpdateOrder(order);
                return;
            }

            // Each vehicle field keeps the order's non-empty value. Otherwise it takes the first
            // non-empty listed column, the RSP column before the SMS or ACES one.
            order.Vehicle.Vin = GetStringValue(order.Vehicle.Vin, row, "RSPVin", "SMSVin");
            order.Vehicle.Make = GetStringValue(order.Vehicle.Make, row, "RSPMake", "ACESMake");
            order.Vehicle.Model = GetStringValue(order.Vehicle.Model, row, "RSPModel", "ACESModel");
            order.Vehicle.Year = GetStringValue(order.Vehicle.Year, row, "RSPYear", "ACESYear");
            order.Vehicle.Trim = GetStringValue(order.Vehicle.Trim, row, "RSPTrim", "ACESTrim");
            order.Vehicle.Odometer = GetStringValue(order.Vehicle.Odometer, row, "RSPOdometer", "SMSOdometer");
            order.Vehicle.TagState = GetStringValue(order.Vehicle.TagState, row, "VehLicenseST");
            order.Vehicle.TagNumber = GetStringValue(order.Vehicle.TagNumber, row, "VehLicenseNum");

            order.OrderNumber = GetStringValue(order.OrderNumber, row, "RSPRepairOrder", "SMSRONumber");


            // An empty initial value makes discount and total always come from the row, RSP
            // columns first. The cost derivation matches UpdateOrders, so total 90 and discount 10
            // give RepairCost "100".
            var discountText = GetStringValue(string.Empty, row, "RSPDisc", "SMSDisc");
            var totalText = GetStringValue(string.Empty, row, "RSPTotal", "SMSTotal");
            // The member number is used only for the stored record; it is not written onto the
            // order.
            var membershipNumber = GetStringValue(order.Member.MemberNumber, row, "RSPMemberNumber", "SMSMemberNumber");

            double.TryParse(discountText, out var discount);
            double.TryParse(totalText, out var total);
            var sum = total + discount;
            order.RepairCost = sum.ToString();
            order.RepairDiscount = discount.ToString();
            order.TotalCost = total.ToString();

            order = RspClient.Instance.UpdateOrder(order);
            // Once the arriving branch is passed, completion here depends on no flag or status
            // check.
            order = RspClient.Instance.CompleteOrder(order);

            var ordersToUpdate = InProgressOrders2.From(order, membershipNumber, 1);
            AlriVanClient.Instance.InsertRSPScrapUpdateMatchRecord(ordersToUpdate, true);
        }

        /// <summary>
        /// Returns initialValue when it is non-empty, otherwise the first non-empty column in the
        /// given order, otherwise an empty string. For example, with an empty initial value, RSPVin
        /// empty and SMSVin "ABC", the result is "ABC". Each column that is reached must exist, and
        /// database nulls read as empty.
        /// </summary>
        static string GetStringValue(string initialValue, DataRow row, params string[] columnNames)
        {
            if (!string.IsNullOrEmpty(initialValue))
            {
                return initialValue;
            }

            foreach (var col in columnNames)
            {
                var val = row[col]?.ToString() ?? string.Empty;
                if (!string.IsNullOrEmpty(val))
                    return val;
            }
            return string.Empty;
        }

        /// <summary>
        /// Decides whether a matched row qualifies for automatic completion. Both SMS category
        /// fields must be set, and a status-dependent waiting period after the SMS RO date must
        /// have passed. Equal repair order numbers then suffice. Otherwise the AutoUpdateFacility
        /// setting picks which name, contact, vehicle and date rules are tried, and lower settings
        /// try more rules.
        /// </summary>
        public static bool CanAutoCompleteRecord(DataRow row)
        {
            var category = row["SMSCategory"]?.ToString() ?? string.Empty;
            var subCategory = row["SMSSubCategory"]?.ToString() ?? string.Empty;
            // Both the SMS category and subcategory must be non-empty before any other check runs.
            if (string.IsNullOrEmpty(category) || string.IsNullOrEmpty(subCategory))
            {
                return false;
            }

            // The waiting period applies only when SMSRODate parses and the trimmed status is "In
            // Progress", "Inbound" or "Referred", compared case-insensitively. Other statuses go
            // straight on to the matching rules.
            if (DateTime.TryParse(Convert.ToString(row["SMSRODate"]), out DateTime tollsmsRoDate))
            {
                var status = row["Status"].ToString().Trim();
                if (status.Equals("In Progress", StringComparison.OrdinalIgnoreCase))
                {
                    // With a setting of 3 and an RO date of day D, the row is held back on D+1 and
                    // D+2 and passes from D+3 on. This is because the time part is dropped and the
                    // result is compared with DateTime.Today.
                    DateTime roDateWithExtraDays = tollsmsRoDate.Date.AddDays((double)AlriVanSettings.Instance.AutoUpdateAfterRODateInProgress);
                    if (DateTime.Today < roDateWithExtraDays)
                    {
                        return false;
                    }
                }
                else if (status.Equals("Inbound", StringComparison.OrdinalIgnoreCase)) // Inbound
                {
                    DateTime roDateWithExtraDays = tollsmsRoDate.Date.AddDays((double)AlriVanSettings.Instance.AutoUpdateAfterRODateInbound);
                    if (DateTime.Today < roDateWithExtraDays)
                    {
                        return false;
                    }
                }
                else if (status.Equals("Referred", StringComparison.OrdinalIgnoreCase)) // Referred 
                {
                    DateTime roDateWithExtraDays = tollsmsRoDate.Date.AddDays((double)AlriVanSettings.Instance.AutoUpdateAfterRODateReferred);
                    if (DateTime.Today < roDateWithExtraDays)
                    {
                        return false;
                    }
                }
            }
            // totalDays is the gap between the RSP and SMS RO dates. It defaults to 1 when
            // RSPRODate does not parse, which still satisfies the five-day and one-day windows
            // below. If SMSRODate did not parse, tollsmsRoDate is DateTime.MinValue, so a parsed
            // RSP date gives a very large gap that fails every window.
            decimal totalDays = 1;
            if (DateTime.TryParse(Convert.ToString(row["RSPRODate"]), out DateTime tollRspRoDate))
            {

                // TotalDays keeps fractions, so an RSP date 2.5 days after the SMS date gives 2.5.
                // Math.Abs below makes the direction of the gap irrelevant.
                totalDays = Convert.ToDecimal((tollRspRoDate - tollsmsRoDate).TotalDays);
            }
            string rspRepairOrder = row["RSPRepairOrder"]?.ToString() ?? string.Empty;
            string smsRONumber = row["SMSRONumber"]?.ToString() ?? string.Empty;
            // Equal, non-empty repair order numbers accept the record regardless of facility,
            // names or dates.
            if (AreEqual(rspRepairOrder, smsRONumber))
            {
                return true;
            }

            // AreEqual is false when its first value is empty, so a blank RSP field never matches,
            // even against a blank SMS field.
            var rspPhone = row["RSPPhoneNumber"]?.ToString() ?? string.Empty;
            var smsPhone = row["SMSMemberPhoneNumber"]?.ToString() ?? string.Empty;

            var rspYear = row["RSPYear"]?.ToString() ?? string.Empty;
            var smsYear = row["SMSYear"]?.ToString() ?? string.Empty;

            var rspMake = row["RSPMake"]?.ToString() ?? string.Empty;
            var smsMake = row["smsMake"]?.ToString() ?? string.Empty;

            var rspModel = row["RSPModel"]?.ToString() ?? string.Empty;
            var smsModel = row["SMSModel"]?.ToString() ?? string.Empty;

            var rspFirstName = row["RSPFirstname"]?.ToString() ?? string.Empty;
            var smsFirstName = row["SMSFirstname"]?.ToString() ?? string.Empty;

            var rspLastName = row["RSPLastname"]?.ToString() ?? string.Empty;
            var smsLastName = row["SMSLastname"]?.ToString() ?? string.Empty;

            var rspEmail = row["RSPEmail"]?.ToString() ?? string.Empty;
            var smsEmail = row["SMSEmail"]?.ToString() ?? string.Empty;


            var facility = AlriVanSettings.Instance.AutoUpdateFacility;

            // Facilities 1.1 and 1.2 reject any record whose dates are more than five days apart
            // before any rule is tried. Other facility values apply the date window only inside
            // the rules that test it.
            if (facility == 1.1M || facility == 1.2M)
            {
                if (Math.Abs(totalDays) > 5)
                {
                    return false;
                }
            }

            // Auto complete level 1
            if (facility <= 1)
            {
                // Each block here tests "facility <= N", so a setting runs its own rule and every
                // rule with a larger N. For example, facility 2 skips the 1, 1.1 and 1.2 rules and
                // tries the 2, 3, 4 and 5 rules plus the final last-name rule, while facility 1 or
                // less tries them all. This rule needs a first or last name match plus equal year
                // and make.
                if (AreFirstNameEqual(rspFirstName, smsFirstName) || AreLastNameEqual(rspLastName, smsLastName))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }

            // Both names must match and the dates must be within five days; year and make are not
            // checked here.
            if (facility <= 1.1M)
            {
                if (AreFirstNameEqual(rspFirstName, smsFirstName)
                    && AreLastNameEqual(rspLastName, smsLastName)
                    && Math.Abs(totalDays) <= 5)
                {
                    return true;
                }
            }

            // Needs a phone or email match plus either name match, within five days.
            if (facility <= 1.2M)
            {
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstName, smsFirstName) || AreLastNameEqual(rspLastName, smsLastName))
                    {
                        if (Math.Abs(totalDays) <= 5)
                        {
                            return true;
                        }
                    }
                }
            }

            // Auto complete level 2
            if (facility <= 2)
            {
                // The model uses AreLike, so a model that is a prefix of the other, such as "ABC"
                // and "ABC Sport", counts as alike. Year and make must be equal and one name must
                // match.
                if (AreFirstNameEqual(rspFirstName, smsFirstName) || AreLastNameEqual(rspLastName, smsLastName))
                {
                    if (AreEqual(rspYear, smsYear)
                        && AreEqual(rspMake, smsMake)
                        && AreLike(rspModel, smsModel))
                    {
                        return true;
                    }
                }
            }

            // Auto complete level 3
            if (facility <= 3)
            {
                // Needs a phone or email match plus equal year and make, with no name or date
                // check.
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }



            // Auto complete level 4
            if (facility <= 4)
            {
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake))
                    {
                        return true;
                    }
                }
            }

            // The strictest rule: phone or email, one name, and exact year, make and model must
            // all match. Above facility 5, only the final rule below remains.
            if (facility <= 5)
            {
                if (AreEqual(rspPhone, smsPhone) || AreEqual(rspEmail, smsEmail))
                {
                    if (AreFirstNameEqual(rspFirstName, smsFirstName) || AreLastNameEqual(rspLastName, smsLastName))
                    {
                        if (AreEqual(rspYear, smsYear) && AreEqual(rspMake, smsMake) && AreEqual(rspModel, smsModel))
                        {
                            return true;
                        }
                    }
                }
            }

            // Runs for every facility. An exactly equal last name is enough when the RSP side has
            // no year, make or model and the RO dates are at most one day apart, which includes
            // the default gap of 1 when RSPRODate is missing.
            if (AreEqual(rspLastName, smsLastName)
                && string.IsNullOrWhiteSpace(rspYear)
                && string.IsNullOrWhiteSpace(rspMake)
                && string.IsNullOrWhiteSpace(rspModel)
                && Math.Abs(totalDays) <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ordinal, case-insensitive equality that is false whenever the first value is null or
        /// empty, so two blank values never count as equal.
        /// </summary>
        public static bool AreEqual(this string first, string second)
        {
            return !string.IsNullOrEmpty(first) && first.Equals(second, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when either value starts with the other, ignoring case. A non-empty first value is
        /// also like an empty second value, because every string starts with the empty string.
        /// </summary>
        public static bool AreLike(this string first, string second)
        {
            if (string.IsNullOrEmpty(first)) { return false; }
            return first.StartsWith(second, StringComparison.OrdinalIgnoreCase) || second.StartsWith(first, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Tries an exact match first. Failing that, it looks for a mapping for the given field
        /// whose Source and Target equal the two values in either order; for example, with Source
        /// "S" and Target "T", both ("T","S") and ("S","T") match. With no mappings loaded or no
        /// field name, only the direct comparison counts.
        /// </summary>
        public static bool AreFieldEqual(string first, string second, string field)
        {
            var isEqual = AreEqual(first, second);
            if (isEqual) return isEqual;

            if (_fieldMappings.Length == 0) return isEqual;
            if (string.IsNullOrEmpty(field)) return isEqual;

            foreach (var m in _fieldMappings.Where(x => string.Equals(x.Field, field, StringComparison.OrdinalIgnoreCase)))
            {
                var isMatching1 = AreEqual(first, m.Target) && AreEqual(second, m.Source);
                var isMatching2 = AreEqual(first, m.Source) && AreEqual(second, m.Target);
                if (isMatching1 || isMatching2)
                {
                    isEqual = true;
                    break;
                }
            }

            return isEqual;
        }

        /// <summary>
        /// Follows the same scheme as AreFieldEqual, but every comparison uses ArePartialNameMatch.
        /// A mapping applies when one value shares a word with its Target and the other shares a
        /// word with its Source.
        /// </summary>
        public static bool ArePartialFieldEqual(this string first, string second, string field)
        {
            var isEqual = ArePartialNameMatch(first, second);
            if (isEqual) return isEqual;

            if (_fieldMappings.Length == 0) return isEqual;
            if (string.IsNullOrEmpty(field)) return isEqual;

            foreach (var m in _fieldMappings.Where(x => string.Equals(x.Field, field, StringComparison.OrdinalIgnoreCase)))
            {
                var isMatching1 = ArePartialNameMatch(first, m.Target) && ArePartialNameMatch(second, m.Source);
                var isMatching2 = ArePartialNameMatch(first, m.Source) && ArePartialNameMatch(second, m.Target);
                if (isMatching1 || isMatching2)
                {
                    isEqual = true;
                    break;
                }
            }

            return isEqual;
        }

        /// <summary>
        /// "FirstName" and "LastName" are the keys looked up in the mapping list, compared
        /// case-insensitively with each mapping's Field.
        /// </summary>
        public static bool AreFirstNameEqual(this string first, string second) => ArePartialFieldEqual(first, second, "FirstName");
        public static bool AreLastNameEqual(this string first, string second) => ArePartialFieldEqual(first, second, "LastName");

        /// <summary>
        /// Two names match when they are equal or share any word after splitting on spaces and the
        /// characters &amp; \ / , ' and -. The words "and" and "or" are dropped in any case; for
        /// example, "Alpha and Beta" matches "beta". An empty value yields no words, so it only
        /// matches through the equality check, which is false for empty input.
        /// </summary>
        public static bool ArePartialNameMatch(string first, string second)
        {
            var isEqual = AreEqual(first, second);
            if (isEqual) return isEqual;

            var splitters = new[] { ' ', '&', '\\', '/', ',', '\'', '-' };
            var exclude = new[] { "and", "or" };
            var parts1 = first.Split(splitters, StringSplitOptions.RemoveEmptyEntries).Except(exclude, StringComparer.OrdinalIgnoreCase).ToList();
            var parts2 = second.Split(splitters, StringSplitOptions.RemoveEmptyEntries).Except(exclude, StringComparer.OrdinalIgnoreCase).ToList();
            // Except also removes duplicate words, which does not change whether any word is
            // shared.
            isEqual = parts1.Any(x => parts2.Contains(x, StringComparer.OrdinalIgnoreCase));
            return isEqual;
        }
    }
}
