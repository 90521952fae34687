/*
 * Wraps the calls the app makes to its web API through one shared RestClient. Logs, mails and
 * scraped records go through Post, which only logs a failed send, so reporting never throws back
 * to the caller. Lookups return DataTables, either from AlriVanClient or from typed posts that
 * fall back to an empty table. Reachability is checked in two steps: first a raw TCP connect to
 * the client's host and port, then the client's own health call. Column checks read a zero-row
 * select on an OleDb or Firebird table, keep the listed columns the result has, and report each
 * missing one. The three static tables are process-wide state that every user of the class reads
 * and replaces.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Exporters;
using FirebirdSql.Data.FirebirdClient;
using RestSharp;
using Serilog;

namespace AlriVan
{
    /// <summary>
    /// Shared helpers of the main app: connectivity checks, the web API's log and mail calls, the
    /// tables the portal screens share, and the lookups the screens fill their combos from. Every
    /// call goes through the one RestClient of AlriVanClient.Instance (host and login from
    /// App.config API:*). It is also the export helper the review scrapers are handed.
    /// </summary>
    public class Common : ISocialMediaExportHelper
    {
        /// <summary>
        /// Route prefix of the data-transfer controller; most posts below append their action name
        /// to it.
        /// </summary>
        private const string DataTransferApi = "/api/AlriVanDataTransfer/";
        /// <summary>
        /// Used only by ErrorLog, whose body uses V_-prefixed field names instead of the
        /// data-transfer ones.
        /// </summary>
        private const string JetcomApi = "/api/jetcomdatatransfer/";

        /// <summary>Portal updates queued on the matching screen, sent together.</summary>
        public static DataTable AllUpdateDataTable { get; set; } = new DataTable();

        /// <summary>The shop system's recent records, matched against the portal orders.</summary>
        public static DataTable SMSRecentRecord { get; set; } = new DataTable();

        /// <summary>
        /// The AAA members found in the shop's records that no portal order has (the match job's
        /// third table); those picked in the member list get a new portal order.
        /// </summary>
        public static DataTable AAAAllRecordTable { get; set; } = new DataTable();

        /// <summary>
        /// Read on every use rather than cached, so each call sees whichever client the singleton
        /// holds at that moment.
        /// </summary>
        private static RestClient Client => AlriVanClient.Instance.Client;

        /// <summary>
        /// True when the web API's host answers on its port. The flag tells whether an automatic
        /// send asks, which only changes what is logged.
        /// </summary>
        public static bool CheckInternetConnectionExistOrNot(bool isAutoSend = false)
        {
            try
            {
                // The probe targets the API host itself, so "internet" here means that this host
                // and port accept a TCP connection.
                var uri = Client.BaseUrl;
                using (var tcp = new TcpClient())
                {
                    // Wait bounds the connect to 10 seconds; on timeout it returns false. A
                    // faulted connect makes Wait throw, and the catch logs it. Both paths end in
                    // the warning and false.
                    var connect = tcp.ConnectAsync(uri.Host, uri.Port);
                    if (connect.Wait(TimeSpan.FromSeconds(10)) && tcp.Connected)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at debug level only, because the warning below follows on every failure
                // path anyway.
                Log.Debug(ex, "Connection check failed");
            }

            // Reached after a timeout, a connect that did not leave the client connected, or an
            // exception.
            Log.Warning("No internet connection{Auto}", isAutoSend ? " (auto send)" : string.Empty);
            return false;
        }

        public static bool CheckWebApiWorkingOrNot()
        {
            try
            {
                // An exception from the health call counts as a failed check, so callers only ever
                // get a bool.
                return AlriVanClient.Instance.CheckHealth();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Web api health check failed");
                return false;
            }
        }

        public static void ErrorLog(string message, string applicationName, string accountId)
        {
            // Posts to the jetcom route with this machine's IP and MAC, the auto-send flag and the
            // product version. Post keeps any failure from reaching the caller.
            Post(JetcomApi + "InsertErrorLogIntoTable", new
            {
                V_Services = applicationName,
                V_Body = message,
                V_Account_Id = accountId,
                IPAddress = LogUtils.GetLocalIPAddress(),
                AutomaticDataTransfer = AlriVanSettings.Instance.IsAutoSendEnabled,
                ProductName = ELVIREN.MeldaZa.Core.Constants.ProductInfo.Version,
                MacId = LogUtils.GetMACAddress()
            });
        }

        public static void InsertErrorLogInformationIntoTable(string message, string applicationName, string accountId)
        {
            PostApplicationMessage("InsertErrorLogInformationIntoTable", message, applicationName, accountId);
        }

        /// <summary>
        /// Tells the web API that a watched shop file or database was registered or changed.
        /// </summary>
        public static void InsertFileWatcherLogs(string message, string applicationName, string accountId)
        {
            PostApplicationMessage("InsertFileWatcherLogs", message, applicationName, accountId);
        }

        /// <summary>A message of an application, with this machine and version, to a data-transfer log route.</summary>
        private static void PostApplicationMessage(string route, string message, string applicationName, string accountId)
        {
            Post(DataTransferApi + route, new
            {
                ApplicationName = applicationName,
                Message = message,
                AccountID = accountId,
                IPAddress = LogUtils.GetLocalIPAddress(),
                IsAutoSendEnabled = AlriVanSettings.Instance.IsAutoSendEnabled,
                ApplicationVersion = ELVIREN.MeldaZa.Core.Constants.ProductInfo.Version,
                MacAddress = LogUtils.GetMACAddress()
            });
        }

        public static void SendEmailTOClient(string applicationName, string accountId, string message)
        {
            Post(DataTransferApi + "SendEmail", new
            {
                AccountID = accountId,
                ApplicationName = applicationName,
                IPAddress = LogUtils.GetLocalIPAddress(),
                Message = message
            });
        }

        /// <summary>
        /// Like the other reporters, this overload logs and drops any exception, so a failing
        /// report never breaks the scrape that raised it.
        /// </summary>
        public static void InsertRSPScrapErrorlog(string message, string methodName, string className, string errorType, string lineNumber, string bigId, string memberId = "")
        {
            try
            {
                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(message, methodName, className, errorType, lineNumber, bigId, memberId);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert rsp scrap error log");
            }
        }

        public static void InsertRSPScrapErrorlog(Exception exception, string bigId)
        {
            try
            {
                // exception may be null; the message is then passed as null and the exception is
                // handed on as it is.
                AlriVanClient.Instance.InsertRspScrapErrorLogIntoTable(exception, exception?.Message, bigId);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert rsp scrap error log");
            }
        }

        public static void InsertRSPScrapeAAAMember(string date, string memberNumber, string firstName, string lastName,
            string phone, string email, string year, string make, string model, string vin, string odometer, string bigId,
            string trim, string roNumber, string serviceCategory, string serviceSubCategory, string invoiceTotal,
            string aaaMemberDiscount, string total, string userId, string status, string type, string memberId, int addedToRsp)
        {
            // Every value is passed on as a string except addedToRsp, under the PascalCase field
            // names below.
            Post(DataTransferApi + "InsertRSPScrapeAAAMember", new
            {
                Date = date, MemberNumber = memberNumber, FirstName = firstName, LastName = lastName,
                Phone = phone, Email = email, Year = year, Make = make, Model = model, VIN = vin,
                Odometer = odometer, BigId = bigId, Trim = trim, RoNumber = roNumber, ServiceCategory = serviceCategory,
                ServiceSubCategory = serviceSubCategory, InvoiceTotal = invoiceTotal, AaaMemberDiscount = aaaMemberDiscount,
                Total = total, UserId = userId, Status = status, Type = type, MemberId = memberId, AddedToRsp = addedToRsp
            });
        }

        /// <summary>
        /// Reads the proxy the web API holds for the scrapers, "address[;username;password]". An
        /// empty answer gives a proxy with no address (a direct connection).
        /// </summary>
        public static void GetProxySetting(ref WebProxy proxy, ref NetworkCredential credential)
        {
            try
            {
                // Trim strips the quote marks and spaces around a JSON string answer, e.g.
                // "\"host:8080\"" becomes host:8080. A failed call leaves Data null and lands in
                // the empty branch.
                var value = Client.Get<string>(new RestRequest(DataTransferApi + "GetProxySettings")).Data?.Trim('"', ' ');
                if (string.IsNullOrEmpty(value))
                {
                    // Only proxy is replaced here; credential keeps whatever the caller passed in.
                    proxy = new WebProxy();
                    return;
                }

                // With one or two parts only the address is used, so a user name without a
                // password is dropped. Parts beyond the third are ignored.
                var parts = value.Split(';');
                proxy = new WebProxy(parts[0]);
                if (parts.Length >= 3)
                {
                    credential = new NetworkCredential(parts[1], parts[2]);
                    proxy.Credentials = credential;
                }
            }
            catch (Exception ex)
            {
                // When the request or the WebProxy constructor throws, both ref arguments keep the
                // values they came in with.
                Log.Warning(ex, "Failed to read the proxy setting");
            }
        }

        /// <summary>
        /// Keeps the columns of a comma-separated list that the OleDb table holds, and reports the
        /// others to the web API. A missing table gives an empty list.
        /// </summary>
        public static string CheckColumnExists(string tableName, string columns, string connectionString) =>
            CheckColumns(tableName, columns, () => new OleDbDataAdapter("SELECT * FROM [" + tableName + "] WHERE 1=0", new OleDbConnection(connectionString)));

        /// <summary>Same as CheckColumnExists, on a Tracs (Firebird) database.</summary>
        public static string CheckTracsColumnsExists(string tableName, string columns, string connectionString) =>
            CheckColumns(tableName, columns, () => new FbDataAdapter("SELECT FIRST 0 * FROM " + tableName, new FbConnection(connectionString)));

        /// <summary>Reads the table's columns with the adapter (and then disposes its connection).</summary>
        private static string CheckColumns(string tableName, string columns, Func<DbDataAdapter> createAdapter)
        {
            try
            {
                // The factory runs inside the try, so a bad connection string or missing table
                // lands in the catch. The second using disposes the connection the factory built
                // inside the adapter.
                using (var adapter = createAdapter())
                using (adapter.SelectCommand.Connection)
                {
                    var schema = new DataTable();
                    // The WHERE 1=0 and FIRST 0 selects return no rows, so Fill loads only the
                    // table's columns.
                    adapter.Fill(schema);
                    return KeepExistingColumns(tableName, columns, schema);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to check column exists");
                ErrorLog("CheckColumnExists: " + "CheckColumnExists : " + ex.Message, AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                // An empty list tells the caller that none of its columns could be confirmed.
                return string.Empty;
            }
        }

        private static string KeepExistingColumns(string tableName, string columns, DataTable schema)
        {
            // The callers hand in their whole statement, "SELECT a,b,@BigID FROM t": the list is
            // what stands between SELECT and ,@BigID.
            var select = columns.IndexOf("SELECT", StringComparison.OrdinalIgnoreCase);
            // For "SELECT a, b,@BigID FROM t", select is 0 and bigId is 11, so Substring(6, 5)
            // gives " a, b". A string without both markers in that order is used whole as the
            // list.
            var bigId = columns.IndexOf(",@BigID", StringComparison.OrdinalIgnoreCase);
            if (select >= 0 && bigId > select) columns = columns.Substring(select + 6, bigId - select - 6);
            var kept = columns.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0).Where(column =>
            {
                if (schema.Columns.Contains(column))
                {
                    return true;
                }

                // Each missing name triggers its own web API post.
                InsertErrorLogInformationIntoTable(column + " column does not exist in " + tableName + " table", AlriVanSettings.Instance.ApplicationName, AlriVanSettings.Instance.AccountID);
                return false;
            });
            // The Where is lazy, so the missing-column reports are posted while Join enumerates,
            // once per missing entry, duplicates included.
            return string.Join(",", kept);
        }

        /// <summary>The connection string App.config holds for a shop system, or empty.</summary>
        public static string DefaultConnection(string appName)
        {
            // For appName X this reads the key XConnection; a missing key gives an empty string,
            // never null.
            return ConfigurationManager.AppSettings[appName + "Connection"] ?? string.Empty;
        }

        public static string ByteArrayToHexString(byte[] bytes)
        {
            // Two lowercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0aff"; an empty array
            // gives an empty string.
            var hex = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                hex.AppendFormat("{0:x2}", b);
            }

            return hex.ToString();
        }

        public DataTable GetAccountDetails(string accountId, string username = "", string password = "")
        {
            // Null credentials are sent as empty strings.
            return AlriVanClient.Instance.GetAccountDetails(accountId, username ?? string.Empty, password ?? string.Empty);
        }

        public DataTable GetYears() => AlriVanClient.Instance.GetYears();

        public DataTable GetMakeNameByYearId(int yearId) => AlriVanClient.Instance.GetMakes(yearId);

        public DataTable GetModelNameByMakeName(int yearId, string makeName) => AlriVanClient.Instance.GetModels(yearId, makeName);

        public DataTable GetSubModelNameByParents(int yearId, string makeName, string modelName) => AlriVanClient.Instance.GetSubModels(yearId, makeName, modelName);

        public DataTable GetScrapUrlBasedOnAccountId(int accountId, string scrapType)
        {
            // Data is null when the call fails or the body does not deserialize, so callers always
            // get a table. Nothing here catches exceptions, unlike Post.
            return Client.Post<DataTable>(new RestRequest(DataTransferApi + "GetScrapUrlBasedOnAccountId")
                .AddJsonBody(new { AccountID = accountId, ScrapType = scrapType })).Data ?? new DataTable();
        }

        public DataTable Get_ScrapeURLParameters(string scrapType)
        {
            return Client.Post<DataTable>(new RestRequest(DataTransferApi + "Get_ScrapeURLParameters")
                .AddJsonBody(new { ScrapType = scrapType })).Data ?? new DataTable();
        }

        public void InsertFacebookRecord(string RequestURL, string authorName, string authorRating, string authorText, string dateTime, string pageId, int AccountID, string userReviewLink)
        {
            // Each review insert maps its arguments to the API's field names and goes through
            // Post. A failed send is logged but never reaches the scraper.
            Post(DataTransferApi + "InsertFacebookRecord", new { Url = RequestURL, Author = authorName, StarRating = authorRating, Description = authorText, Date = dateTime, PageId = pageId, AccountID, UserReviewLink = userReviewLink });
        }

        public void InsertGoogleRecords(string Url, string Author, string Date, string StarRating, string Description, int AccountID, string userReviewLink)
        {
            Post(DataTransferApi + "InsertGoogleRecord", new { Url, Author, Date, StarRating, Description, AccountID, UserReviewLink = userReviewLink });
        }

        public void InsertYelpRecord(string Url, string Name, string City, string State, string Date, string Comments, string Ratingval, string AccountId)
        {
            Post(DataTransferApi + "InsertYelpRecord", new { Url, Name, City, State, Date, Comments, Ratingval, AccountId });
        }

        public void InsertSureCriticRecord(string Url, string Name, string City, string State, string Date, string Comments, string Ratingval, string AccountId)
        {
            Post(DataTransferApi + "InsertSureCriticRecord", new { Url, Name, City, State, Date, Comments, Ratingval, AccountId });
        }

        public void InsertCarWiseRecord(string Url, string Name, string Date, string ReviewComment, string Rating, string AccountId)
        {
            Post(DataTransferApi + "InsertCarWiseRecord", new { Url, Name, Date, ReviewComment, Rating, AccountId });
        }

        public void InsertCarFaxRecord(string Name, string Url, string Comments, string Date, string Rating, int AccountID)
        {
            Post(DataTransferApi + "InsertCarFaxRecord", new { Name, Url, Comments, Date, Rating, AccountID });
        }

        public void InsertScrapErrorLogs(string ErrorMessage)
        {
            AlriVanClient.Instance.InsertScrapErrorLogs(ErrorMessage);
        }

        /// <summary>A failed send is only logged here, so reporting never stops the caller.</summary>
        private static void Post(string resource, object body)
        {
            try
            {
                // A non-success status is logged with its body, and anything that throws is logged
                // in the catch. Neither reaches the caller.
                var response = Client.Post(new RestRequest(resource).AddJsonBody(body));
                if (!response.IsSuccessful)
                {
                    Log.Warning("Failed to post {Resource}: {Status} {Content}", resource, response.StatusCode, response.Content);
                }
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to post {Resource}", resource);
            }
        }
    }
}
