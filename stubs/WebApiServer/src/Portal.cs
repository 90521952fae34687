// Replacement for the repair-shop portal that RspClient drives (stand-in): login page with a CSRF
// token, session cookie, dashboard scripts (clubs, initial user), the shop's orders and their
// updates, shop status, categories, membership validation, VIN decoding and password change.
// Store collections: rspUsers, rspShops, rspClubs, rspOrders, rspCategories, members, vins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static WebApiServer.Store;

namespace WebApiServer
{
    public static class Portal
    {
        private static readonly Dictionary<string, JObject> Sessions = new Dictionary<string, JObject>();

        /// <summary>Order fields the completion rules look at, with the order's value for each.</summary>
        private static readonly Dictionary<string, Func<JObject, string>> Fields = new Dictionary<string, Func<JObject, string>>
        {
            ["memberNumber"] = o => V(o, "member", "memberNumber"), ["memberPhoneNumber"] = o => V(o, "member", "phoneNumber"),
            ["memberFirstName"] = o => V(o, "member", "firstName"), ["memberLastName"] = o => V(o, "member", "lastName"),
            ["memberEmail"] = o => V(o, "member", "email"), ["vehicleModel"] = o => V(o, "vehicle", "model"),
            ["vehicleYear"] = o => V(o, "vehicle", "year"), ["vehicleMake"] = o => V(o, "vehicle", "make"),
            ["vehicleTrim"] = o => V(o, "vehicle", "trim"), ["vehicleOdometer"] = o => V(o, "vehicle", "odometer"),
            ["vehicleColor"] = o => V(o, "vehicle", "color"), ["vehicleLicenseState"] = o => V(o, "vehicle", "tagState"),
            ["vehicleLicenseNumber"] = o => V(o, "vehicle", "tagNumber"), ["vehicleType"] = o => V(o, "vehicle", "vehicleType"),
            ["roNumber"] = o => S(o, "orderNumber"), ["serviceCategory"] = o => V(o, "repairService", "category"),
            ["serviceSubCategory"] = o => V(o, "repairService", "subCategory"), ["invoiceTotal"] = o => S(o, "totalCost"),
            ["memberDiscount"] = o => S(o, "repairDiscount")
        };

        private static readonly string[] DefaultRequired = { "memberNumber", "memberFirstName", "memberLastName", "roNumber", "serviceCategory", "invoiceTotal" };

