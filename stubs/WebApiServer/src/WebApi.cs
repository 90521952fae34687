// Replacement for the product's web API (stand-in): the routes that AlriVanClient,
// AutoRepairSmsClient, Data.Clients.VastApiClient, KukuiClient, the AlriVanWebService sub-services,
// the TakeCharge extensions and the reviews sync service call. Records sent are kept in the store
// and read back by the routes that read them. Basic auth (config apiUsername/apiPassword) or
// X-Api-Key (config apiKey); /healthz and the reviews routes are open.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using static WebApiServer.Store;

namespace WebApiServer
{
    public static class WebApi
    {
        private const string Dt = "/api/AlriVanDataTransfer/";
        private const string Jet = "/api/jetcomdatatransfer/";
        private static readonly Dictionary<string, JObject> Jobs = new Dictionary<string, JObject>();

        public static void Register(Router r)
        {
            r.Add("GET", "/healthz", q => Reply.Text("Healthy"));

            // Reviews sync service (010): summary and paged details of the account's reviews.
            r.Add("POST", "/api/reviews/summary", Summary);
            r.Add("POST", "/api/reviews/details", Details);

            void A(string method, string path, Func<Req, Reply> h) => r.Add(method, path, q => Authorized(q) ? h(q) : Unauthorized());

            // RSP scrape data, match records and logs
            A("POST", Jet + "GetRSPScrapDataByBigId", q => Reply.Json(Rows(q, "rspScrapData", q.B("BigId"))));
            A("POST", Jet + "DeleteRSPScrapeData", q => Reply.Json(q.Store.Remove("rspScrapData", x => Is(x, q.B("BigId"), "BigId"))));
            A("POST", Jet + "InsertRSPScrapeDataForUpdate", q => Insert(q, "rspScrapData"));
            A("POST", Jet + "InsertRSPScrapUpdateMatchRecord", q => Insert(q, "rspMatch"));
            A("POST", Jet + "InsertRspScrapErrorLogIntoTable", q => Insert(q, "rspScrapErrorLog"));
            A("POST", Jet + "InsertIntoRspScrapeCheck", q => Insert(q, "rspScrapeCheck"));
            A("POST", Jet + "InsertScrapErrorLogs", q => Insert(q, "scrapErrorLog"));
            A("POST", Jet + "InsertErrorLogIntoTable", q => Insert(q, "errorLog"));
            A("POST", Jet + "InsertIntoApplicationSetting", q => Upsert(q, "applicationSettings", "V_Account_Id", "AccountID"));
            A("POST", Jet + "InsertIntoRspScrapSetting", q => Upsert(q, "rspScrapSettings", "AccountId"));
            A("GET", Jet + "GetScrapeDetailSettings", q => Reply.Json(Rows(q, "scrapeDetailSettings", q.Q("bigId"))));
            A("POST", Jet + "UpdateScrapeDetailSettings", q => Upsert(q, "scrapeDetailSettings", "BigId"));
            A("GET", "/api/Jobs/GetRecentAndMatchRSPScrapDataV2", StartMatchJob);
            A("GET", "/api/jobs/GetJobData", q => Jobs.TryGetValue(q.Q("jobID") ?? "", out var data) ? Reply.Json(data) : Reply.Status(404, "Unknown job"));
            A("GET", "/api/csi/RspFieldMappings", q => Reply.Json(new JArray(q.Store.Get("rspFieldMappings"))));

            // Members whose membership number is looked up, and the numbers found
            A("GET", "/api/rsp/MemberScrapeV2", MembersToScrape);
            A("POST", "/api/rsp/MemberScrape", MemberScraped);

            // Portal credentials, soft lock and settings
            A("GET", "/api/Rsp/Credentials", q => Credentials(q, q.Q("customerID")));
            A("GET", "/api/sms/RspCredentials", q => Credentials(q, q.Q("bigId")));
            A("PUT", "/api/Rsp/Credentials/{bigId}", q => SetCredentials(q, q.Args["bigId"], q.B("Username"), q.B("Password")));
            A("PUT", "/api/sms/NewLogin", q => SetCredentials(q, q.B("BigId"), q.B("Username"), q.B("Password")));
            A("PUT", "/api/Rsp/Expiration/{bigId}", q =>
            {
                var row = q.Store.Upsert("rspCredentials", x => Is(x, q.Args["bigId"], "BigId"),
                    new JObject { ["BigId"] = q.Args["bigId"], ["Expires"] = q.B("Expires", "expiration") });
                return Reply.Json(CredentialsOf(row));
            });
            A("GET", "/api/sms/softlock", q =>
            {
                var row = q.Store.Get("softlocks").FirstOrDefault(x => Is(x, q.Q("username"), "Username"));
                return row == null ? Reply.Status(204) : Reply.Json(Softlock(row));
            });
            A("PUT", "/api/sms/softlock", q => Reply.Json(S(q.Store.Upsert("softlocks", x => Is(x, q.B("Username"), "Username"), q.Obj), "Id")));
            A("POST", "/api/sms/RspSettings", q =>
            {
                var values = (JObject)q.Obj.DeepClone();
                Set(values, "MacId", q.Q("MacId"));
                Set(values, "Timezone", q.Q("Timezone"));
                var id = S(q.Obj, "AccountID");
                return Reply.Json(S(q.Store.Upsert("rspSettings", x => Is(x, id, "AccountID"), values), "Id"));
            });
            A("GET", "/api/sms/GetDataAppRequestAllData", q =>
            {
                var row = q.Store.Get("dataAppRequests").FirstOrDefault(x => Is(x, q.Q("bigId"), "BigId") && !Is(x, "True", "IsCompleted"));
                return row == null ? Reply.Status(204) : Reply.Json(row);
            });
            A("POST", "/api/sms/CompleteDataAppRequestAllData/{id}", q =>
            {
                var rows = q.Store.Get("dataAppRequests").Where(x => Is(x, q.Args["id"], "Id")).ToList();
                foreach (var row in rows) Set(row, "IsCompleted", true);
                q.Store.Save();
                return Reply.Json(rows.Count);
            });

            // Appointments of the online booking side
            A("GET", "/api/Appointment/GetAccountId", q =>
            {
                var account = Account(q, q.Q("bigId"));
                return Reply.Json(account == null ? (int?)null : Int(S(account, "AccountId")));
            });
            A("GET", "/api/Appointment/GetWorkingDetails", WorkingDetails);
            A("POST", "/api/Appointment/InsertAppointment", q => Reply.Json(S(AddAppointment(q), "Id")));
            A("POST", "/api/Appointment/InsertAppointmentFromSms", q => Reply.Json(S(AddAppointment(q), "UniqueID")));
            A("POST", "/api/Appointment/UpdateAppointment", q => Reply.Json(UpdateAppointment(q, false)));
            A("POST", "/api/Appointment/UpdateAppointmentNotNull", q => Reply.Json(UpdateAppointment(q, true)));
            A("POST", "/api/Appointment/UpdateFacilityAppointment", q => Reply.Json(UpdateAppointment(q, true)));
            A("POST", "/api/Appointment/UpdateOriginalApptId", q =>
            {
                var rows = q.Store.Get("appointments").Where(x => Is(x, q.B("uniqueId"), "UniqueID")).ToList();
                foreach (var row in rows) Set(row, "OriginalApptID", int.TryParse(q.B("newId"), out var n) ? (JToken)n : q.B("newId"));
                q.Store.Save();
                return Reply.Json(rows.Count);
            });
            A("POST", "/api/Appointment/CancelAppointment", q =>
            {
                var rows = MatchAppointments(q).ToList();
                foreach (var row in rows) Set(row, "IsDelete", true);
                q.Store.Save();
                return Reply.Json(rows.Count);
            });
            A("GET", Dt + "UpdateAppointments", q =>
            {
                var ids = (q.Q("apptIds") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                var rows = q.Store.Get("appointments").Where(x => ids.Any(i => Is(x, i, "Id") || Is(x, i, "UniqueID"))).ToList();
                foreach (var row in rows) Set(row, "IsSynced", true);
                q.Store.Save();
                return Reply.Json(rows.Count > 0 ? "success" : "no appointment found");
            });
            A("GET", Dt + "GetAppointmentCustomerDetails", q => Reply.Json(Table(q.Store.Get("appointments").Where(x => Is(x, q.Q("CustomerId"), "CustomerId")))));
            A("GET", Dt + "GetAppointments", q => Reply.Json(Table(q.Store.Get("appointments").Where(x => Is(x, q.Q("bigId"), "BigId")))));
            A("GET", Dt + "GetAAAAppointmentLive", q => Reply.Json(Table(q.Store.Get("appointments").Where(x =>
                Is(x, q.Q("bigId"), "BigId") && !Is(x, "True", "IsDelete") && (Date(S(x, "Date", "AppointmentDateTime")) ?? DateTime.MinValue) >= DateTime.Today))));

            // Data sent from the shop systems, and the tables that say what to send
            A("POST", Dt + "GetTableNameAndCompareKeyV2", q => Reply.Json(Table(q.Store.Get("tableSettings").Where(x => Is(x, q.B("ApplicationName"), "ApplicationName")))));
            A("POST", Dt + "InsertRecordIntoLiveServer", InsertLiveRecords);
            A("POST", Dt + "DeleteRecordFromTableBasedOnBigId", q =>
            {
                var n = q.Store.Remove("liveData", x => Is(x, q.B("TableName"), "TableName") && Is(x, q.B("BigId"), "AccountID"));
                return Reply.Json($"{n} records deleted");
            });
            A("GET", Dt + "GetMaxDateFromTableLogsBasedOnBigID", q => Reply.Json(q.Store.Get("tableLogs").Where(x => Is(x, q.Q("BigID"), "AccountID"))
                .Select(x => Date(S(x, "Date"))).Max()));
            A("POST", Dt + "UpdateIsAllDataTransferFlag", q =>
            {
                var id = q.B("V_Account_Id", "AccountID");
                var values = new JObject { ["V_Account_Id"] = id, ["V_Services"] = q.B("V_Services", "ApplicationName"), ["IsAllDataTransfer"] = true };
                q.Store.Upsert("applicationSettings", x => Is(x, id, "V_Account_Id", "AccountID"), values);
                return Reply.Text("Success");
            });
            A("POST", Dt + "GetAccountDetails", q =>
            {
                var account = Account(q, q.B("AccountId"));
                var ok = account != null && (S(account, "Username") == null || S(account, "Username") == q.B("Username"))
                         && (S(account, "Password") == null || S(account, "Password") == q.B("Password"));
                return Reply.Json(Table(ok ? new[] { account } : new JObject[0]));
            });
            A("GET", Dt + "GetAppliactionDetailsByBigID", q => Reply.Json(Table(q.Store.Get("applicationSettings").Where(x => Is(x, q.Q("BigID"), "V_Account_Id", "AccountID")))));
            A("GET", Dt + "GetShopHolidayTime", q => Reply.Json(Table(q.Store.Get("shopHolidays").Where(x => Is(x, q.Q("BigID"), "BigID")))));
            A("GET", Dt + "GetTracsSqlShopData", q => Reply.Json(Table(q.Store.Get("tracsShopData").Where(x => Is(x, q.Q("Bigid"), "BigId")))));
            A("GET", Dt + "GetAAAStandardNotes", q => Reply.Json(Table(q.Store.Get("aaaStandardNotes"))));
            A("GET", Dt + "GetScrapType", q => Reply.Json(Table(q.Store.Get("scrapTypes"))));
            A("GET", Dt + "GetShopWiseSendDataSettings", q => Reply.Json(S(q.Store.Get("shopWiseSendData").FirstOrDefault(x => Is(x, q.Q("BigID"), "BigID")), "Value") ?? ""));
            A("GET", Dt + "UpdateShopWiseSendDataSettings", q =>
            {
                q.Store.Upsert("shopWiseSendData", x => Is(x, q.Q("BigID"), "BigID"), new JObject { ["BigID"] = q.Q("BigID"), ["Value"] = "false" });
                return Reply.Json("Success");
            });
            A("GET", Dt + "GetProxySettings", q => Reply.Json(q.Store.Cfg("proxy")));
            A("POST", Dt + "InsertSyncAccountData", q => { Insert(q, "syncAccountData"); return Reply.Json("Success"); });
            A("POST", Dt + "SendEmail", q => Insert(q, "emails"));
            A("POST", Dt + "InsertFileWatcherLogs", q => Insert(q, "fileWatcherLogs"));
            A("POST", Dt + "InsertErrorLogInformationIntoTable", q => Insert(q, "errorLogInformation"));
            A("POST", Dt + "InsertRSPScrapeAAAMember", q => Insert(q, "rspAAAMember"));
            A("POST", Dt + "GetRSPScrapDataByBigId", q => Reply.Json(Table(q.Store.Get("rspAAAMember").Where(x => Is(x, q.B("BigId"), "BigId"))
                .Select(x => WithDate(x, "Date")))));

            // Review scrape addresses, scrape rules, and the reviews the scrapers send
            A("POST", Dt + "GetScrapUrlBasedOnAccountId", q => Reply.Json(Table(ScrapeUrls(q, q.B("AccountID"), q.B("ScrapType")))));
            A("POST", Dt + "Get_ScrapeURLParameters", q => Reply.Json(Table(ReviewPages.Parameters(q.Store, q.B("ScrapType")))));
            A("POST", Dt + "InsertUpdateScrapUrl", q =>
            {
                var type = q.B("columnName");
                var row = q.Store.Upsert("scrapeUrls", x => Is(x, q.B("AccountID"), "AccountID") && Is(x, type, "ScrapType"),
                    new JObject { ["AccountID"] = q.B("AccountID"), ["ScrapType"] = type, ["Url"] = q.B("ScrapURL") });
                return Reply.Json(Int(S(row, "Id")));
            });
            A("GET", "/api/{area}/GetSocialMediaScrapeURL", q => Reply.Json(S(ScrapeUrls(q, q.Q("accountID"), q.Q("scrapType") ?? q.Q("type")).FirstOrDefault(), "Url")));

            // Lookups
            A("GET", Dt + "GetYears", q => Reply.Json(Distinct(q, "vehicleLookup", x => true, "YearId")));
            A("GET", Dt + "GetMakeNameByYearId", q => Reply.Json(Distinct(q, "vehicleLookup", x => Is(x, q.Q("YearId"), "YearId"), "YearId", "MakeName")));
            A("POST", Dt + "GetModelNameByMakeName", q => Reply.Json(Distinct(q, "vehicleLookup",
                x => Is(x, q.B("YearId"), "YearId") && Is(x, q.B("MakeName"), "MakeName"), "YearId", "MakeName", "ModelName")));
            A("POST", Dt + "GetSubModelNameByParents", q => Reply.Json(Distinct(q, "vehicleLookup",
                x => Is(x, q.B("YearId"), "YearId") && Is(x, q.B("MakeName"), "MakeName") && Is(x, q.B("ModelName"), "ModelName"), "YearId", "MakeName", "ModelName", "SubModelName")));
            A("GET", Dt + "GetCategories", q => Reply.Json(Distinct(q, "categories", x => true, "Category")));
            A("POST", Dt + "GetSubCategoriesByName", q => Reply.Json(Distinct(q, "categories", x => Is(x, q.B("Category"), "Category"), "Category", "SubCategory")));

            // Version, vendors and shop-system uploads
            A("POST", "/api/Version", q => Upsert(q, "versions", "MACHINENAME", "PCName"));
            A("POST", "/api/vast/companies", q =>
            {
                foreach (var item in q.Items)
                    q.Store.Upsert("vastCompanies", x => Is(x, S(item, "CompanyNumber", "Number", "Id"), "CompanyNumber", "Number", "Id"), item);
                return Reply.Json(q.Items.Count());
            });
            foreach (var table in new[] { "Custinvt", "Customer", "Customer2", "Roahead" })
                A("POST", "/api/navex/Insert" + table, q => InsertAll(q, "navex" + table, null));
            A("GET", "/api/kukui", q => Reply.Json(new JArray(q.Store.Get("kukui").Where(x => Is(x, q.Q("accountID"), "AccountID")))));
            A("POST", "/api/kukui", q => InsertAll(q, "kukui", null));
            foreach (var table in new[] { "customers", "vehicles", "work_order", "inv_lines", "hst_lines" })
            {
                A("GET", "/api/TakeCharge/" + table, q => Reply.Json(new JArray(q.Store.Get("takecharge_" + table).Where(x => Is(x, q.Q("bigId"), "BigId")))));
                A("POST", "/api/TakeCharge/" + table, q => InsertAll(q, "takecharge_" + table, q.Q("bigId")));
            }

            // Last: the scrapers' review inserts, under any area (Insert<Site>Record)
            A("POST", "/api/{area}/{name}", InsertReview);
        }

        private static bool Authorized(Req q)
        {
            var user = q.Store.Cfg("apiUsername");
            var password = q.Store.Cfg("apiPassword");
            var key = q.Store.Cfg("apiKey");
            var header = q.Header("Authorization");
            var presented = header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)
                ? Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()))
                : null;
            var keyOk = key != "" && q.Header("X-Api-Key") == key;
            if (presented != null && presented != user + ":" + password && !keyOk) return false;
            if (user == "" && password == "" && key == "") return true;
            return keyOk || (presented != null && (user != "" || password != ""));
        }

        private static Reply Unauthorized()
        {
            var reply = Reply.Status(401, "Unauthorized");
            reply.Headers["WWW-Authenticate"] = "Basic realm=\"api\"";
            return reply;
        }

        private static JArray Rows(Req q, string collection, string bigId) =>
            new JArray(q.Store.Get(collection).Where(x => Is(x, bigId, "BigId", "AccountId")));

        private static Reply Insert(Req q, string collection)
        {
            var record = (JObject)q.Obj.DeepClone();
            Set(record, "Created", DateTime.Now);
            return Reply.Json(Int(S(q.Store.Add(collection, record), "Id")));
        }

        private static Reply InsertAll(Req q, string collection, string bigId)
        {
            var n = 0;
            foreach (var item in q.Items)
            {
                var record = (JObject)item.DeepClone();
                if (bigId != null) Set(record, "BigId", bigId);
                q.Store.Add(collection, record);
                n++;
            }
            return Reply.Json(n);
        }

        private static Reply Upsert(Req q, string collection, params string[] keyNames)
        {
            var key = S(q.Obj, keyNames);
            return Reply.Json(Int(S(q.Store.Upsert(collection, x => Is(x, key, keyNames), q.Obj), "Id")));
        }

        private static JObject Account(Req q, string id) =>
            q.Store.Get("accounts").FirstOrDefault(x => Is(x, id, "BigId") || Is(x, id, "AccountId"));

        private static JObject WithDate(JObject row, string field)
        {
            var copy = (JObject)row.DeepClone();
            Set(copy, field, Date(S(row, field)) ?? Date(S(row, "Created")) ?? DateTime.Now);
            return copy;
        }

        private static JArray Distinct(Req q, string collection, Func<JObject, bool> filter, params string[] fields)
        {
            var output = new JArray();
            foreach (var g in q.Store.Get(collection).Where(filter).GroupBy(x => string.Join("|", fields.Select(f => S(x, f)?.ToUpperInvariant()))))
            {
                var row = new JObject();
                foreach (var f in fields) row[f] = S(g.First(), f);
                output.Add(row);
            }
            return output;
        }

        private static Reply Credentials(Req q, string bigId)
        {
            var row = q.Store.Get("rspCredentials").FirstOrDefault(x => Is(x, bigId, "BigId"));
            return row == null ? Reply.Status(204) : Reply.Json(CredentialsOf(row));
        }

        private static JObject CredentialsOf(JObject row) => new JObject
        {
            ["BigId"] = S(row, "BigId"), ["Id"] = Int(S(row, "Id")), ["Username"] = S(row, "Username"),
            ["Password"] = S(row, "Password"), ["Expires"] = S(row, "Expires"), ["Source"] = "server"
        };

        private static Reply SetCredentials(Req q, string bigId, string username, string password)
        {
            var row = q.Store.Upsert("rspCredentials", x => Is(x, bigId, "BigId"),
                new JObject { ["BigId"] = bigId, ["Username"] = username, ["Password"] = password });
            return Reply.Json(Int(S(row, "Id")));
        }

        private static JObject Softlock(JObject row)
        {
            var failed = Int(S(row, "FailedCount"));
            var max = Int(S(row, "MaxFailedCount"), 5);
            return new JObject
            {
                ["Username"] = S(row, "Username"), ["Password"] = S(row, "Password"),
                ["FailedCount"] = failed, ["MaxFailedCount"] = max, ["IsLocked"] = failed >= max
            };
        }

        private static Reply MembersToScrape(Req q)
        {
            var done = q.Store.Get("memberScrapeResults");
            var pending = q.Store.Get("membersToScrape").Where(x => Is(x, q.Q("customerID"), "BigId", "CustomerID")
                && !done.Any(d => SameMember(d, x)));
            return Reply.Json(new JArray(pending));
        }

        private static bool SameMember(JObject a, JObject b) =>
            Eq(S(a, "MemberFirstname"), S(b, "MemberFirstname")) && Eq(S(a, "MemberLastname"), S(b, "MemberLastname")) && Eq(S(a, "Cust_Zip"), S(b, "Cust_Zip"));

        private static Reply MemberScraped(Req q)
        {
            var item = q.Obj;
            if (S(item, "MemberLastname") == null) return Reply.Json(false);
            q.Store.Upsert("memberScrapeResults", x => SameMember(x, item), item);
            return Reply.Json(true);
        }

        private static Reply StartMatchJob(Req q)
        {
            var bigId = q.Q("bigID");
            JObject WithRoDate(JObject row)
            {
                var copy = (JObject)Table(new[] { row })[0];
                var date = Date(S(row, "SMSRODate", "Date", "Created"));
                Set(copy, "SMSRODate", date?.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) ?? "");
                return copy;
            }
            var id = Guid.NewGuid().ToString("N");
            var orders = q.Store.Get("rspScrapData").Where(x => Is(x, bigId, "BigId")).ToList();
            var shopRecords = q.Store.Get("liveData").Where(x => Is(x, bigId, "AccountID")).ToList();
            var matched = new HashSet<JObject>();
            var rows = MatchRows(orders, shopRecords, matched);
            Jobs[id] = new JObject
            {
                ["Table"] = new JArray(rows.Select(WithRoDate)),
                ["Table1"] = new JArray(rows.Select(WithRoDate)),
                ["Table2"] = new JArray(AaaMembers(shopRecords.Where(x => !matched.Contains(x)), q.Store.Get("rspOrders").ToList()))
            };
            return Reply.Json(id);
        }

        /// <summary>Portal row fields the main app reads (matching screen, auto-complete), each from the scraped order's field.</summary>
        private static readonly string[][] PortalFields =
        {
            new[] { "RSPFirstname", "FirstName" }, new[] { "RSPLastname", "LastName" }, new[] { "RSPPhoneNumber", "Phone" }, new[] { "RSPEmail", "Email" },
            new[] { "RSPMake", "Make" }, new[] { "RSPModel", "Model" }, new[] { "RSPYear", "Year" }, new[] { "RSPRODate", "Date" },
            new[] { "RSPRepairOrder", "RoNumber" }, new[] { "RSPCategory", "ServiceCategory" }, new[] { "RSPSubCategory", "ServiceSubCategory" },
            new[] { "RSPMemberNumber", "MemberNumber" }, new[] { "RSPVin", "Vin" }, new[] { "RSPTrim", "Trim" }, new[] { "RSPOdometer", "Odometer" },
            new[] { "RSPDisc", "AAAMemberDiscount" }, new[] { "RSPTotal", "Total" }
        };

        /// <summary>Shop row fields the screen reads, each from the first of the shop record's fields that it has.</summary>
        private static readonly string[][] ShopFields =
        {
            new[] { "SMSFirstname", "FirstName" }, new[] { "SMSLastname", "LastName" }, new[] { "SMSMemberNumber", "MemberNumber" },
            new[] { "SMSMemberPhoneNumber", "Phone" }, new[] { "SMSEmail", "Email" }, new[] { "SMSVin", "Vin" }, new[] { "SMSOdometer", "Odometer", "Mileage" },
            new[] { "SMSRODate", "RODate" }, new[] { "SMSRONumber", "RONumber" }, new[] { "SMSCategory", "Category" }, new[] { "SMSSubCategory", "SubCategory" },
            new[] { "SMSTotal", "Total" }, new[] { "SMSDisc", "Discount" }, new[] { "SMSTotalAfterDisc", "TotalAfterDisc" }, new[] { "SMSYear", "ACESYear", "Year" },
            new[] { "smsMake", "ACESMake", "Make" }, new[] { "SMSModel", "ACESModel", "Model" }, new[] { "ACESYear", "SMSYear", "Year" },
            new[] { "ACESMake", "smsMake", "Make" }, new[] { "ACESModel", "SMSModel", "Model" }, new[] { "ACESTrim", "Trim" },
            new[] { "VehLicenseST", "LicenseState" }, new[] { "VehLicenseNum", "LicenseNumber" }
        };

        /// <summary>Member list fields (main app's CreateOrders), each from the first of the shop record's fields that it has.</summary>
        private static readonly string[][] MemberFields =
        {
            new[] { "MembershipNumber", "SMSMemberNumber", "MemberNumber" }, new[] { "MemberFirstname", "SMSFirstname", "FirstName" },
            new[] { "MemberLastname", "SMSLastname", "LastName" }, new[] { "Phone1", "SMSMemberPhoneNumber", "Phone" }, new[] { "Cust_Email_Address", "SMSEmail", "Email" },
            new[] { "vin", "SMSVin" }, new[] { "Year", "ACESYear", "SMSYear" }, new[] { "ACESMake", "smsMake", "Make" }, new[] { "ACESModel", "SMSModel", "Model" },
            new[] { "ACESSubModel", "ACESTrim", "Trim" }, new[] { "mileage", "SMSOdometer", "Odometer" }, new[] { "ro", "SMSRONumber", "RONumber" },
            new[] { "TotalBeforeDiscount", "SMSTotal", "Total" }, new[] { "AAAMemberDiscount", "SMSDisc", "Discount" }, new[] { "InvoiceTotal", "SMSTotalAfterDisc", "TotalAfterDisc" },
            new[] { "SMSCategory", "Category" }, new[] { "SMSSubCategory", "SubCategory" }, new[] { "VehLicenseST", "LicenseState" }, new[] { "VehLicenseNum", "LicenseNumber" }
        };

        /// <summary>
        /// The AAA members found in the shop's records: records with a member number that were
        /// matched with no open portal order and whose RO number no portal order (completed ones
        /// too) carries.
        /// </summary>
        private static IEnumerable<JObject> AaaMembers(IEnumerable<JObject> shopRecords, List<JObject> portalOrders) =>
            shopRecords.Where(x => !string.IsNullOrEmpty(S(x, MemberFields[0])) && !portalOrders.Any(o => Is(o, S(x, "SMSRONumber", "RONumber"), "orderNumber"))).Select(x =>
            {
                var row = new JObject();
                foreach (var f in MemberFields) row[f[0]] = S(x, f) ?? "";
                return row;
            });

        /// <summary>
        /// The match job's rows: each portal order joined with the first shop record of the account
        /// that has its first and last name, phone or VIN (ignoring case and punctuation). Orders
        /// that already carry shop fields stay as they are; orders with no shop record are left out.
        /// </summary>
        private static List<JObject> MatchRows(IEnumerable<JObject> orders, List<JObject> shopRecords, HashSet<JObject> matched)
        {
            string Key(JObject o, params string[] names) => Regex.Replace(S(o, names) ?? "", "[^0-9A-Za-z]", "").ToLowerInvariant();
            bool Same(string a, string b) => a.Length > 0 && a == b;
            var rows = new List<JObject>();
            foreach (var order in orders)
            {
                if (order.Properties().Any(p => p.Name.StartsWith("SMS", StringComparison.OrdinalIgnoreCase))) { rows.Add(order); continue; }
                var shop = shopRecords.FirstOrDefault(x =>
                    (Same(Key(order, "FirstName"), Key(x, "SMSFirstname", "FirstName")) && Same(Key(order, "LastName"), Key(x, "SMSLastname", "LastName")))
                    || Same(Key(order, "Phone"), Key(x, "SMSMemberPhoneNumber", "Phone")) || Same(Key(order, "Vin"), Key(x, "SMSVin", "Vin")));
                if (shop == null) continue;
                matched.Add(shop);
                var row = (JObject)order.DeepClone();
                Set(row, "RSPID", (S(order, "UserId") ?? "").Split('/').Last());
                foreach (var f in PortalFields) Set(row, f[0], S(order, f[1]) ?? "");
                Set(row, "SMSID", S(shop, "SMSID", "Id"));
                foreach (var f in ShopFields) Set(row, f[0], S(shop, f) ?? "");
                rows.Add(row);
            }
            return rows;
        }

        private static Reply WorkingDetails(Req q)
        {
            var account = q.Q("accountId");
            var from = DateTime.Today.AddDays(-Int(q.Q("numberOfDaysToLookBack"), 2));
            var rows = q.Store.Get("appointments").Where(x => Is(x, account, "AccountId")
                && (Date(S(x, "Date", "StartTime", "AppointmentDateTime")) ?? DateTime.MaxValue) >= from).Select(x =>
            {
                var copy = (JObject)x.DeepClone();
                if (S(copy, "VehicleMileage") == null) Set(copy, "VehicleMileage", "");
                return copy;
            });
            return Reply.Json(new JArray(rows));
        }

        private static JObject AddAppointment(Req q)
        {
            var record = (JObject)q.Obj.DeepClone();
            if (S(record, "UniqueID") == null) Set(record, "UniqueID", Guid.NewGuid().ToString());
            return q.Store.Add("appointments", record);
        }

        private static readonly string[] AppointmentKeys = { "UniqueID", "AppointmentId", "ESTIMATE_NUMBER", "EstimateNumber", "Id" };

        private static IEnumerable<JObject> MatchAppointments(Req q)
        {
            var key = AppointmentKeys.FirstOrDefault(k => q.B(k) != null);
            return key == null ? new JObject[0] : q.Store.Get("appointments").Where(x => Is(x, q.B(key), key)).ToList();
        }

        private static int UpdateAppointment(Req q, bool skipNulls)
        {
            var rows = MatchAppointments(q).ToList();
            foreach (var row in rows) Merge(row, q.Obj, skipNulls);
            q.Store.Save();
            return rows.Count;
        }

        /// <summary>
        /// Keeps the sent rows under their table and account, replacing rows with the same compare
        /// key, and logs the send time that GetMaxDateFromTableLogsBasedOnBigID reads.
        /// </summary>
        private static Reply InsertLiveRecords(Req q)
        {
            var table = q.B("TableName");
            var account = q.B("AccountID");
            var keys = (q.B("CompareKey") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
            var rows = q.Obj.GetValue("DtRecord", StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray();
            var n = 0;
            foreach (var row in rows.OfType<JObject>())
            {
                var record = (JObject)row.DeepClone();
                Set(record, "TableName", table);
                Set(record, "AccountID", account);
                if (keys.Length > 0)
                    q.Store.Upsert("liveData", x => Is(x, table, "TableName") && Is(x, account, "AccountID") && keys.All(k => Eq(S(x, k), S(row, k))), record);
                else
                    q.Store.Add("liveData", record);
                n++;
            }
            q.Store.Add("tableLogs", new JObject { ["AccountID"] = account, ["TableName"] = table, ["Count"] = n, ["Date"] = DateTime.Now });
            return Reply.Json("Success");
        }

        private static IEnumerable<JObject> ScrapeUrls(Req q, string accountId, string type) =>
            q.Store.Get("scrapeUrls").Where(x => Is(x, accountId, "AccountID") && Is(x, type, "ScrapType")).Select(x =>
                new JObject { ["Url"] = S(x, "Url")?.Replace("{base}", q.BaseUrl), ["AccountID"] = S(x, "AccountID"), ["ScrapType"] = S(x, "ScrapType") });

        /// <summary>
        /// Reviews the scrapers send (Insert&lt;Site&gt;Record); a review already held for the account
        /// answers 0, a new one 1.
        /// </summary>
        private static Reply InsertReview(Req q)
        {
            var m = Regex.Match(q.Args["name"], "^Insert(Google|Yelp|SureCritic|Facebook|CarFax|CarWise)Records?$", RegexOptions.IgnoreCase);
            if (!m.Success) return Reply.Status(404, "Not found");
            var site = m.Groups[1].Value;
            var record = (JObject)q.Obj.DeepClone();
            Set(record, "Source", site);
            var account = S(record, "AccountId", "AccountID");
            var exists = q.Store.Get("reviews").Any(x => Is(x, site, "Source") && Is(x, account, "AccountId", "AccountID")
                && Eq(S(x, "Name", "authorName", "Author"), S(record, "Name", "authorName", "Author")) && Eq(S(x, "Date", "dateTime"), S(record, "Date", "dateTime"))
                && Eq(S(x, "Comments", "authorText", "Description", "ReviewComment"), S(record, "Comments", "authorText", "Description", "ReviewComment")));
            if (exists) return Reply.Json(0);
            q.Store.Add("reviews", record);
            return Reply.Json(1);
        }

        private static Reply Summary(Req q)
        {
            var account = Account(q, S(q.Obj, "AccountId"));
            if (account == null) return Reply.Json(new JArray());
            return Reply.Json(new JArray(new JObject
            {
                ["ReviewedBy"] = S(account, "ReviewedBy") ?? S(account, "Acnm"), ["Logo"] = S(account, "Logo"), ["Acnm"] = S(account, "Acnm")
            }));
        }

        /// <summary>The account's reviews, newest first, one page (PageNumber from 1, PageSize).</summary>
        private static Reply Details(Req q)
        {
            var accountId = S(q.Obj, "AccountId");
            var account = Account(q, accountId) ?? new JObject();
            var location = S(q.Obj, "LocationId");
            var type = S(q.Obj, "Type");
            var all = q.Store.Get("reviews").Where(x => Is(x, accountId, "AccountId", "AccountID")
                    && (string.IsNullOrEmpty(location) || Is(x, location, "LocationID"))
                    && (string.IsNullOrEmpty(type) || Is(x, type, "Source")))
                .OrderByDescending(x => Date(S(x, "Date", "dateTime")) ?? DateTime.MinValue).ThenBy(x => Int(S(x, "Id"))).ToList();
            var size = Math.Max(1, Int(S(q.Obj, "PageSize"), 20));
            var page = Math.Max(1, Int(S(q.Obj, "PageNumber"), 1));
            var rows = all.Skip((page - 1) * size).Take(size).Select(x =>
            {
                var name = (S(x, "Name", "authorName", "Author") ?? "").Trim();
                var space = name.IndexOf(' ');
                return new JObject
                {
                    ["Row"] = Int(S(x, "Id")), ["LocationID"] = S(x, "LocationID") ?? S(account, "LocationID") ?? "",
                    ["SurveyFrom"] = S(x, "Source"), ["StoreName"] = S(account, "Acnm"), ["Address"] = S(account, "Address"),
                    ["StoreCity"] = S(account, "City"), ["StoreState"] = S(account, "State"), ["Zip"] = S(account, "Zip"),
                    ["NumberOfReviews"] = all.Count, ["NewIndex"] = all.IndexOf(x) + 1,
                    ["Date"] = Date(S(x, "Date", "dateTime")) ?? DateTime.MinValue,
                    ["FirstName"] = space < 0 ? name : name.Substring(0, space), ["LastName"] = space < 0 ? "" : name.Substring(space + 1),
                    ["Notes"] = S(x, "Comments", "authorText", "Description", "ReviewComment"),
                    ["Stars"] = (int)Math.Round(double.TryParse(S(x, "RatingVal", "Ratingval", "authorRating", "Rating", "StarRating"), NumberStyles.Any, CultureInfo.InvariantCulture, out var stars) ? stars : 0),
                    ["AccountId"] = Int(accountId), ["ReviewUserID"] = S(x, "CommentUrl", "userReviewLink") ?? S(x, "Id")
                };
            });
            return Reply.Json(new JArray(rows));
        }
    }
}
