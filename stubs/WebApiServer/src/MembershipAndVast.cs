// Replacement for the membership APIs and the Vast shop API (stand-in).
// Membership: OAuth2 client-credentials token and member search (MembershipApiClient), and
// /api/Membership, /api/Membership/{n}/expiration, /api/AARReport/ShopMessages/{fac}
// (MembershipApiRepository, ElvirenMembershipApiClient), over the store's members and shopMessages.
// Vast: customers, vehicles, appointments, work types and slots of the store's vast* collections;
// every call must carry the configured token (config vastToken) in one of its headers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using static WebApiServer.Store;

namespace WebApiServer
{
    public static class MembershipAndVast
    {
        private static readonly Dictionary<string, DateTime> Tokens = new Dictionary<string, DateTime>();

        public static void Register(Router r)
        {
            r.Add("POST", "/common/oauth2/token", Token);
            r.Add("GET", "/membership/services/vendor/member/search", Search);
            r.Add("GET", "/api/Membership", q =>
            {
                var found = Find(q, q.Q("firstName"), q.Q("lastName"), q.Q("zipCode"), q.Q("streetNumber")).ToList();
                if (found.Count > 1) return Reply.Json("Multiple members found", 300);
                return found.Count == 0 ? Reply.Status(404) : Reply.Json(S(found[0], "MemberNumber", "MembershipId"));
            });
            r.Add("GET", "/api/Membership/{number}/expiration", q =>
            {
                var member = q.Store.Get("members").FirstOrDefault(x => Is(x, q.Args["number"], "MemberNumber", "MembershipId"));
                return member == null ? Reply.Status(404) : Reply.Json(S(member, "ExpirationDate"));
            });
            r.Add("GET", "/api/AARReport/ShopMessages/{fac}", q =>
                Reply.Json(new JArray(q.Store.Get("shopMessages").Where(x => Is(x, q.Args["fac"], "ClientFacNum")))));

            void V(string method, string path, Func<Req, Reply> h) => r.Add(method, path, q => VastAuthorized(q) ? h(q) : Reply.Json(new JObject { ["message"] = "Unauthorized" }, 401));

            V("GET", "/MAMInfo", q => Reply.Json(new JObject
            {
                ["StoreNumber"] = q.Store.Cfg("vastStoreNumber"), ["Companies"] = new JArray(q.Store.Get("vastCompanies").Select(c => S(c, "CompanyNumber")))
            }));
            V("GET", "/Customer", q => Reply.Json(new JArray(q.Store.Get("vastCustomers").Where(c =>
                (q.Q("LastName") == null || Is(c, q.Q("LastName"), "CustomerLastName")) && (q.Q("FirstName") == null || Is(c, q.Q("FirstName"), "CustomerFirstName"))))));
            V("POST", "/CustomerUpdate", q =>
            {
                if (string.IsNullOrEmpty(q.B("CustomerLastName")) && string.IsNullOrEmpty(q.B("CustomerFirstName")))
                    return Reply.Json(new JObject { ["message"] = "Customer name is required" }, 400);
                var customer = (JObject)q.Obj.DeepClone();
                Set(customer, "CustomerNumber", NextNumber(q, "vastCustomers", "CustomerNumber").ToString());
                return Reply.Json(q.Store.Add("vastCustomers", customer));
            });
            V("POST", "/VehicleSearch", q => Reply.Json(new JArray(q.Store.Get("vastVehicles").Where(v => Is(v, q.B("CustomerNumber"), "CustomerNumber")
                && (q.B("CompanyNumber") == null || Is(v, q.B("CompanyNumber"), "CompanyNumber"))))));
            V("POST", "/VehicleUpdate", q =>
            {
                if (Customer(q, q.B("CustomerNumber")) == null) return Reply.Json(new JObject { ["message"] = "Customer not found" }, 400);
                var vehicle = (JObject)q.Obj.DeepClone();
                Set(vehicle, "Vehicle_Number", NextNumber(q, "vastVehicles", "Vehicle_Number"));
                return Reply.Json(q.Store.Add("vastVehicles", vehicle));
            });
            V("GET", "/AppointmentWorkTypes", q => Reply.Json(new JArray(q.Store.Get("vastWorkTypes"))));
            V("GET", "/AppointmentSlots", q => Reply.Json(new JArray(q.Store.Get("vastSlots"))));
            V("GET", "/Appointments", q =>
            {
                var appt = Appointment(q, q.Q("CompanyNumber"), q.Q("WorkOrderNumber"));
                return appt == null ? Reply.Json(new JObject { ["message"] = "Appointment not found" }, 404) : Reply.Json(Read(q, appt));
            });
            V("POST", "/Appointments", q => SaveAppointment(q, null));
            V("PUT", "/Appointments", q =>
            {
                var appt = Appointment(q, q.B("CompanyNumber"), q.B("WorkOrderNumber"));
                return appt == null ? Reply.Json(new JObject { ["message"] = "Appointment not found" }, 404) : SaveAppointment(q, appt);
            });
            V("DELETE", "/Appointments", q => q.Store.Remove("vastAppointments", a => Is(a, q.Q("CompanyNumber"), "CompanyNumber") && Is(a, q.Q("WorkOrderNumber"), "WorkOrderNumber")) > 0
                ? Reply.Status(204)
                : Reply.Json(new JObject { ["message"] = "Appointment not found" }, 404));
        }