        public static void Register(Router r)
        {
            r.Add("GET", "/login", LoginPage);
            r.Add("POST", "/login", Login);
            r.Add("GET", "/app/logout", q =>
            {
                var id = q.Cookie("SESSION");
                if (id != null) Sessions.Remove(id);
                return Reply.Html("<html><body>Signed out</body></html>");
            });

            void A(string method, string path, Func<Req, JObject, Reply> h) => r.Add(method, path, q =>
            {
                var user = SessionUser(q);
                return user == null ? Reply.Json(new JObject { ["message"] = "Unauthorized" }, 401) : h(q, user);
            });

            A("GET", "/app/dashboard", Dashboard);
            A("GET", "/app/settings/shop", (q, u) => Reply.Html("<html><body><script>var shop = " +
                Shop(q, S(u, "ShopID")).ToString(Formatting.None) + ";</script></body></html>"));
            A("GET", "/users/{name}", (q, u) => !Eq(q.Args["name"], S(u, "Username"))
                ? Reply.Json(new JObject { ["message"] = "Forbidden" }, 403)
                : Reply.Json(new JObject { ["username"] = S(u, "Username"), ["daysUntilPasswordExpiration"] = DaysLeft(q, u) }));
            A("POST", "/changePassword", ChangePassword);

            A("GET", "/orders", (q, u) => Reply.Json(new JArray(q.Store.Get("rspOrders").Where(o => Is(o, S(u, "ShopID"), "shopID")).Select(o => Full(q, o)))));
            A("POST", "/orders/new", NewOrder);
            A("POST", "/orders/update", (q, u) => Change(q, u, S(q.Obj, "orderID"), (o, b) =>
            {
                foreach (var part in new[] { "member", "vehicle", "repairService" })
                    if (b.GetValue(part, StringComparison.OrdinalIgnoreCase) is JObject values)
                        Merge((JObject)o[part], values, true);
                foreach (var field in new[] { "orderNumber", "repairCost", "repairDiscount", "totalCost", "comments", "type" })
                    if (S(b, field) != null) o[field] = S(b, field);
                return null;
            }));
            A("POST", "/orders/complete", (q, u) => Change(q, u, S(q.Obj, "orderID"), (o, b) =>
            {
                var missing = Required(q).Where(f => string.IsNullOrEmpty(Fields[f](o))).ToList();
                if (missing.Count > 0) return "Required fields missing: " + string.Join(", ", missing);
                o["status"] = new JObject { ["status"] = "Completed" };
                return null;
            }));
            A("POST", "/orders/arrived/{id}", (q, u) => Change(q, u, q.Args["id"], (o, b) => SetStatus(o, b, "In Progress")));
            A("POST", "/orders/not-arrived/{id}", (q, u) => Change(q, u, q.Args["id"], (o, b) => SetStatus(o, b, "Not Arrived")));
            A("POST", "/orders/{id}/acknowledge", (q, u) => Change(q, u, q.Args["id"], (o, b) =>
            {
                o["acknowledged"] = true;
                return null;
            }));
            A("POST", "/orders/delete/{id}", (q, u) => q.Store.Remove("rspOrders", o => Is(o, q.Args["id"], "orderID") && Is(o, S(u, "ShopID"), "shopID")) > 0
                ? Reply.Json(new JObject { ["deleted"] = q.Args["id"] })
                : Reply.Json(new JObject { ["message"] = "Order not found" }, 404));
            A("GET", "/orders/{id}", (q, u) =>
            {
                var order = Order(q, u, q.Args["id"]);
                return order == null ? Reply.Json(new JObject { ["message"] = "Order not found" }, 404) : Reply.Json(Full(q, order));
            });

            A("GET", "/membership/validate/{id}", (q, u) =>
            {
                var member = ValidMember(q, q.Args["id"]);
                return member == null
                    ? Reply.Json(new JObject { ["message"] = "Membership " + q.Args["id"] + " is not valid" }, 404)
                    : Reply.Json(member);
            });
            A("GET", "/vehicles/vinDecoder/{vin}", (q, u) => DecodeVin(q, q.Args["vin"]));
            A("GET", "/vehicles/vehicleType", (q, u) => Reply.Json(new JArray(q.Store.Get("vins").Select(v => S(v, "VehicleType"))
                .Concat(new[] { "CAR,TRUCK,VAN", "MOTORCYCLE", "RV" }).Where(t => t != null).Distinct())));
            A("GET", "/settings/categories", (q, u) => Reply.Json(new JArray(q.Store.Get("rspCategories"))));

            A("GET", "/shops/status", (q, u) => Is(Shop(q, S(u, "ShopID")), q.Q("shopID"), "shopID")
                ? Reply.Json(Shop(q, q.Q("shopID")))
                : Reply.Json(new JObject { ["message"] = "Forbidden" }, 403));
            A("PUT", "/shops/acceptingTows", (q, u) =>
            {
                var shopId = S(q.Obj, "shopID");
                if (!Eq(shopId, S(u, "ShopID"))) return Reply.Json(new JObject { ["message"] = "Forbidden" }, 403);
                var accepting = q.Obj.GetValue("acceptingTows", StringComparison.OrdinalIgnoreCase);
                if (accepting == null || accepting.Type != JTokenType.Boolean) return Reply.Json(new JObject { ["message"] = "acceptingTows is required" }, 400);
                q.Store.Upsert("rspShops", x => Is(x, shopId, "ShopID"), new JObject { ["ShopID"] = shopId, ["AcceptingTows"] = (bool)accepting });
                return Reply.Json(Shop(q, shopId));
            });
        }

        private static string V(JObject o, string part, string field) => S(o[part] as JObject, field);

        private static JObject SessionUser(Req q)
        {
            var id = q.Cookie("SESSION");
            if (id == null || !Sessions.TryGetValue(id, out var session)) return null;
            var name = S(session, "user");
            return name == null ? null : q.Store.Get("rspUsers").FirstOrDefault(x => Is(x, name, "Username"));
        }

