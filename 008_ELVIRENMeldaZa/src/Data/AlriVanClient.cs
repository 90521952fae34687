/*
 * Wraps one HTTP server behind a single RestSharp client set up with basic-auth credentials, a
 * cookie container and Newtonsoft JSON, and offers blocking methods that each build a request,
 * send it and return the decoded body, the success flag, or a DataTable shaped for binding. The
 * RestClient is the state every method shares, and it is passed on to the two sub-clients built in
 * the constructor. Several write methods first post a log record through
 * InsertRspScrapErrorLogIntoTable and only then make their main call, so each costs two or three
 * round trips. GetMatchRSPScrapData goes through GetJobData, which starts a server-side job and
 * then polls until the job's result appears. Several requests also carry machine identity: the
 * first adapter's MAC address and up to two local IP addresses.
 */
using ELVIREN.MeldaZa.Domain.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using ELVIREN.MeldaZa.Core;
using RestSharp;
using RestSharp.Authenticators;
using ELVIREN.MeldaZa.Application.Membership.ValueObjects;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data.Clients;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Exposes one configured RestClient to its own methods and to the Sms and Kukui sub-clients,
    /// so all of them send to the same host with the same credentials, cookies and serializer.
    /// </summary>
    public class AlriVanClient
    {
        /// <summary>
        /// Tags every log entry with this class as its source context, which lets its entries be
        /// filtered apart from other loggers.
        /// </summary>
        private readonly ILogger Log = Serilog.Log.ForContext<AlriVanClient>();
        /// <summary>
        /// RestSharp reads Timeout in milliseconds, so 3000000 gives 3000 seconds (50 minutes). It
        /// applies to every request that does not set its own timeout.
        /// </summary>
        private const int _timeout = 3000000;
        /// <summary>
        /// Created on the first read of Instance, and that same object is returned on every later
        /// read.
        /// </summary>
        private static AlriVanClient _instance;
        /// <summary>
        /// Route prefix for the review endpoints. The trailing slash lets a route name be appended
        /// directly, so "InsertYelpRecord" becomes "/api/AlriVanDataTransfer/InsertYelpRecord".
        /// </summary>
        private const string _alriVanControllerApi = "/api/AlriVanDataTransfer/";

        public RestClient Client { get; }
        /// <summary>
        /// Lazily builds the shared client with default options on first access. Code that
        /// constructs its own AlriVanClient gets a separate RestClient and cookie container.
        /// </summary>
        public static AlriVanClient Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AlriVanClient();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Builds the RestClient and then the sub-clients. Every route passed to RestRequest
        /// afterwards is relative to options.Host.
        /// </summary>
        public AlriVanClient(AlriVanClientOptions options)
        {
            // ServicePointManager is process-wide, so this forces TLS 1.2 for every HttpWebRequest
            // connection in the process, not only this client's. It runs again each time an
            // instance is created.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // The cookie container keeps server cookies between calls on this instance. The basic
            // authenticator attaches the same user name and password to every request.
            Client = new RestClient(options.Host)
            {
                CookieContainer = new CookieContainer(),
                Authenticator = new HttpBasicAuthenticator(options.Username, options.Password),
                Timeout = _timeout
            };
            // Switches body and response serialization to Newtonsoft, which is what lets typed
            // calls such as Get<DataTable> decode tables.
            Client.UseNewtonsoftJson();
            // The sub-clients receive this instance, so they must be created after Client is
            // assigned. They then reuse its connection settings.
            Sms = new AutoRepairSmsClient(this);
            Kukui = new KukuiClient(this);
        }

        /// <summary>
        /// Delegates to the main constructor with a default AlriVanClientOptions; whatever that
        /// object holds becomes the host and credentials.
        /// </summary>
        public AlriVanClient() : this(new AlriVanClientOptions())
        {
        }

        /// <summary>
        /// Returns true only when the request succeeds and the body is exactly "Healthy", compared
        /// case-sensitively. A 200 response with any other text counts as unhealthy.
        /// </summary>
        public bool CheckHealth()
        {
            var request = new RestRequest("/healthz");
            // A 10-second limit here overrides the 50-minute client default, so a dead server is
            // reported quickly.
            request.Timeout = 10000;
            var response = Client.Get(request);
            if (!response.IsSuccessful)
            {
                // Builds the full URL only for the warning, so the log shows the host and path
                // that failed.
                var uri = Client.BuildUri(request);
                Log.Warning("Failed to check health. Status: {status}, Content: {content}, URL: {URL}", response.StatusCode, response.Content, uri);
            }

            return response.IsSuccessful && string.Equals("Healthy", response.Content);
        }

        /// <summary>
        /// Posts the id wrapped in a BasicRequest. RestSharp leaves Data at its default, here null,
        /// when the call fails or the body cannot be decoded, so callers must handle null.
        /// </summary>
        public RSPScrapDataResponse[] GetRSPScrapDataByBigId(string bigId)
        {
            Log.Debug("Getting RSP scrap data by id: {0}", bigId);
            var request = new RestRequest("/api/jetcomdatatransfer/GetRSPScrapDataByBigId");
            request.AddJsonBody(new BasicRequest(bigId));
            var response = Client.Post<RSPScrapDataResponse[]>(request);
            return response.Data;
        }

        /// <summary>
        /// Starts a server job for the id and waits on it through GetJobData, then reorders the
        /// rows of the returned tables before handing back the DataSet.
        /// </summary>
        public DataSet GetMatchRSPScrapData(string bigId)
        {
            Log.Debug("Getting match RSP scrap data by id: {0}", bigId);
            // This request only starts the job; its response body is the job id. The MAC address
            // and local IPs identify the calling machine to the server.
            var request = new RestRequest("/api/Jobs/GetRecentAndMatchRSPScrapDataV2")
                .AddQueryParameter("bigID", bigId)
                .AddQueryParameter("macId", GetMACAddress())
                .AddQueryParameter("ip", GetLocalIPAddress());
            // Blocks the calling thread for as long as the job polling takes, which can be about
            // ten minutes in the worst case.
            var response = GetJobData<DataSet>(request);
            if (response == null)
            {
                return null;
            }

            // The job endpoint returns a DataSet whose tables are re-sorted here so the newest
            // SMSRODate comes first. The table is copied, emptied and refilled so its columns,
            // name and place in the DataSet stay the same and callers keep the same DataTable
            // object. A date that fails to parse becomes DateTime.MinValue, so such rows sort
            // last. If the job times out, GetJobData returns null and so does this method.
            if (response.Data.Tables.Contains("Table"))
            {
                var dt = response.Data.Tables["Table"];
                // Copy duplicates both schema and rows, so the sorted rows can be read from the
                // clone after the original is emptied.
                var clone = dt.Copy();
                dt.Rows.Clear();
                var rows = clone.AsEnumerable()
                    .OrderByDescending(x =>
                    {
                        // TryParse uses the current culture. The out variable stays at
                        // DateTime.MinValue when parsing fails, and that value becomes the sort
                        // key.
                        DateTime.TryParse(x.Field<string>("SMSRODate"), out var date);
                        return date;
                    });
                foreach (var row in rows)
                {
                    // ImportRow copies each row with its values into dt. The row cannot be added
                    // directly because it belongs to the clone.
                    dt.ImportRow(row);
                }
            }

            // Applies the same newest-first reordering to the second table. Clear on the table
            // removes the rows just as Rows.Clear does above.
            if (response.Data.Tables.Contains("Table1"))
            {
                var dt = response.Data.Tables["Table1"];
                var clone = dt.Copy();
                dt.Clear();
                var rows = clone.AsEnumerable()
                    .OrderByDescending(x =>
                    {
                        DateTime.TryParse(x.Field<string>("SMSRODate"), out var date);
                        return date;
                    });
                foreach (var row in rows)
                {
                    dt.ImportRow(row);
                }
            }

            return response.Data;
        }

        /// <summary>
        /// Sends the initial request, using its own method (GET unless set), to obtain a job id,
        /// then polls /api/jobs/GetJobData. A 204 No Content reply means the job is not ready yet;
        /// any other status, including an error, is returned at once. Counting through the loop,
        /// attempts 1 to 40 each end with a 15-second wait, and when attempt 41 is still 204 the
        /// loop breaks. That is 41 polls and about 600 seconds of waiting before the method returns
        /// null.
        /// </summary>
        private IRestResponse<T> GetJobData<T>(IRestRequest initial)
        {
            var jobIdResponse = Client.Execute(initial);
            // The id comes back as a JSON string, so the surrounding quotes are trimmed: "\"abc\""
            // becomes "abc".
            var jobId = jobIdResponse.Content.Trim('"');
            // Logs the raw content, quotes included, not the trimmed id.
            Log.Debug("Job ID: {JobID}", jobIdResponse.Content);
            var request = new RestRequest("/api/jobs/GetJobData").AddQueryParameter("jobID", jobId);
            var attempt = 0;
            while (true)
            {
                attempt++;
                var response = Client.Get<T>(request);
                if (response.StatusCode != HttpStatusCode.NoContent)
                {
                    Log.Debug("Attempt: {Attempt} data found. Status: {Status}", attempt, response.StatusCode);
                    return response;
                }

                if (attempt > 40)
                {
                    break;
                }

                Log.Debug("Attempt: {Attempt} after {Delay}s", attempt, 15);
                // Wait blocks synchronously, so the caller's thread is held for each 15-second
                // pause.
                System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(15)).Wait();
            }

            return null;
        }

        /// <summary>
        /// Writes a progress record to the scrape log first and ignores whether that post
        /// succeeded. The return value reflects only the delete request.
        /// </summary>
        public bool DeleteRSPScrapeData(string bigId)
        {
            Log.Debug("Deleting RSP scrap data by id: {0}", bigId);
            InsertRspScrapErrorLogIntoTable(
                message: "Deleting RSP Scrape Data",
                methodName: "DeleteRSPScrapeData",
                className: "AlriVanClient",
                errorType: "Successfully",
                lineNumber: "2509",
                bigId: bigId
            );
            var request = new RestRequest("/api/jetcomdatatransfer/DeleteRSPScrapeData");
            request.AddJsonBody(new BasicRequest(bigId));
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Logs first and then posts to the same route InsertRSPScrapeDataForUpdate uses, here with
        /// an InsertScrapRequest body. Only the second call decides the result.
        /// </summary>
        public bool InsertRSPScrapeData(InsertScrapRequest body)
        {
            Log.Debug("Inserting RSP scrap data, id: {0}", body.BigId);
            InsertRspScrapErrorLogIntoTable(
                message: "Inserting RSP Scrape Data for Update",
                methodName: "InsertRSPScrapeData",
                className: "AlriVanClient",
                errorType: "Successfully",
                lineNumber: "2509",
                bigId: body.BigId
            );

            var request = new RestRequest("/api/jetcomdatatransfer/InsertRSPScrapeDataForUpdate");
            request.AddJsonBody(body);
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Makes up to three calls: a processing log entry, the insert, and a second log entry only
        /// when the insert succeeds. The method name recorded depends on isAutomatic, so automatic
        /// and manual runs appear separately in the log. Nothing is returned; a failed insert shows
        /// up only as a missing second log entry.
        /// </summary>
        public void InsertRSPScrapUpdateMatchRecord(IRspUpdateMatchRequest body, bool isAutomatic)
        {
            Log.Debug("Insert RSPScrap Update Match Record. Automatic: {0}", isAutomatic);
            var methodName = isAutomatic ? "InsertRSPScrapUpdateMatchRecordAutomatic" : "InsertRSPScrapUpdateMatchRecord";
            InsertRspScrapErrorLogIntoTable(
                message: $@"Membership: ""{body.MemberNumber}"", UserId: ""{body.UserId}""",
                methodName: methodName,
                className: "Common",
                errorType: "Processing",
                lineNumber: "2461",
                bigId: body.BigId,
                memberId: body.MemberNumber
            );
            var request = new RestRequest("/api/jetcomdatatransfer/InsertRSPScrapUpdateMatchRecord");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            if (response.IsSuccessful)
            {
                Log.Debug("Record inserted");
                InsertRspScrapErrorLogIntoTable(
                    message: $"Matching records inserted",
                    methodName: methodName,
                    className: "Common",
                    errorType: "Processing",
                    lineNumber: "2498",
                    bigId: body.BigId
                );
            }
        }

        /// <summary>
        /// Records a "&lt;member&gt; is Scraped" log entry, then posts the body and returns the
        /// success of that post. The response content is logged at debug level whatever the
        /// outcome.
        /// </summary>
        public bool InsertRSPScrapeDataForUpdate(IInsertRspForUpdateRequest body)
        {
            Log.Debug("Inserting RSP data for update. BigId: {0}, UserId: {1}", body.BigId, body.UserId);
            InsertRspScrapErrorLogIntoTable(
                message: body.MemberNumber + " is Scraped",
                methodName: "ScrapAAAMemberRsp",
                className: "frmRSPScrape",
                errorType: "Success",
                lineNumber: "113",
                bigId: body.BigId,
                memberId: body.MemberNumber
            );

            var request = new RestRequest("/api/jetcomdatatransfer/InsertRSPScrapeDataForUpdate");
            request.AddJsonBody(body);
            var response = Client.Post(request);
            Log.Debug("Insert complete. Status: {0}", response.Content);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Asks the server for the members to scrape for this customer, with the machine's MAC and
        /// IPs attached. Data is null when the request or decoding fails.
        /// </summary>
        public IEnumerable<GetMembershipRequest> GetRspMembersToScrape(string bigId)
        {
            var request = new RestRequest("/api/rsp/MemberScrapeV2", Method.GET)
                .AddQueryParameter("customerID", bigId)
                .AddQueryParameter("macId", GetMACAddress())
                .AddQueryParameter("ip", GetLocalIPAddress());
            var response = Client.Execute<GetMembershipRequest[]>(request);
            return response.Data;
        }

        /// <summary>
        /// Posts the scraped membership and returns the server's decoded bool. A failed call leaves
        /// Data at false, so a transport failure and a server "false" look the same.
        /// </summary>
        public bool InsertScrapedRspMembership(GetMembershipResponse data)
        {
            var request = new RestRequest("/api/rsp/MemberScrape", Method.POST);
            request.AddJsonBody(data);
            var response = Client.Execute<bool>(request);
            return response.Data;
        }

        /// <summary>
        /// All three overloads end here. Only this one sends anything; the other two just build the
        /// request body.
        /// </summary>
        public bool InsertRspScrapErrorLogIntoTable(InsertRSPScrapErrorlogRequest body)
        {
            Log.Debug("Inserting rsp scrap error, Message: {0}", body.ErrorMessage);
            var request = new RestRequest("/api/jetcomdatatransfer/InsertRspScrapErrorLogIntoTable");
            request.AddJsonBody(body);
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Maps the loose arguments onto the request fields; bigId is stored as AccountId. memberId
        /// is optional and stays null when left out.
        /// </summary>
        public bool InsertRspScrapErrorLogIntoTable(
            string message,
            string methodName,
            string className,
            string errorType,
            string lineNumber,
            string bigId,
            string memberId = null)
        {
            var body = new InsertRSPScrapErrorlogRequest
            {
                ErrorMessage = message,
                AccountId = bigId,
                MethodName = methodName,
                ClassName = className,
                ErrorType = errorType,
                LineNumber = lineNumber,
                MemberId = memberId
            };
            return InsertRspScrapErrorLogIntoTable(body);
        }

        public bool InsertRspScrapErrorLogIntoTable(Exception ex, string message, string bigId, string memberid = null)
        {
            Log.Error(ex, message);
            var st = new StackTrace(ex);
            var body = new InsertRSPScrapErrorlogRequest
            {
                ErrorMessage = ex.Message,
                AccountId = bigId,
                MethodName = st.GetFrames().Last().GetMethod().Name,
                ClassName = st.GetFrames().Last().GetMethod().DeclaringType.Name,
                ErrorType = ex.GetType().ToString(),
                LineNumber = ex.StackTrace.Substring(ex.StackTrace.Length - 7, 7),
                MemberId = memberid
            };
            return InsertRspScrapErrorLogIntoTable(body);
        }

        /// <summary>
        /// Stamps the record with the local clock rather than UTC, together with the in-progress
        /// flag for this id. The result is only the HTTP success.
        /// </summary>
        public bool InsertIntoRspScrapeCheck(bool state, string bigId)
        {
            var body = new
            {
                BigId = bigId,
                DateTime = DateTime.Now,
                ScrapeInprogress = state
            };
            var request = new RestRequest("/api/jetcomdatatransfer/InsertIntoRspScrapeCheck");
            request.AddJsonBody(body);
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Never throws. A failed post is logged at debug level, and any exception, including one
        /// from reading the settings file, is logged at error level and swallowed.
        /// </summary>
        public void InsertScrapErrorLogs(string ErrorMessage)
        {
            try
            {
                var request = new RestRequest("/api/jetcomdatatransfer/InsertScrapErrorLogs");
                // Falls back to a fresh AlriVanSettings when ReadFromFile returns null, so the
                // body is still built, just with that object's default values.
                var settings = AlriVanSettings.ReadFromFile() ?? new AlriVanSettings();
                var body = new
                {
                    V_Services = settings.ApplicationName,
                    V_Body = ErrorMessage,
                    V_Account_Id = settings.AccountID,
                    IPAddress = GetLocalIPAddress(),
                    AutomaticDataTransfer = settings.IsAutoSendEnabled,
                    ProductName = ELVIREN.MeldaZa.Core.Constants.ProductInfo.Version,
                    MacId = GetMACAddress(),
                };

                request.AddJsonBody(body);
                var response = Client.Post(request);

                if (!response.IsSuccessful)
                {
                    Log.Debug(response.ErrorException, "Failed to InsertScrapErrorLogs. Content: {0}", response.Content);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to InsertScrapErrorLogs");
            }
        }

        /// <summary>
        /// Resolves this machine's own host name and joins at most two addresses with ';'. The sort
        /// key is false for IPv4, and false sorts before true, so IPv4 addresses come first: one
        /// IPv4 plus one IPv6 address gives "v4;v6". Any failure returns an empty string, so
        /// callers still send their request.
        /// </summary>
        private string GetLocalIPAddress()
        {
            try
            {
                var host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                return string.Join(";", host.AddressList
                    .OrderBy(x => x.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                    .Take(2)
                    .Select(x => x.ToString()));
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "Failed to get local ip address");
                return "";
            }
        }

        /// <summary>
        /// Sends the message with the application, account and auto-send values from settings, plus
        /// this machine's IPs and MAC. settings is dereferenced, so it must not be null.
        /// </summary>
        public bool InsertErrorLogIntoTable(string messa, AlriVanSettings settings)
        {
            var request = new RestRequest("/api/jetcomdatatransfer/InsertErrorLogIntoTable");
            var body = new
            {
                V_Services = settings.ApplicationName,
                V_Body = messa,
                V_Account_Id = settings.AccountID,
                IPAddress = GetLocalIPAddress(),
                AutomaticDataTransfer = settings.IsAutoSendEnabled,
                ProductName = ELVIREN.MeldaZa.Core.Constants.ProductInfo.Version,
                MacId = GetMACAddress()
            };
            request.AddJsonBody(body);
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Formats the message before sending it, so ("Count {0}", 5) sends "Count 5". Literal
        /// braces in message must be doubled. The settings-first parameter order keeps this
        /// overload distinct from the one above.
        /// </summary>
        public bool InsertErrorLogIntoTable(AlriVanSettings settings, string message, params object[] args)
        {
            var body = string.Format(message, args);
            return InsertErrorLogIntoTable(body, settings);
        }

        /// <summary>
        /// Each credential field is chosen from two settings in turn. The user name prefers
        /// SqlUsername over FileUserName, while the password prefers FilePassword over SqlPassword.
        /// The database name prefers FilePathDBName over SourceDBName. A value counts as set only
        /// when it is non-null and non-empty.
        /// </summary>
        public bool InsertIntoApplicationSettings(string message, AlriVanSettings settings)
        {
            var username = string.Empty;
            var dbname = string.Empty;
            var password = string.Empty;
            if (!string.IsNullOrEmpty(settings.SqlUsername))
            {
                username = settings.SqlUsername;
            }
            else
            {
                username = settings.FileUserName;
            }

            if (!string.IsNullOrEmpty(settings.FilePathDBName))
            {
                dbname = settings.FilePathDBName;
            }
            else
            {
                dbname = settings.SourceDBName;
            }

            if (!string.IsNullOrEmpty(settings.FilePassword))
            {
                password = settings.FilePassword;
            }
            else
            {
                password = settings.SqlPassword;
            }

            var request = new RestRequest("/api/jetcomdatatransfer/InsertIntoApplicationSetting");

            // The message argument is stored as Version, and ApplicationName carries the local IP
            // list rather than settings.ApplicationName.
            var body = new
            {
                V_Account_Id = settings.AccountID,
                V_Services = settings.ApplicationName,
                AutomaticDataTransfer = settings.IsAutoSendEnabled,
                SyncTime = settings.DataSendTime,
                SourceFilePath = settings.FilePath,
                SourceConnectionString = settings.SourceConnectionString,
                SourceDBName = dbname,
                SqlServerName = settings.SqlServerName,
                ApplicationName = GetLocalIPAddress(),
                Version = message,
                ProductName = ProductInfo.Version,
                Username = username,
                Password = password,
                ScrapeType = settings.ScrapType
            };
            request.AddJsonBody(body);
            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// Copies the portal schedule from settings: a flag and a time for each weekday, plus
        /// interval and end time. It also sends IsRespScrapeRunning as false and the local zone's
        /// standard-time name.
        /// </summary>
        public bool InsertIntoRspScrapSetting(string message, AlriVanSettings settings)
        {
            var request = new RestRequest("/api/jetcomdatatransfer/InsertIntoRspScrapSetting");

            var body = new
            {
                RSPUserName = settings.PortalUserName,
                RSPPassword = settings.PortalPassword,
                SyncTime = settings.PortalSyncTime,
                MondayTime = settings.MondayTime,
                TuesdayTime = settings.TuesdayTime,
                WednesdayTime = settings.WednesdayTime,
                ThursdayTime = settings.ThursdayTime,
                FridayTime = settings.FridayTime,
                SaturdayTime = settings.SaturdayTime,
                SundayTime = settings.SundayTime,
                AccountId = settings.AccountID,
                ApplicationName = settings.ApplicationName,
                Monday = settings.Monday,
                Tuesday = settings.Tuesday,
                Wednesday = settings.Wednesday,
                Thursday = settings.Thursday,
                Friday = settings.Friday,
                Saturday = settings.Saturday,
                Sunday = settings.Sunday,
                IsPortalUpdate = settings.IsPortalUpdate,
                IsPortalAutoLaunch = settings.IsPortalAutoLaunch,
                IsRespScrapeRunning = false,
                IsStatusReady = settings.IsStatusReady,
                TimeZone = TimeZone.CurrentTimeZone.StandardName,
                MacId = GetMACAddress(),
                IntervalValue = settings.PortalSyncIntervalValue,
                IntervalType = settings.PortalSyncIntervalType,
                EndTime = settings.PortalSyncEndTime
            };

            request.AddJsonBody(body);
            var response = Client.Post(request);

            return response.IsSuccessful;
        }

        /// <summary>
        /// Walks the adapters in the order the OS reports them and keeps the first non-empty
        /// physical address; once one is found, later adapters are skipped. An adapter without a
        /// hardware address yields an empty string, and the search continues.
        /// PhysicalAddress.ToString gives uppercase hex with no separators, and the result is empty
        /// when no adapter has one.
        /// </summary>
        private static string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            String sMacAddress = string.Empty;
            foreach (NetworkInterface adapter in nics)
            {
                if (sMacAddress == string.Empty)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    sMacAddress = adapter.GetPhysicalAddress().ToString();
                }
            }

            return sMacAddress;
        }

        /// <summary>
        /// AddParameter on a GET becomes a query-string value. The server answers with an array,
        /// and only its first element is used, or null when the array is empty.
        /// </summary>
        public ScrapeDetailSettingsResponse GetScrapeDetailSettings(string bigId)
        {
            Log.Debug("Getting scrape detail settings: {0}", bigId);
            var request = new RestRequest("/api/jetcomdatatransfer/GetScrapeDetailSettings");
            request.AddParameter("bigId", bigId);
            var response = Client.Get<ScrapeDetailSettingsResponse[]>(request);
            return response.Data.FirstOrDefault();
        }

        /// <summary>
        /// Sends only the id and the new sensitivity value and reports whether the post succeeded.
        /// </summary>
        public bool UpdateScrapeDetailSettings(string bigId, int sensitivity)
        {
            Log.Debug("Update scrape detail settings: id: {0}", bigId);

            var request = new RestRequest("/api/jetcomdatatransfer/UpdateScrapeDetailSettings");
            request.AddJsonBody(new
            {
                BigId = bigId,
                Sensitivity = sensitivity
            });

            var response = Client.Post(request);
            return response.IsSuccessful;
        }

        /// <summary>
        /// A null or empty id returns an empty, column-less table without contacting the server.
        /// Otherwise Newtonsoft turns the JSON rows into a DataTable, and the result is null when
        /// the call fails.
        /// </summary>
        public DataTable GetAppointmentCustomerDetails(string customerId)
        {
            if (string.IsNullOrEmpty(customerId))
                return new DataTable();

            Log.Debug("Get Appointment Customer Details. Id: {0}", customerId);

            var request = new RestRequest("/api/AlriVanDataTransfer/GetAppointmentCustomerDetails");
            request.AddParameter("CustomerId", customerId);
            var response = Client.Get<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// Same pattern as GetAppointmentCustomerDetails, keyed by bigId in the query string. There
        /// is no empty-id shortcut.
        /// </summary>
        public DataTable GetAppointments(string bigId)
        {
            Log.Debug("Get Appointments. Id: {0}", bigId);

            var request = new RestRequest("/api/AlriVanDataTransfer/GetAppointments");
            request.AddParameter("bigId", bigId);
            var response = Client.Get<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// Same pattern keyed by bigId; the returned table is null when the request or decoding
        /// fails.
        /// </summary>
        public DataTable GetAAAAppointmentLive(string bigId)
        {
            Log.Debug("Getting AAA Appointment Live. Id: {0}", bigId);

            var request = new RestRequest("/api/AlriVanDataTransfer/GetAAAAppointmentLive");
            request.AddParameter("bigId", bigId);
            var response = Client.Get<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// Builds an Id/Name table for list binding, with both columns holding the year. A failed
        /// call returns the table with its columns but no rows, never null.
        /// </summary>
        public DataTable GetYears()
        {
            Log.Debug("Getting years");
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetYears");
            var response = Client.Get<CommonYearResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    // Columns added by name alone are string columns, so the numeric year is
                    // stored as text.
                    model.Rows.Add(r.YearId, r.YearId);
                }
            }

            return model;
        }

        /// <summary>
        /// The default yearId of 0 is still sent as YearId=0, leaving the server to decide what 0
        /// means. Both Id and Name hold the make name.
        /// </summary>
        public DataTable GetMakes(int yearId = 0)
        {
            Log.Debug("Getting makes for Year: {0}", yearId);
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");
            model.Columns.Add("Yearid");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetMakeNameByYearId");
            request.AddParameter("YearId", yearId);
            var response = Client.Get<CommonYearResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    model.Rows.Add(r.MakeName, r.MakeName, r.YearId);
                }
            }

            return model;
        }

        /// <summary>
        /// Posts year and make as JSON and fills Id and Name with the model name, keeping the
        /// parent keys in extra columns so a selection can be traced back to them.
        /// </summary>
        public DataTable GetModels(int yearId = 0, string makeName = null)
        {
            Log.Debug("Getting models. Year: {0}, Make: {1}", yearId, makeName);
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");
            model.Columns.Add("Yearid");
            model.Columns.Add("Makename");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetModelNameByMakeName");
            request.AddJsonBody(new { YearID = yearId, MakeName = makeName });
            var response = Client.Post<CommonYearResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    model.Rows.Add(r.ModelName, r.ModelName, r.YearId, r.MakeName);
                }
            }

            return model;
        }

        /// <summary>
        /// Adds the model name as a fourth key column so each sub-model row carries its full year,
        /// make and model path.
        /// </summary>
        public DataTable GetSubModels(int yearId = 0, string makeName = null, string modelName = null)
        {
            Log.Debug("Getting models. Year: {0}, Make: {1}, Model: {2}",
                yearId,
                makeName,
                modelName);
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");
            model.Columns.Add("Yearid");
            model.Columns.Add("Makename");
            model.Columns.Add("modelname");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetSubModelNameByParents");
            request.AddJsonBody(new { YearID = yearId, MakeName = makeName, ModelName = modelName });
            var response = Client.Post<CommonYearResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    model.Rows.Add(r.SubModelName, r.SubModelName, r.YearId, r.MakeName, r.ModelName);
                }
            }

            return model;
        }

        /// <summary>
        /// Id keeps the category exactly as the server sent it, while Name is uppercased. A bound
        /// control therefore shows uppercase text but yields the original casing as its value.
        /// </summary>
        public DataTable GetCategories()
        {
            Log.Debug("Getting categories");
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetCategories");
            var response = Client.Get<CommonCategoryResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    model.Rows.Add(r.Category, r.Category.ToUpper());
                }
            }

            return model;
        }

        /// <summary>
        /// Unlike GetCategories, every column here is uppercased, including Id and Category.
        /// Lookups against these values need the uppercase form.
        /// </summary>
        public DataTable GetSubCategories(string categoryName = null)
        {
            Log.Debug("Getting sub categories. Category: {0}", categoryName);
            var model = new DataTable();
            model.Columns.Add("Id");
            model.Columns.Add("Name");
            model.Columns.Add("Category");

            var request = new RestRequest("/api/AlriVanDataTransfer/GetSubCategoriesByName");
            request.AddJsonBody(new { Category = categoryName });
            var response = Client.Post<CommonCategoryResponse[]>(request);
            if (response.IsSuccessful)
            {
                foreach (var r in response.Data)
                {
                    model.Rows.Add(r.SubCategory.ToUpper(), r.SubCategory.ToUpper(), r.Category.ToUpper());
                }
            }

            return model;
        }

        /// <summary>
        /// Sends the id as the BigID query value and returns the decoded table, or null on failure.
        /// </summary>
        public DataTable GetShopHolidays(string id)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/GetShopHolidayTime");
            request.AddParameter("BigID", id);
            var response = Client.Get<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// The anonymous object sends BigId under its own name. isAutoSend travels as
        /// isCompareDataSend, and DbName as DatabaseName.
        /// </summary>
        public DataTable GetTableNameAndCompareKey(string ApplicationName, string DbName, string BigId, bool IsDataSend, bool isAutoSend)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/GetTableNameAndCompareKeyV2");
            request.AddJsonBody(new
            {
                BigId,
                ApplicationName,
                DatabaseName = DbName,
                isDataSend = IsDataSend,
                isCompareDataSend = isAutoSend,
            });
            var response = Client.Post<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// Sends the login details with PUT. A failure is logged, but Data is still returned, which
        /// is 0 when the call failed.
        /// </summary>
        public int UpsertLoginDetail(NewLoginDetailResponse item)
        {
            var request = new RestRequest("/api/sms/NewLogin");
            request.AddJsonBody(item);
            var response = Client.Put<int>(request);
            if (!response.IsSuccessful)
            {
                Log.Error("Failed to update new credentials");
            }

            return response.Data;
        }

        /// <summary>
        /// Fetches the soft-lock record for the user name; null when none is decoded.
        /// </summary>
        public RspSoftlockModel GetSoftlock(string username)
        {
            var request = new RestRequest("/api/sms/softlock");
            request.AddQueryParameter("username", username);
            var response = Client.Get<RspSoftlockModel>(request);
            return response.Data;
        }

        /// <summary>
        /// Writes the record with PUT and returns the decoded int, which is 0 when the call fails.
        /// </summary>
        public int UpsertSoftlock(RspSoftlockModel item)
        {
            var request = new RestRequest("/api/sms/softlock");
            request.AddJsonBody(item);
            var response = Client.Put<int>(request);
            return response.Data;
        }

        /// <summary>
        /// Reads the settings file and posts it whole as the JSON body, with the MAC and time-zone
        /// name in the query. The response is ignored.
        /// </summary>
        public void SyncAlriVanSettings()
        {
            var settings = AlriVanSettings.ReadFromFile();
            var request = new RestRequest("/api/sms/RspSettings")
                .AddQueryParameter("MacId", GetMACAddress())
                .AddQueryParameter("Timezone", TimeZone.CurrentTimeZone.StandardName)
                .AddJsonBody(settings);
            Client.Post(request);
        }

        /// <summary>
        /// Returns null both when the server has no account id and when the call fails.
        /// </summary>
        public int? GetAccountId(string bigId)
        {
            var request = new RestRequest("/api/Appointment/GetAccountId");
            request.AddQueryParameter("bigId", bigId);
            var response = Client.Get<int?>(request);
            return response.Data;
        }

        /// <summary>
        /// Both arguments are nullable and turned into query text. The mileage of each returned row
        /// is then reduced to its digits.
        /// </summary>
        public IEnumerable<WorkingDetailJoinedModel> GetWorkingDetail(int? accountId, int? numberOfDaysToLookBack)
        {
            var request = new RestRequest("/api/Appointment/GetWorkingDetails")
                .AddQueryParameter("accountId", accountId?.ToString())
                .AddQueryParameter("numberOfDaysToLookBack", numberOfDaysToLookBack?.ToString());
            var response = Client.Get<WorkingDetailJoinedModel[]>(request);

            // Trim numbers only from vehicle mileage
            if (response.Data != null)
            {
                foreach (var workingDetailModel in response.Data)
                {
                    // A value such as "45,120 mi" becomes "45120". null stays null, and text with
                    // no digits becomes an empty string.
                    workingDetailModel.VehicleMileage = workingDetailModel.VehicleMileage == null ? null : TrimNumber(workingDetailModel.VehicleMileage);
                }
            }

            return response.Data;
        }

        /// <summary>
        /// Keeps characters for which char.IsDigit is true, which includes Unicode decimal digits
        /// beyond 0-9. Everything else, including a decimal point or minus sign, is dropped.
        /// </summary>
        static string TrimNumber(string number)
        {
            var output = new System.Text.StringBuilder();

            foreach (char c in number)
            {
                if (char.IsDigit(c))
                    output.Append(c);
            }

            return output.ToString();
        }

        /// <summary>
        /// The int the server returns is discarded; only HTTP success is reported, and a failure is
        /// also logged as a warning with status and content.
        /// </summary>
        public bool InsertAppointment(VastApptModel body)
        {
            var request = new RestRequest("/api/Appointment/InsertAppointment");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            if (!response.IsSuccessful)
            {
                Log.Warning("Failed to insert appointment. Status: {status}, Content: {content}",
                    response.StatusCode,
                    response.Content);
            }

            return response.IsSuccessful;
        }

        /// <summary>
        /// Returns the server's decoded string, or null when the call fails. Status and content are
        /// logged at debug level either way.
        /// </summary>
        public string InsertAppointmentFromSms(VastApptModel body)
        {
            var request = new RestRequest("/api/Appointment/InsertAppointmentFromSms");
            request.AddJsonBody(body);
            var response = Client.Post<string>(request);
            Log.Debug("InsertAppointmentFromSms. Status: {status}, Content: {content}",
                response.StatusCode,
                response.Content);
            return response.Data;
        }

        /// <summary>
        /// Same handling as InsertAppointment but on the update route: a warning on failure, and
        /// the success flag as the result.
        /// </summary>
        public bool UpdateAppointment(VastApptModel body)
        {
            var request = new RestRequest("/api/Appointment/UpdateAppointment");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            if (!response.IsSuccessful)
            {
                Log.Warning("Failed to update appointment. Status: {status}, Content: {content}",
                    response.StatusCode,
                    response.Content);
            }

            return response.IsSuccessful;
        }

        /// <summary>
        /// True only when the decoded count is above 0. A failed request leaves Data at 0, so it
        /// also gives false.
        /// </summary>
        public bool UpdateApptByUniqueId(string uniqueId, string newId)
        {
            var request = new RestRequest("/api/Appointment/UpdateOriginalApptId")
                .AddJsonBody(new
                {
                    uniqueId,
                    newId
                });
            var response = Client.Post<int>(request);
            return response.Data > 0;
        }

        /// <summary>
        /// Same flow as UpdateAppointment, sent to the UpdateAppointmentNotNull route.
        /// </summary>
        public bool UpdateAppointmentNotNull(VastApptModel body)
        {
            var request = new RestRequest("/api/Appointment/UpdateAppointmentNotNull");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            if (!response.IsSuccessful)
            {
                Log.Warning("Failed to update appointment not null. Status: {status}, Content: {content}",
                    response.StatusCode,
                    response.Content);
            }

            return response.IsSuccessful;
        }

        /// <summary>
        /// Returns the server's int, which is 0 when the call fails. The outcome is logged only at
        /// debug level.
        /// </summary>
        public int UpdateFacilityAppointment(VastApptModel body)
        {
            var request = new RestRequest("/api/Appointment/UpdateFacilityAppointment");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            Log.Debug("ELVIREN facility update appt. Status: {0}, Content: {1}", response.StatusCode, response.Content);
            return response.Data;
        }

        /// <summary>
        /// Same pattern as UpdateFacilityAppointment, sent to the cancel route.
        /// </summary>
        public int CancelAppointment(VastCancelApptModel body)
        {
            var request = new RestRequest("/api/Appointment/CancelAppointment");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            Log.Debug("ELVIREN cancel appointment. Status: {0}, Content: {1}", response.StatusCode, response.Content);
            return response.Data;
        }

        /// <summary>
        /// Sends the id list as the apptIds query value. message receives the decoded body, null on
        /// failure. The result is true only when the call succeeds and the body equals "success" in
        /// any casing.
        /// </summary>
        public bool UpdateAppointment(string appointmentid, out string message)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/UpdateAppointments");
            request.AddQueryParameter("apptIds", appointmentid);
            var response = Client.Get<string>(request);
            Log.Debug("Status: {0}, Content: {1}", response.StatusCode, response.Content);
            message = response.Data;
            return response.IsSuccessful && response.Data.Equals("success", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// message carries whatever text the server returned. The result reflects HTTP success
        /// only, not the content of that text.
        /// </summary>
        public bool DeleteServerRecordBasedOnBigId(string TableName, string BigId, out string message)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/DeleteRecordFromTableBasedOnBigId");
            var body = new
            {
                TableName,
                BigId
            };
            request.AddJsonBody(body);
            var response = Client.Post<string>(request);
            message = response.Data;
            return response.IsSuccessful;
        }

        /// <summary>
        /// Returns null when the server has no date or the call fails.
        /// </summary>
        public DateTime? GetMaxDateFromTableLogsBasedOnBigID(string bigId)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/GetMaxDateFromTableLogsBasedOnBigID");
            request.AddQueryParameter("BigID", bigId);
            var response = Client.Get<DateTime?>(request);
            return response.Data;
        }

        /// <summary>
        /// Treats anything other than a successful call whose raw body is exactly "Success" as
        /// failure. Such failures are reported through InsertErrorLogIntoTable with the body
        /// appended, and nothing is returned to the caller.
        /// </summary>
        public void UpdateIsAllDataTransferFlag(AlriVanSettings settings)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/UpdateIsAllDataTransferFlag");
            var body = new
            {
                V_Services = settings.ApplicationName,
                V_Account_Id = settings.AccountID,
            };
            request.AddJsonBody(body);
            var response = Client.Post(request);
            if (!response.IsSuccessful || !string.Equals("Success", response.Content))
            {
                InsertErrorLogIntoTable("UpdateIsAllDataTransferFlag:" + response.Content, settings);
            }
        }

        /// <summary>
        /// Fetches the pending request for this id; null when none is decoded.
        /// </summary>
        public DataAppRequestAllData GetDataAppRequestAllData(string bigId)
        {
            var request = new RestRequest("/api/sms/GetDataAppRequestAllData");
            request.AddQueryParameter("bigId", bigId);
            var response = Client.Get<DataAppRequestAllData>(request);
            return response.Data;
        }

        /// <summary>
        /// The id is part of the route path rather than the body. The decoded int is 0 on failure.
        /// </summary>
        public int CompleteDataAppRequestAllData(int id)
        {
            var request = new RestRequest($"/api/sms/CompleteDataAppRequestAllData/{id}");
            var response = Client.Post<int>(request);
            return response.Data;
        }

        /// <summary>
        /// The user name and password are run through the Encrypt extension before sending, while
        /// the account id goes as is. username and password must be non-null to be encrypted.
        /// </summary>
        public DataTable GetAccountDetails(string accountId, string username, string password)
        {
            var request = new RestRequest("/api/AlriVanDataTransfer/GetAccountDetails");
            var body = new
            {
                AccountId = accountId,
                Username = username.Encrypt(),
                Password = password.Encrypt(),
            };
            request.AddJsonBody(body);
            var response = Client.Post<DataTable>(request);
            return response.Data;
        }

        /// <summary>
        /// Serializes whatever object is passed and returns the server's int, 0 on failure. The
        /// three methods below follow the same pattern on their own routes.
        /// </summary>
        public int InsertCustinvt(object body)
        {
            var request = new RestRequest("/api/navex/InsertCustinvt");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            return response.Data;
        }

        public int InsertCustomer(object body)
        {
            var request = new RestRequest("/api/navex/InsertCustomer");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            return response.Data;
        }

        public int InsertCustomer2(object body)
        {
            var request = new RestRequest("/api/navex/InsertCustomer2");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            return response.Data;
        }

        public int InsertRoahead(object body)
        {
            var request = new RestRequest("/api/navex/InsertRoahead");
            request.AddJsonBody(body);
            var response = Client.Post<int>(request);
            return response.Data;
        }


        /// <summary>
        /// Takes no arguments; returns the full mapping list, or null on failure.
        /// </summary>
        public RspFieldMappingResponse[] GetRspFieldMapping()
        {
            var request = new RestRequest("/api/csi/RspFieldMappings");
            var response = Client.Get<RspFieldMappingResponse[]>(request);
            return response.Data;
        }

        /// <summary>
        /// Set in the constructor and reusing this client's RestClient.
        /// </summary>
        public AutoRepairSmsClient Sms { get; }

        /// <summary>
        /// Set in the constructor alongside Sms and shares the same RestClient.
        /// </summary>
        public KukuiClient Kukui { get; }

        /// <summary>
        /// The review page address stored for the account and review site, or null when none is.
        /// </summary>
        public string GetSocialMediaScrapeURL(int accountId, string scrapType)
        {
            // The numeric account id is sent as text, along with the site type given by scrapType.
            var request = new RestRequest(_alriVanControllerApi + "GetSocialMediaScrapeURL")
                .AddQueryParameter("accountID", accountId.ToString())
                .AddQueryParameter("scrapType", scrapType);
            return Client.Get<string>(request).Data;
        }

        /// <summary>
        /// True when the server stored the review; a review it already holds answers 0 and gives
        /// false.
        /// </summary>
        public bool InsertGoogleRecord(InsertGoogleRecordRequest body) => InsertReview("InsertGoogleRecord", body);

        /// <summary>
        /// Follows the same outcome rule as InsertGoogleRecord, on the Yelp route.
        /// </summary>
        public bool InsertYelpRecord(InsertYelpRecordRequest body) => InsertReview("InsertYelpRecord", body);

        /// <summary>
        /// Follows the same outcome rule on the SureCritic route.
        /// </summary>
        public bool InsertSureCriticRecord(InsertSureCriticRecordRequest body) => InsertReview("InsertSureCriticRecord", body);

        /// <summary>
        /// Posts the body to the route under the shared prefix. The result is true only when the
        /// call succeeds and the decoded int is above 0, so both a failed call and a 0 answer give
        /// false.
        /// </summary>
        private bool InsertReview(string route, object body)
        {
            var request = new RestRequest(_alriVanControllerApi + route).AddJsonBody(body);
            var response = Client.Post<int>(request);
            return response.IsSuccessful && response.Data > 0;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its errors. It returns at the
        /// first await, and this catch is the only place failures are observed. It reports the
        /// executing assembly's version together with machine, OS, user and network identity.
        /// </summary>
        public async void UpdateVersionTable(String bigID)
        {
            try
            {
                var request = new RestRequest("/api/Version")
                    .AddJsonBody(new
                    {
                        MACHINENAME = Environment.MachineName,
                        BUILDVERSION = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                        APPNAME = "MeldaZa",
                        ACCOUNTID = bigID,
                        IPADDRESS = GetLocalIPAddress(),
                        MACADDRESS = GetMACAddress(),
                        OSVERSION = Environment.OSVersion.ToString(),
                        USERID = Environment.UserName
                    });
                // The response is not inspected; only exceptions reach the catch below.
                await Client.ExecutePostAsync(request);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to update version table");
            }
        }

        public RspCredentialsResponse GetRspCredentials(String bigID)
        {
            // The customer id is sent as the customerID query parameter.
            var request =
                new RestRequest("/api/Rsp/Credentials")
                    .AddQueryParameter("customerID", bigID);
            // Returns the decoded credentials, or null when the call fails.
            return Client.Get<RspCredentialsResponse>(request).Data;
        }

        /// <summary>
        /// Puts the id in the route and the new user name and password in the body. The response is
        /// not checked.
        /// </summary>
        public void UpdateRspCredentials(String bigID, String username, String password)
        {
            var request =
                new RestRequest("/api/Rsp/Credentials/" + bigID)
                    .AddJsonBody(new
                    {
                        Username = username,
                        Password = password
                    });
            Client.Put<RspCredentialsResponse>(request);
        }

        /// <summary>
        /// Sends today's local date at midnight plus the given days, so 30 gives the date thirty
        /// days ahead at 00:00 and a negative value gives a past date. The response is not checked.
        /// </summary>
        public void UpdateRspExpiration(String bigID, Int32 daysBeforeExpiration)
        {
            var request =
                new RestRequest("/api/Rsp/Expiration/" + bigID)
                    .AddJsonBody(new
                    {
                        Expires = DateTime.Today.AddDays(daysBeforeExpiration)
                    });
            Client.Put<RspCredentialsResponse>(request);
        }
    }
}