        /// <summary>client_credentials only; the client id and secret must be one of the store's oauthClients.</summary>
        private static Reply Token(Req q)
        {
            var client = q.Store.Get("oauthClients").FirstOrDefault(c => S(c, "ClientID") == q.Form("client_id") && S(c, "ClientSecret") == q.Form("client_secret"));
            if (q.Form("grant_type") != "client_credentials") return Reply.Json(new JObject { ["error"] = "unsupported_grant_type" }, 400);
            if (client == null) return Reply.Json(new JObject { ["error"] = "invalid_client" }, 401);
            var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
            var seconds = Int(q.Store.Cfg("tokenSeconds"), 3600);
            Tokens[token] = DateTime.UtcNow.AddSeconds(seconds);
            return Reply.Json(new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = seconds });
        }

        private static IEnumerable<JObject> Find(Req q, string first, string last, string zip, string street) =>
            q.Store.Get("members").Where(m => Is(m, first, "FirstName") && Is(m, last, "LastName") && Is(m, zip, "ZipCode")
                && (string.IsNullOrEmpty(street) || new string((S(m, "Address1") ?? "").Where(char.IsDigit).ToArray()) == street));

        /// <summary>
        /// Member search with a bearer token: one match gives memberInfo, none or several give an
        /// error with code 404 (not found) or -9 (more than one).
        /// </summary>
        private static Reply Search(Req q)
        {
            var header = q.Header("Authorization") ?? "";
            // The scheme must be exactly "Bearer " with one space and that capitalisation, so
            // "bearer x" gets 401 even though HTTP treats authentication scheme names as
            // case-insensitive.
            if (!header.StartsWith("Bearer ") || !Tokens.TryGetValue(header.Substring(7), out var expires) || expires < DateTime.UtcNow)
                return Reply.Json(new JObject { ["error"] = new JObject { ["errorCode"] = "401", ["errorMessage"] = "Unauthorized" } }, 401);
            var found = Find(q, q.Q("firstName"), q.Q("lastName"), q.Q("zipCode"), q.Q("streetNumber")).ToList();
            if (found.Count != 1)
                return Reply.Json(new JObject
                {
                    ["returnCode"] = found.Count == 0 ? "404" : "-9",
                    ["error"] = new JObject
                    {
                        ["errorCode"] = found.Count == 0 ? "404" : "-9", ["errorMessage"] = found.Count == 0 ? "Member not found" : "More than one member found",
                        ["transactionId"] = Guid.NewGuid().ToString(), ["timeStamp"] = DateTime.UtcNow
                    }
                });
            var m = found[0];
            var info = new JObject();
            // Both spellings, so the reply binds with the snake-case naming and with camelCase names.
            void Put(string snake, string camel, string value)
            {
                info[snake] = value;
                info[camel] = value;
            }
            Put("membership_id", "membershipId", S(m, "MemberNumber", "MembershipId"));
            Put("first_name", "firstName", S(m, "FirstName"));
            Put("last_name", "lastName", S(m, "LastName"));
            Put("expiration_date", "expirationDate", S(m, "ExpirationDate"));
            Put("status_code", "statusCode", S(m, "StatusCode") ?? ((Date(S(m, "ExpirationDate")) ?? DateTime.MaxValue) < DateTime.Today ? "E" : "A"));
            Put("member_level", "memberLevel", S(m, "MemberLevel"));
            return Reply.Json(new JObject
            {
                ["returnCode"] = "0", ["memberInfo"] = info,
                ["membership"] = new JObject { ["membership_number"] = S(m, "MemberNumber", "MembershipId"), ["membershipNumber"] = S(m, "MemberNumber", "MembershipId") }
            });
        }

        private static bool VastAuthorized(Req q)
        {
            var token = q.Store.Cfg("vastToken");
            if (token == "") return !string.IsNullOrEmpty(q.Header("Authorization"));
            return q.Raw.Headers.AllKeys.Any(k => q.Raw.Headers[k] == token || q.Raw.Headers[k] == "Bearer " + token);
        }

        private static long NextNumber(Req q, string collection, string field) =>
            q.Store.Get(collection).Select(x => long.TryParse(S(x, field), out var n) ? n : 0).DefaultIfEmpty(1000).Max() + 1;