        private static Reply LoginPage(Req q)
        {
            var id = Guid.NewGuid().ToString("N");
            var token = Guid.NewGuid().ToString("N");
            Sessions[id] = new JObject { ["csrf"] = token };
            var reply = Reply.Html($"<html><head><meta name=\"csrf-token\" content=\"{token}\"><title>Sign in</title></head>" +
                                   "<body><form method=\"post\" action=\"/login\"><input name=\"username\"><input name=\"password\" type=\"password\"></form></body></html>");
            reply.Headers["Set-Cookie"] = $"SESSION={id}; Path=/; HttpOnly";
            return reply;
        }

        /// <summary>
        /// Checks the CSRF token (any header naming csrf or xsrf), then the user: locked accounts and
        /// expired passwords are refused with a message that says so; five failures lock the user.
        /// </summary>
        private static Reply Login(Req q)
        {
            var id = q.Cookie("SESSION");
            if (id == null || !Sessions.TryGetValue(id, out var session)) return Reply.Json(new JObject { ["message"] = "Session expired, reload the login page" }, 403);
            var token = q.Raw.Headers.AllKeys.Where(k => k.IndexOf("csrf", StringComparison.OrdinalIgnoreCase) >= 0 || k.IndexOf("xsrf", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(k => q.Raw.Headers[k]).FirstOrDefault();
            if (token != S(session, "csrf")) return Reply.Json(new JObject { ["message"] = "Invalid CSRF token" }, 403);

            var user = q.Store.Get("rspUsers").FirstOrDefault(x => Is(x, S(q.Obj, "username"), "Username"));
            if (user == null) return Reply.Json(new JObject { ["message"] = "Bad credentials" }, 401);
            if (Is(user, "True", "Locked")) return Reply.Json(new JObject { ["message"] = "Your account is locked" }, 401);
            if (S(user, "Password") != S(q.Obj, "password"))
            {
                var failed = Int(S(user, "FailedLogins")) + 1;
                user["FailedLogins"] = failed;
                if (failed >= 5) user["Locked"] = true;
                q.Store.Save();
                return Reply.Json(new JObject { ["message"] = failed >= 5 ? "Your account is locked" : "Bad credentials" }, 401);
            }
            if (DaysLeft(q, user) < 0) return Reply.Json(new JObject { ["message"] = "Your password has expired" }, 401);

            user["FailedLogins"] = 0;
            q.Store.Save();
            session["user"] = S(user, "Username");
            return Reply.Json(new JObject { ["success"] = true, ["username"] = S(user, "Username"), ["shopID"] = S(user, "ShopID") });
        }

        private static int DaysLeft(Req q, JObject user)
        {
            var expires = Date(S(user, "PasswordExpires")) ?? DateTime.Today.AddDays(90);
            return (int)(expires.Date - DateTime.Today).TotalDays;
        }

        private static Reply ChangePassword(Req q, JObject user)
        {
            if (!Eq(S(q.Obj, "username"), S(user, "Username"))) return Reply.Json(new JObject { ["message"] = "Forbidden" }, 403);
            if (S(q.Obj, "oldPassword") != S(user, "Password")) return Reply.Json(new JObject { ["message"] = "Old password is wrong" }, 400);
            var newPassword = S(q.Obj, "newPassword") ?? "";
            if (newPassword.Length < 8 || newPassword == S(user, "Password"))
                return Reply.Json(new JObject { ["message"] = "New password must have 8 characters and differ from the old one" }, 400);
            user["Password"] = newPassword;
            user["PasswordExpires"] = DateTime.Today.AddDays(Int(q.Store.Cfg("rspPasswordDays"), 90)).ToString("yyyy-MM-dd");
            q.Store.Save();
            return Reply.Json(new JObject { ["success"] = true });
        }

        /// <summary>Dashboard page with the clubs script and the initial-user script RspClient reads.</summary>
        private static Reply Dashboard(Req q, JObject user)
        {
            var clubCode = S(user, "ClubCode") ?? S(Shop(q, S(user, "ShopID")), "clubCode");
            var clubs = q.Store.Get("rspClubs").ToList();
            if (!clubs.Any(c => Is(c, clubCode, "ClubCode"))) clubs.Add(new JObject { ["ClubCode"] = clubCode, ["Name"] = clubCode });
            var clubArray = new JArray(clubs.Select(c => new JObject
            {
                ["clubCode"] = S(c, "ClubCode"), ["name"] = S(c, "Name"), ["description"] = S(c, "Description"),
                ["parentClubCode"] = S(c, "ParentClubCode"), ["children"] = c.GetValue("Children", StringComparison.OrdinalIgnoreCase)?.DeepClone() ?? new JArray()
            }));
            var labels = new JObject();
            foreach (var c in clubs)
                labels[S(c, "ClubCode")] = new JObject
                {
                    ["acceptingTowsLabel"] = S(c, "AcceptingTowsLabel") ?? "Accepting Tows",
                    ["notAcceptingTowsLabel"] = S(c, "NotAcceptingTowsLabel") ?? "Not Accepting Tows"
                };
            var initialUser = new JObject
            {
                ["username"] = S(user, "Username"), ["shopID"] = S(user, "ShopID"), ["clubCode"] = clubCode, ["clubs"] = labels
            };
            return Reply.Html("<html><head><title>Dashboard</title></head><body><div id=\"app\"></div>" +
                              $"<script id=\"clubs-script\">window.clubs = {clubArray.ToString(Formatting.None)};</script>" +
                              $"<script id=\"initial-user\">window.initialUser = {initialUser.ToString(Formatting.None)};</script></body></html>");
        }

        private static JObject Shop(Req q, string shopId)
        {
            var shop = q.Store.Get("rspShops").FirstOrDefault(x => Is(x, shopId, "ShopID")) ?? new JObject { ["ShopID"] = shopId };
            return new JObject
            {
                ["shopID"] = S(shop, "ShopID"), ["clubCode"] = S(shop, "ClubCode"), ["name"] = S(shop, "Name"),
                ["acceptingTows"] = !Is(shop, "False", "AcceptingTows")
            };
        }

        private static JObject Order(Req q, JObject user, string id) =>
            q.Store.Get("rspOrders").FirstOrDefault(o => Is(o, id, "orderID") && Is(o, S(user, "ShopID"), "shopID"));

        private static IEnumerable<string> Required(Req q)
        {
            var set = q.Store.Get("rspFieldConfig");
            return set.Count == 0 ? DefaultRequired : set.Where(x => Is(x, "True", "Required")).Select(x => S(x, "Field")).Where(Fields.ContainsKey);
        }

        /// <summary>The order as the portal sends it: every part present and the field rules added.</summary>
        private static JObject Full(Req q, JObject stored)
        {
            var order = (JObject)stored.DeepClone();
            foreach (var part in new[] { "member", "vehicle", "repairService", "status" })
                if (!(order[part] is JObject)) order[part] = new JObject();
            var required = new HashSet<string>(Required(q));
            var config = new JObject();
            foreach (var f in Fields.Keys) config[f] = new JObject { ["required"] = required.Contains(f) };
            order["fieldConfig"] = config;
            return order;
        }

        private static Reply Change(Req q, JObject user, string id, Func<JObject, JObject, string> apply)
        {
            var order = Order(q, user, id);
            if (order == null) return Reply.Json(new JObject { ["message"] = "Order not found" }, 404);
            if (V(order, "status", "status") == "Completed") return Reply.Json(new JObject { ["message"] = "Order is completed" }, 400);
            var error = apply(order, q.Obj);
            if (error != null) return Reply.Json(new JObject { ["message"] = error }, 400);
            order["lastUpdatedTime"] = DateTime.Now;
            q.Store.Save();
            return Reply.Json(Full(q, order));
        }

        private static string SetStatus(JObject order, JObject body, string status)
        {
            order["status"] = new JObject { ["status"] = status };
            if (S(body, "comments") != null) order["comments"] = S(body, "comments");
            return null;
        }

        private static JObject ValidMember(Req q, string number)
        {
            var member = q.Store.Get("members").FirstOrDefault(x => Is(x, number, "MemberNumber", "MembershipId"));
            if (member == null || (Date(S(member, "ExpirationDate")) ?? DateTime.MaxValue) < DateTime.Today) return null;
            return new JObject
            {
                ["memberNumber"] = S(member, "MemberNumber", "MembershipId"), ["firstName"] = S(member, "FirstName"),
                ["lastName"] = S(member, "LastName"), ["phoneNumber"] = S(member, "PhoneNumber"), ["email"] = S(member, "Email"),
                ["expirationDate"] = S(member, "ExpirationDate"), ["valid"] = true
            };
        }

        private static Reply NewOrder(Req q, JObject user)
        {
            var member = ValidMember(q, S(q.Obj, "memberNumber"));
            if (member == null) return Reply.Json(new JObject { ["message"] = "Membership is not valid" }, 400);
            var id = q.Store.Get("rspOrders").Select(o => Int(S(o, "orderID"))).DefaultIfEmpty(100000).Max() + 1;
            var order = new JObject
            {
                ["orderID"] = id.ToString(), ["orderNumber"] = null, ["shopID"] = S(user, "ShopID"),
                ["type"] = S(q.Obj, "type") ?? "Walk-In", ["status"] = new JObject { ["status"] = "In Progress" },
                ["member"] = new JObject
                {
                    ["memberNumber"] = S(member, "memberNumber"), ["firstName"] = S(q.Obj, "firstName") ?? S(member, "firstName"),
                    ["lastName"] = S(q.Obj, "lastName") ?? S(member, "lastName"), ["phoneNumber"] = S(q.Obj, "phoneNumber") ?? S(member, "phoneNumber"),
                    ["email"] = S(member, "email")
                },
                ["vehicle"] = new JObject(), ["repairService"] = new JObject(),
                ["cardWasSwiped"] = q.Obj["cardWasSwiped"]?.DeepClone(), ["lastUpdatedTime"] = DateTime.Now
            };
            q.Store.Add("rspOrders", order);
            return Reply.Json(Full(q, order));
        }

        private const string YearCodes = "ABCDEFGHJKLMNPRSTVWXY123456789";

        private static readonly Dictionary<string, string> Makers = new Dictionary<string, string>
        {
            ["1G1"] = "Chevrolet", ["1GC"] = "Chevrolet", ["1FA"] = "Ford", ["1FT"] = "Ford", ["1HG"] = "Honda", ["JHM"] = "Honda",
            ["2HG"] = "Honda", ["4T1"] = "Toyota", ["JTD"] = "Toyota", ["2T1"] = "Toyota", ["1N4"] = "Nissan", ["KMH"] = "Hyundai",
            ["WBA"] = "BMW", ["WVW"] = "Volkswagen", ["3VW"] = "Volkswagen", ["WDB"] = "Mercedes-Benz", ["5YJ"] = "Tesla", ["1C4"] = "Jeep"
        };

        /// <summary>
        /// Year from the 10th character (the 2010 cycle when the 7th is a letter), maker from the
        /// first three; model and trim from the store's vins when it holds the VIN.
        /// </summary>
        private static Reply DecodeVin(Req q, string vin)
        {
            vin = (vin ?? "").ToUpperInvariant();
            var index = vin.Length == 17 ? YearCodes.IndexOf(vin[9]) : -1;
            // The only checks are the length, the tenth-character year code and the letters I, O
            // and Q. The ninth-character check digit that North American VINs carry is never
            // verified, so a VIN with a wrong check digit still decodes.
            if (index < 0 || vin.IndexOfAny(new[] { 'I', 'O', 'Q' }) >= 0) return Reply.Json(new JObject { ["message"] = "Invalid VIN" }, 400);
            // A letter year code gives 1980 plus its index, or 2010 plus it when the seventh
            // character is a letter, as the standard cycles do. A digit code always gives 2001 to
            // 2009, whatever the seventh character is, while the standard maps digits to 2031 to
            // 2039 when the seventh character is a letter. Example: 'L' is index 10, so 2020 with
            // a letter in seventh place and 1990 otherwise; '3' is index 23, so 2001 + 23 - 21 =
            // 2003.
            var year = index < 21 ? (char.IsLetter(vin[6]) ? 2010 : 1980) + index : 2001 + index - 21;
            var known = q.Store.Get("vins").FirstOrDefault(x => Is(x, vin, "Vin"));
            Makers.TryGetValue(vin.Substring(0, 3), out var make);
            return Reply.Json(new JObject
            {
                ["vin"] = vin, ["year"] = S(known, "Year") ?? year.ToString(CultureInfo.InvariantCulture), ["make"] = S(known, "Make") ?? make,
                ["model"] = S(known, "Model"), ["trim"] = S(known, "Trim"), ["vehicleType"] = S(known, "VehicleType") ?? "CAR,TRUCK,VAN"
            });
        }
    }
}
