/*
 * Wraps one cookie-keeping REST session against the portal named by Host. Login first fetches a
 * CSRF token from the login page and posts the credentials. On success it scrapes the dashboard,
 * then loads the shop id and the categories that later calls depend on. The single shared instance
 * holds the session client and the scraped state (ShopId, Categories, InitialUser, Clubs), so the
 * order, shop-status and category helpers only give meaningful results after a successful Login.
 * Failed logins are counted per username through AlriVanClient, and a locked record stops an
 * attempt before any credentials are posted.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using Serilog.Context;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// The constructor is private, so callers reach the class only through Instance, and every
    /// caller shares one session and one set of scraped state.
    /// </summary>
    public class RspClient
    {
        /// <summary>
        /// Scraped again on every Login and handed to CsrfAuthenticator. It is an empty string when
        /// the login page has no csrf-token meta tag.
        /// </summary>
        private string _csrfToken;

        #region Variables

        /// <summary>
        /// Set only after a successful login. GetPasswordExpiryDays builds its URL from it,
        /// upper-cased.
        /// </summary>
        private string _username;
        /// <summary>
        /// A folder under the machine-wide application data directory. SaveSettings writes its JSON
        /// file there.
        /// </summary>
        private readonly string _pgData;

        /// <summary>
        /// Backing field for Instance. It is null until Instance is first read.
        /// </summary>
        private static RspClient _instance;
        /// <summary>
        /// Written as MaxFailedCount into every softlock record this class creates. Its value is 5.
        /// </summary>
        private readonly int _maxFailCount = 5;

        #endregion

        #region Singleton

        private RspClient()
        {
            // Sets TLS 1.2 for the whole process through ServicePointManager, before the first
            // client is built.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Client is ready as soon as the instance exists, but it has no session until Login
            // runs.
            Client = CreateNewClient();
            _pgData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AlriVan");
        }

        /// <summary>
        /// Builds a client with its own empty CookieContainer, so replacing Client throws away the
        /// session cookies. JSON bodies get camelCase property names, so a property ShopID is sent
        /// as shopID.
        /// </summary>
        private IRestClient CreateNewClient()
        {
            var restClient = new RestClient(Host) {CookieContainer = new CookieContainer()};
            // The Origin header is added as a default, so it goes out with every request on this
            // client.
            restClient.AddDefaultHeader("Origin", Host);
            restClient.UseNewtonsoftJson(new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            });

            return restClient;
        }

        #endregion

        /// <summary>
        /// Carries the cookie session and, after Login, the CSRF authenticator. LogOut swaps in a
        /// new instance.
        /// </summary>
        public IRestClient Client { get; private set; }

        /// <summary>
        /// The portal's address, appSettings key Rsp:Host.
        /// </summary>
        public static string Host => System.Configuration.ConfigurationManager.AppSettings["Rsp:Host"] ?? "https://rsp.national.aaa.com";

        private ILogger Log { get; } = Serilog.Log.ForContext<RspClient>();

        public string ShopId { get; private set; }
        public RspCategoriesResponse[] Categories { get; private set; }
        public InitialUserResponse InitialUser { get; private set; }

        public ClubResponse[] Clubs { get; private set; }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public static RspClient Instance => _instance ?? (_instance = new RspClient());

        /// <summary>
        /// Set to true when a failed login response contains "expire". Nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool IsPasswordExpired { get; private set; }

        /// <summary>
        /// Sends a logout request on the current session, then replaces the client so its cookies
        /// and authenticator are dropped. If the request throws, the error is logged and the old
        /// client stays in place, because the replacement line is skipped.
        /// </summary>
        private void LogOut()
        {
            try
            {
                Log.Debug("Logging out");
                var request = new RestRequest("/app/logout");
                Client.Get(request);
                Client = CreateNewClient();
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to log out");
            }
        }

        /// <summary>
        /// Returns true only when the portal accepts the credentials. The steps run in this order:
        /// reset the session, reject empty input, check the softlock, fetch a token, post the
        /// login, update the fail counter, then load the session data. Example: a stored
        /// FailedCount of 2 plus a failed post stores 3. A body containing "locked" stores
        /// MaxFailedCount + 1, which is 6.
        /// </summary>
        public bool Login(string username, string password)
        {
            // Every log event inside this block carries the username as a property.
            using (LogContext.PushProperty("Username", username))
            {
                // Runs before the input checks, so even a rejected call ends the existing session.
                LogOut();

                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                {
                    Log.Debug("Username|Password is empty");
                    return false;
                }

                // When no record is stored, the attempt is treated as the first: a count of 0 out
                // of _maxFailCount.
                var failCount = GetFailCount(username);
                if (failCount == null)
                {
                    failCount = new RspSoftlockModel {Username = username, FailedCount = 0, MaxFailedCount = _maxFailCount, Password = password};
                }

                var failedAttempt = failCount.FailedCount;
                // A locked record ends the attempt without posting the credentials.
                if (failCount.IsLocked)
                {
                    Log.Warning("Login attempt maxed out - {Attempt}/{Max}", failedAttempt, failCount.MaxFailedCount);
                    return false;
                }

                Log.Debug("Logging in to RSP as {Username}, failed attempt: {Attempt}", username, failCount?.FailedCount);
                // The token has to come from a GET on /login in the same cookie session that then
                // posts the login.
                _csrfToken = GetCsrfToken();
                var request = new RestRequest("/login");
                request.AddJsonBody(new LoginRequest {Username = username, Password = password});
                // The authenticator stays on the client for later requests until LogOut replaces
                // the client.
                Client.Authenticator = new CsrfAuthenticator(_csrfToken);
                var response = Client.Post<LoginResponse>(request);
                Log.Debug("Content: {Content}, Status: {Status}", response.Content, response.StatusCode);
                if (!response.IsSuccessful)
                {
                    // Plain substring checks on the response body decide the kind of failure, and
                    // both checks can match.
                    if (response.Content.Contains("expire"))
                        IsPasswordExpired = true;
                    if (response.Content.Contains("locked"))
                    {
                        // The portal reports a lock, so the counter jumps to the maximum before
                        // the +1 below.
                        failedAttempt = failCount.MaxFailedCount;
                    }

                    SetFailCount(username, password, failedAttempt + 1);
                    return false;
                }

                // A success resets the stored count to 0.
                SetFailCount(username, password, 0);

                // Must run first: the dashboard scrape fills InitialUser and Clubs, which
                // GetShopStatus and GetStatusLabel read.
                ParseDashboard();
                _username = username;
                ShopId = GetShopId();
                Categories = GetCategories();

                return response.IsSuccessful;
            }
        }

        /// <summary>
        /// Returns false when no record is stored for the username.
        /// </summary>
        public bool IsSoftLocked(string username)
        {
            var failCount = GetFailCount(username);
            return failCount?.IsLocked ?? false;
        }

        private RspSoftlockModel GetFailCount(string username)
        {
            return AlriVanClient.Instance.GetSoftlock(username);
        }

        /// <summary>
        /// Overwrites the stored record with this count. Exceptions from the store are logged and
        /// swallowed, so a failed write leaves the old count in place.
        /// </summary>
        public void SetFailCount(string username, string password, int count)
        {
            try
            {
                var model = new RspSoftlockModel
                {
                    FailedCount = count,
                    MaxFailedCount = _maxFailCount,
                    Username = username,
                    Password = password
                };

                AlriVanClient.Instance.UpsertSoftlock(model);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to set fail couter");
            }
        }

        /// <summary>
        /// Returns the content attribute of the csrf-token meta tag on the login page, or an empty
        /// string if the tag is not found. The regex only matches that exact attribute order and
        /// quoting.
        /// </summary>
        private string GetCsrfToken()
        {
            var request = new RestRequest("/login");
            var response = Client.Get(request);
            var match = Regex.Match(response.Content, "<meta name=\"csrf-token\" content=\"(.*?)\">");
            if (match.Success)
            {
                return match.Groups[1].Value;
            }

            return "";
        }

        public int GetPasswordExpiryDays()
        {
            // Needs a prior successful Login, because _username is assigned only there.
            var request = new RestRequest($"/users/{_username.ToUpperInvariant()}");
            var response = Client.Get<RspUserDetails>(request);
            if (!response.IsSuccessful)
            {
                Log.Error("Get password expiry failed. Content: {Content}", response.Content);
                // Any unsuccessful response gives 999 instead of a value read from the portal.
                return 999;
            }

            return response.Data.DaysUntilPasswordExpiration;
        }

        public bool DeleteOrderById(string orderId)
        {
            Log.Debug("Deleting order id: {0}", orderId);
            var request = new RestRequest($"/orders/delete/{orderId}");
            // Sent as a POST with no body. Only the HTTP success flag is returned.
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// When the caller gives no comment, the default text is sent. Only the HTTP success flag
        /// is returned.
        /// </summary>
        public bool SetArrived(string orderId, string comment = "Record Find In SMS")
        {
            Log.Debug("Setting the order as arrived, order id: {OrderId}", orderId);
            var request = new RestRequest($"/orders/arrived/{orderId}");
            request.AddJsonBody(new {comments = comment});
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        public RspOrderResponse SetNotArrived(string orderId, string comment = "")
        {
            Log.Debug("Setting the order as not-arrived, order id: {OrderId}", orderId);
            var request = new RestRequest($"/orders/not-arrived/{orderId}");
            request.AddJsonBody(new {comments = comment});
            // The status code is not checked. The caller gets whatever the response body
            // deserializes to.
            var response = Client.Post<RspOrderResponse>(request);
            return response.Data;
        }

        public RspOrderResponse[] GetOrders()
        {
            Log.Debug("Getting orders");
            var request = new RestRequest("/orders");
            // Returns the deserialized list as it comes. An unsuccessful response is not reported
            // separately.
            var response = Client.Get<RspOrderResponse[]>(request);
            return response.Data;
        }

        public RspOrderResponse AcknowledgeOrder(RspOrderResponse order)
        {
            Log.Debug("Acknowledge order with id: {id}", order.OrderID);
            // Only OrderID is read from the argument, and the POST carries no body.
            var request = new RestRequest($"/orders/{order.OrderID}/acknowledge");
            var response = Client.Post<RspOrderResponse>(request);
            Log.Debug("Response: {status}", response.StatusCode);
            return response.Data;
        }

        public RspOrderResponse GetOrderById(string orderId)
        {
            Log.Debug("Getting order by id: {OrderId}", orderId);
            var request = new RestRequest($"/orders/{orderId}");
            var response = Client.Get<RspOrderResponse>(request);
            return response.Data;
        }

        /// <summary>
        /// The new order is marked as validated and not swiped, and it carries the ShopId loaded at
        /// login. If ShopId is empty, it is sent empty.
        /// </summary>
        public RspOrderResponse CreateNewOrder(RspMembershipResponse member, string type)
        {
            Log.Debug("Creating new order, membership: {MembershipNumber}", member.MemberNumber);
            var request = new RestRequest("/orders/new");
            var body = new CreateNewOrderRequest
            {
                CardWasSwiped = false,
                FirstName = member.FirstName,
                LastName = member.LastName,
                MemberNumber = member.MemberNumber,
                PhoneNumber = member.PhoneNumber,
                ShopID = ShopId,
                Type = type,
                Validated = true
            };
            request.AddJsonBody(body);
            var response = Client.Post<RspOrderResponse>(request);
            return response.Data;
        }

        public RspOrderResponse UpdateOrder(RspOrderResponse body)
        {
            Log.Debug("Updating order: {OrderId}", body.OrderID);
            var request = new RestRequest("/orders/update");
            // The whole order object is posted back as a camelCase JSON body.
            request.AddJsonBody(body);
            var response = Client.Post<RspOrderResponse>(request);
            return response.Data;
        }

        public RspOrderResponse CompleteOrder(RspOrderResponse body)
        {
            Log.Debug("Completing order: {OrderId}", body.OrderID);
            var request = new RestRequest("/orders/complete");
            // The whole order object is posted as the body, the same way UpdateOrder does it.
            request.AddJsonBody(body);
            var response = Client.Post<RspOrderResponse>(request);
            return response.Data;
        }

        public RspMembershipResponse VerifyMemberShip(string memberId)
        {
            Log.Debug("Verifying membership: {MemberId}", memberId);
            // The swipe=false query flag is fixed, matching CardWasSwiped = false in
            // CreateNewOrder.
            var request = new RestRequest($"/membership/validate/{memberId}?swipe=false");
            var response = Client.Get<RspMembershipResponse>(request);
            return response.Data;
        }

        public Vehicle VinDecoder(string vin)
        {
            Log.Debug("Vin Decoding: {Vin}", vin);
            var request = new RestRequest($"/vehicles/vinDecoder/{vin}");
            var response = Client.Get<Vehicle>(request);
            return response.Data;
        }

        public string[] GetVehicleTypes()
        {
            Log.Debug("Getting vehicle types");
            var request = new RestRequest("/vehicles/vehicleType");
            var response = Client.Get<string[]>(request);
            return response.Data;
        }

        /// <summary>
        /// Login calls this and caches the result in Categories. The lookup and table helpers below
        /// read that cache.
        /// </summary>
        public RspCategoriesResponse[] GetCategories()
        {
            Log.Debug("Getting categories");
            var request = new RestRequest("/settings/categories");
            var response = Client.Get<RspCategoriesResponse[]>(request);
            return response.Data;
        }

        /// <summary>
        /// Reads the shop id with a regex on the raw settings text instead of deserializing it.
        /// Only a quoted string of digits matches: "shopID":"1234" gives 1234. Anything else gives
        /// an empty string.
        /// </summary>
        public string GetShopId()
        {
            Log.Debug("Getting shop id");
            const string pattern = "\"shopID\":\"(\\d+)\"";
            var request = new RestRequest("/app/settings/shop");
            var response = Client.Get(request);
            var match = Regex.Match(response.Content, pattern);
            if (match.Success)
            {
                return match.Groups[1].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Loads the dashboard HTML and reads the JSON embedded in two script tags, chosen by id.
        /// "clubs-script" fills Clubs and "initial-user" fills InitialUser. If the page has no
        /// script tags, both keep their earlier values.
        /// </summary>
        private void ParseDashboard()
        {
            var request = new RestRequest("/app/dashboard");

            var response = Client.Get(request);
            var document = new HtmlDocument();
            document.LoadHtml(response.Content);

            var scripts = document.DocumentNode.SelectNodes("//script");
            if (scripts == null)
            {
                return;
            }

            foreach (var script in scripts)
            {
                var id = script.Id;
                if ("clubs-script".Equals(id))
                {
                    Clubs = GetContent<ClubResponse[]>(script.InnerText, "[{");
                }
                else if ("initial-user".Equals(id))
                {
                    InitialUser = GetContent<InitialUserResponse>(script.InnerText, "{");
                }
            }
        }

        /// <summary>
        /// Cuts a JSON literal out of script text: it starts at the first occurrence of starting
        /// and runs up to the last semicolon, which is left out. Example: in var x = [{"a":1}];
        /// with starting "[{", the start is 8 and the last ';' is at 17, so the length is 9 and the
        /// result is [{"a":1}].
        /// </summary>
        private T GetContent<T>(string text, string starting)
        {
            var jsonStartsText = text.IndexOf(starting);
            var jsonLastChar = text.LastIndexOf(";") - jsonStartsText;
            var json = text.Substring(jsonStartsText, jsonLastChar).Trim();
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Needs InitialUser from the dashboard scrape. The club code, shop id and extended flag
        /// are sent as request parameters.
        /// </summary>
        public ShopStatusResponse GetShopStatus(bool extended = true)
        {
            var request = new RestRequest("/shops/status");
            request.AddParameter("clubCode", InitialUser.ClubCode);
            request.AddParameter("shopID", InitialUser.ShopID);
            request.AddParameter("extended", extended);
            var response = Client.Get<ShopStatusResponse>(request);
            return response.Data;
        }

        public bool UpdateShopStatus(ShopStatusResponse body)
        {
            Log.Debug("Updating shop status");
            var request = new RestRequest("/shops/acceptingTows");
            request.AddJsonBody(body);
            // Sent as a PUT with the whole status object as its JSON body.
            var response = Client.Put(request);
            Log.Debug("Shop status updated: {Content}", response.Content);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Picks the label from the Clubs entry of InitialUser that is keyed by the user's own
        /// ClubCode.
        /// </summary>
        public string GetStatusLabel(bool status)
        {
            if (status)
            {
                return InitialUser.Clubs[InitialUser.ClubCode].AcceptingTowsLabel;
            }

            return InitialUser.Clubs[InitialUser.ClubCode].NotAcceptingTowsLabel;
        }

        /// <summary>
        /// Matches either the bare label or the form "Label (Value)", ignoring case, and the first
        /// match in Categories order wins. Example: a category with label Tow and value 7 matches
        /// "tow" or "TOW (7)". Returns null if nothing matches or Categories is not loaded.
        /// </summary>
        public RspCategoriesResponse GetCategory(string name)
        {
            if (Categories == null)
            {
                return null;
            }
            
            foreach (var category in Categories)
            {
                if (string.Equals(category.Label, name, StringComparison.OrdinalIgnoreCase))
                {
                    return category;
                }
                
                if (string.Equals(name, $"{category.Label} ({category.Value})", StringComparison.OrdinalIgnoreCase))
                {
                    return category;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same two matching rules as GetCategory, applied to the children of the given
        /// category. Returns null when the category or its children are null.
        /// </summary>
        public RspCategoriesChildResponse GetSubCategory(RspCategoriesResponse category, string name)
        {
            if (category == null || category.Children == null)
            {
                return null;
            }
            
            foreach (var subCat in category.Children)
            {
                if (string.Equals(subCat.Label, name, StringComparison.OrdinalIgnoreCase))
                {
                    return subCat;
                }
                
                if (string.Equals(name, $"{subCat.Label} ({subCat.Value})", StringComparison.OrdinalIgnoreCase))
                {
                    return subCat;
                }    
            }

            return null;
        }

        /// <summary>
        /// Both columns come from the label: Id holds it as is and Name holds it upper-cased. When
        /// nothing is cached, the table is returned with its columns and no rows.
        /// </summary>
        public DataTable CategoryToDataTable()
        {
            var collection = new DataTable();
            collection.Columns.Add("Id", typeof(string));
            collection.Columns.Add("Name", typeof(string));
            if (Categories == null || Categories.Length == 0)
            {
                return collection;
            }

            foreach (var category in Categories)
            {
                collection.Rows.Add(category.Label, category.Label.ToUpper());
            }

            return collection;
        }

        /// <summary>
        /// Adds one row per child of each category whose label equals the argument, ignoring case.
        /// Categories with no children are skipped. All three columns are upper-cased, and Id and
        /// Name are always identical.
        /// </summary>
        public DataTable SubCategoryToDataTable(string category)
        {
            var collection = new DataTable();
            collection.Columns.Add("Id", typeof(string));
            collection.Columns.Add("Name", typeof(string));
            collection.Columns.Add("Category", typeof(string));
            if (Categories == null || Categories.Length == 0)
            {
                return collection;
            }

            foreach (var cat in Categories)
            {
                if (cat.Children == null || cat.Children.Count == 0)
                {
                    continue;
                }

                if (!string.Equals(category, cat.Label, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                foreach (var subCat in cat.Children)
                {
                    collection.Rows.Add(subCat.Label.ToUpper(), subCat.Label.ToUpper(), cat.Label.ToUpper());
                }
            }

            return collection;
        }

        /// <summary>
        /// The first entry, EMPTY, is a placeholder choice. Each entry pairs a region code with the
        /// display text "code - name".
        /// </summary>
        public OptionItem[] VehicleStates { get; } = new OptionItem[]
        {
            new OptionItem("EMPTY", "-- Choose --"),
            new OptionItem("AL", "AL - Alabama"),
            new OptionItem("AK", "AK - Alaska"),
            new OptionItem("AS", "AS - American Samoa"),
            new OptionItem("AZ", "AZ - Arizona"),
            new OptionItem("AR", "AR - Arkansas"),
            new OptionItem("CA", "CA - California"),
            new OptionItem("CO", "CO - Colorado"),
            new OptionItem("CT", "CT - Connecticut"),
            new OptionItem("DE", "DE - Delaware"),
            new OptionItem("DC", "DC - District of Columbia"),
            new OptionItem("FM", "FM - Fed. States of Micronesia"),
            new OptionItem("FL", "FL - Florida"),
            new OptionItem("GA", "GA - Georgia"),
            new OptionItem("GU", "GU - Guam"),
            new OptionItem("HI", "HI - Hawaii"),
            new OptionItem("ID", "ID - Idaho"),
            new OptionItem("IL", "IL - Illinois"),
            new OptionItem("IN", "IN - Indiana"),
            new OptionItem("IA", "IA - Iowa"),
            new OptionItem("KS", "KS - Kansas"),
            new OptionItem("KY", "KY - Kentucky"),
            new OptionItem("LA", "LA - Louisiana"),
            new OptionItem("ME", "ME - Maine"),
            new OptionItem("MH", "MH - Marshall Islands"),
            new OptionItem("MD", "MD - Maryland"),
            new OptionItem("MA", "MA - Massachusetts"),
            new OptionItem("MI", "MI - Michigan"),
            new OptionItem("MN", "MN - Minnesota"),
            new OptionItem("MS", "MS - Mississippi"),
            new OptionItem("MO", "MO - Missouri"),
            new OptionItem("MT", "MT - Montana"),
            new OptionItem("NE", "NE - Nebraska"),
            new OptionItem("NV", "NV - Nevada"),
            new OptionItem("NH", "NH - New Hampshire"),
            new OptionItem("NJ", "NJ - New Jersey"),
            new OptionItem("NM", "NM - New Mexico"),
            new OptionItem("NY", "NY - New York"),
            new OptionItem("NC", "NC - North Carolina"),
            new OptionItem("ND", "ND - North Dakota"),
            new OptionItem("MP", "MP - Northern Mariana Is."),
            new OptionItem("OH", "OH - Ohio"),
            new OptionItem("OK", "OK - Oklahoma"),
            new OptionItem("OR", "OR - Oregon"),
            new OptionItem("PW", "PW - Palau"),
            new OptionItem("PA", "PA - Pennsylvania"),
            new OptionItem("PR", "PR - Puerto Rico"),
            new OptionItem("RI", "RI - Rhode Island"),
            new OptionItem("SC", "SC - South Carolina"),
            new OptionItem("SD", "SD - South Dakota"),
            new OptionItem("TN", "TN - Tennessee"),
            new OptionItem("TX", "TX - Texas"),
            new OptionItem("UT", "UT - Utah"),
            new OptionItem("VT", "VT - Vermont"),
            new OptionItem("VA", "VA - Virginia"),
            new OptionItem("VI", "VI - Virgin Islands"),
            new OptionItem("WA", "WA - Washington"),
            new OptionItem("WV", "WV - West Virginia"),
            new OptionItem("WI", "WI - Wisconsin"),
            new OptionItem("WY", "WY - Wyoming"),
            new OptionItem("AB", "AB - Alberta"),
            new OptionItem("BC", "BC - British Columbia"),
            new OptionItem("MB", "MB - Manitoba"),
            new OptionItem("NB", "NB - New Brunswick"),
            new OptionItem("NF", "NF - Newfoundland"),
            new OptionItem("NT", "NT - Northwest Territories"),
            new OptionItem("NS", "NS - Nova Scotia"),
            new OptionItem("ON", "ON - Ontario"),
            new OptionItem("PE", "PE - Prince Edward Island"),
            new OptionItem("QC", "QC - Quebec"),
            new OptionItem("SK", "SK - Saskatchewan"),
            new OptionItem("YT", "YT - Yukon")
        };

        /// <summary>
        /// Serializes the settings to JSON and writes them to GetSettingsPath, replacing any
        /// existing file. Failures are logged and not thrown, for example when the folder does not
        /// exist.
        /// </summary>
        public void SaveSettings(StatusReadySettings status)
        {
            try
            {
                var json = JsonConvert.SerializeObject(status);
                File.WriteAllText(GetSettingsPath(), json);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to save settings");
            }
        }

        public string GetSettingsPath()
        {
            return Path.Combine(_pgData, "status.settings.json");
        }

        /// <summary>
        /// bigId is only logged and stored. Only when the change succeeds are the new credentials
        /// upserted through AlriVanClient. The body is sent with the names username, oldPassword
        /// and newPassword.
        /// </summary>
        public bool UpdatePassword(string username, string oldPassword, string newPassword, string bigId)
        {
            Log.Debug("Updating password. Username: {Username}, big id: {BigId}", username, bigId);
            var request = new RestRequest("/changePassword");
            request.AddJsonBody(new {username, oldPassword, newPassword});
            var response = Client.Post(request);
            Log.Debug("Response: {0}, Status: {1}", response.Content, response.StatusCode);
            if (response.IsSuccessful)
            {
                var newRecord = new NewLoginDetailResponse
                {
                    BigId = bigId,
                    Password = newPassword,
                    Username = username
                };
                AlriVanClient.Instance.UpsertLoginDetail(newRecord);
            }

            return response.IsSuccessful;
        }
    }
}