        private static JObject Customer(Req q, string number) => q.Store.Get("vastCustomers").FirstOrDefault(c => Is(c, number, "CustomerNumber"));

        private static JObject Appointment(Req q, string company, string number) =>
            q.Store.Get("vastAppointments").FirstOrDefault(a => Is(a, company, "CompanyNumber") && Is(a, number, "WorkOrderNumber"));

        /// <summary>
        /// Creates (appt null) or updates an appointment. A bay already booked at the same time for
        /// the company answers 409 Conflict; customer and vehicle must exist.
        /// </summary>
        private static Reply SaveAppointment(Req q, JObject appt)
        {
            var b = q.Obj;
            var customerNumber = S(b["Customer"] as JObject, "CustomerNumber") ?? S(appt?["Customer"] as JObject, "CustomerNumber");
            var vehicleNumber = S(b["Vehicle"] as JObject, "Vehicle_Number") ?? S(appt?["Vehicle"] as JObject, "Vehicle_Number");
            if (Customer(q, customerNumber) == null) return Reply.Json(new JObject { ["message"] = "Customer not found" }, 400);
            if (!q.Store.Get("vastVehicles").Any(v => Is(v, vehicleNumber, "Vehicle_Number"))) return Reply.Json(new JObject { ["message"] = "Vehicle not found" }, 400);
            var company = S(b, "CompanyNumber") ?? S(appt, "CompanyNumber");
            var when = Date(S(b, "AppointmentDateTime") ?? S(appt, "AppointmentDateTime"));
            if (when == null) return Reply.Json(new JObject { ["message"] = "AppointmentDateTime is required" }, 400);
            var bay = S(b, "AssignedSlotNumber") ?? S(appt, "AssignedSlotNumber");
            var taken = q.Store.Get("vastAppointments").Any(a => a != appt && Is(a, company, "CompanyNumber")
                && Date(S(a, "AppointmentDateTime")) == when && Is(a, bay, "AssignedSlotNumber"));
            if (taken) return Reply.Json(new JObject { ["message"] = "Bay " + bay + " is booked at that time" }, 409);

            if (appt == null)
            {
                appt = new JObject { ["WorkOrderNumber"] = NextNumber(q, "vastAppointments", "WorkOrderNumber").ToString() };
                q.Store.Add("vastAppointments", appt);
            }
            appt["CompanyNumber"] = company;
            appt["AppointmentDateTime"] = when.Value;
            appt["AssignedSlotNumber"] = bay;
            appt["Customer"] = new JObject { ["CustomerNumber"] = customerNumber };
            appt["Vehicle"] = new JObject { ["Vehicle_Number"] = long.Parse(vehicleNumber) };
            foreach (var field in new[] { "WorkTypeIDs", "ServiceComments", "QuickNote" })
                if (S(b, field) != null) appt[field] = S(b, field);
            q.Store.Save();
            return Reply.Json(Read(q, appt));
        }

        /// <summary>The appointment as read back: customer, vehicle and work types in full, times from the work types' minutes.</summary>
        private static JObject Read(Req q, JObject appt)
        {
            var ids = (S(appt, "WorkTypeIDs") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            var workTypes = q.Store.Get("vastWorkTypes").Where(w => ids.Any(i => Is(w, i, "ID"))).ToList();
            var begin = Date(S(appt, "AppointmentDateTime"));
            var minutes = workTypes.Sum(w => Int(S(w, "EstimatedTime"), 60));
            return new JObject
            {
                ["CompanyNumber"] = S(appt, "CompanyNumber"), ["WorkOrderNumber"] = S(appt, "WorkOrderNumber"),
                ["AppointmentDateTime"] = begin, ["BeginTime"] = begin, ["CompletionTime"] = begin?.AddMinutes(minutes == 0 ? 60 : minutes),
                ["RequestedPickupTime"] = begin?.AddMinutes(minutes == 0 ? 60 : minutes),
                ["AssignedSlotNumber"] = Int(S(appt, "AssignedSlotNumber")), ["WorkType"] = S(workTypes.FirstOrDefault(), "Description"),
                ["CreationMethod"] = "API", ["QuickNote"] = S(appt, "QuickNote"), ["ServiceComments"] = S(appt, "ServiceComments"),
                ["WorkTypes"] = new JArray(workTypes),
                ["Customer"] = Customer(q, S(appt["Customer"] as JObject, "CustomerNumber"))?.DeepClone(),
                ["Vehicle"] = q.Store.Get("vastVehicles").FirstOrDefault(v => Is(v, S(appt["Vehicle"] as JObject, "Vehicle_Number"), "Vehicle_Number"))?.DeepClone()
            };
        }
    }
}
