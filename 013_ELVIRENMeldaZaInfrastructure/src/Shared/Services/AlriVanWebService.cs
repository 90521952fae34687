/*
 * Provides one process-wide gateway to the backend API. A lazily built shared instance configures
 * an HttpClient from ConfigReader settings, and each default sub-service (appointments, scrape,
 * SMS, settings, lookups, vendors) is built on that same client. Instance methods wrap GET and
 * POST with JSON handling that turns non-success responses and blank bodies into default values,
 * and CheckHealth probes a health endpoint. Static helpers block synchronously on the shared
 * instance to run health checks or send error logs to the server, and they log and swallow any
 * failure instead of throwing.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Application.Shared.Services;
using ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services
{
    /// <summary>
    /// Holds one HttpClient and a set of sub-services over it; objects can be created directly,
    /// through dependency injection, or through the static Instance.
    /// </summary>
    public class AlriVanWebService : IWebService
    {
        /// <summary>
        /// Shared object returned by Instance; it stays null until first read, and if it is set to
        /// null the next read builds a fresh one.
        /// </summary>
        private static IWebService _instance;
        /// <summary>
        /// Guards both the lazy build and the setter, so a build and a replacement cannot
        /// interleave.
        /// </summary>
        private static readonly object _instanceLock = new object();
        private readonly HttpClient _http;

        /// <summary>
        /// Double-checked locking: the outer null test avoids taking the lock on every read, and
        /// the inner test stops a thread that waited on the lock from building a second client.
        /// </summary>
        public static IWebService Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        if (_instance == null)
                        {
                            // The 60-minute timeout replaces HttpClient's 100-second default for
                            // every request through this client, including all default
                            // sub-services. ApiHost must be an absolute URI or the Uri constructor
                            // throws and nothing is stored.
                            var client = new HttpClient
                            {
                                BaseAddress = new Uri(Domain.Options.ConfigReader.ApiHost),
                                Timeout = TimeSpan.FromMinutes(60)
                            };

                            // The API key header is added only when a key is configured;
                            // TryAddWithoutValidation stores the value as given, without
                            // header-format checks.
                            if (!string.IsNullOrEmpty(Domain.Options.ConfigReader.ApiKey))
                            {
                                client.DefaultRequestHeaders.TryAddWithoutValidation("X-Api-Key", Domain.Options.ConfigReader.ApiKey);
                            }

                            if (!string.IsNullOrEmpty(Domain.Options.ConfigReader.ApiUsername) &&
                                !string.IsNullOrEmpty(Domain.Options.ConfigReader.ApiPassword))
                            {
                                // Basic authentication needs both a user name and a password. They
                                // are joined as user:password, encoded as ASCII (non-ASCII
                                // characters become ?), then Base64, so user a with password b
                                // gives the header Basic YTpi.
                                var authToken = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(
                                    Domain.Options.ConfigReader.ApiUsername + ":" + Domain.Options.ConfigReader.ApiPassword));

                                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", "Basic " + authToken);
                            }

                            // Assigned last, so if any step above throws the field stays null and
                            // the next read tries again.
                            _instance = new AlriVanWebService(client);
                        }
                    }
                }
                return _instance;
            }
            set
            {
                // Replacing the instance does not dispose the previous one or its HttpClient;
                // later static helpers use the new value.
                lock (_instanceLock)
                {
                    _instance = value;
                }
            }
        }

        public HttpClient Client => _http;

        public IAppointmentApiService Appointments { get; }
        public IRspScrapeApiService Rsp { get; }
        public ISmsApiService Sms { get; }
        public ISettingsApiService Settings { get; }
        public ILookupApiService Lookups { get; }
        public IVendorApiService Vendors { get; }

        /// <summary>
        /// ActivatorUtilitiesConstructor marks this as the constructor ActivatorUtilities picks
        /// when several could match; every sub-service is created over the same HttpClient.
        /// </summary>
        [Microsoft.Extensions.DependencyInjection.ActivatorUtilitiesConstructor]
        public AlriVanWebService(HttpClient http)
        {
            _http = http ?? throw new ArgumentNullException(nameof(http));
            Appointments = new AppointmentApiService(http);
            Rsp = new RspScrapeApiService(http);
            Sms = new SmsApiService(http);
            Settings = new SettingsApiService(http);
            Lookups = new LookupApiService(http);
            Vendors = new VendorApiService(http);
        }

        /// <summary>
        /// Lets callers supply individual sub-services; any passed as null falls back to a default
        /// built on http, so only some of them need replacing.
        /// </summary>
        public AlriVanWebService(HttpClient http, IAppointmentApiService appointments, IRspScrapeApiService rsp, ISmsApiService sms, ISettingsApiService settings, ILookupApiService lookups, IVendorApiService vendors)
        {
            _http = http ?? throw new ArgumentNullException(nameof(http));
            Appointments = appointments ?? new AppointmentApiService(http);
            Rsp = rsp ?? new RspScrapeApiService(http);
            Sms = sms ?? new SmsApiService(http);
            Settings = settings ?? new SettingsApiService(http);
            Lookups = lookups ?? new LookupApiService(http);
            Vendors = vendors ?? new VendorApiService(http);
        }

        /// <summary>
        /// Field initializers run before either constructor body, so the logger is ready even
        /// though it is declared below them.
        /// </summary>
        private readonly ILogger _log = Log.ForContext<AlriVanWebService>();

        /// <summary>
        /// Healthy means a success status plus a body that, once trimmed, equals Healthy ignoring
        /// case. Any other status or body, or any thrown exception including cancellation, gives
        /// false after a warning.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> CheckHealth(System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                // With the leading slash, the path resolves from the root of BaseAddress and
                // replaces any path the base address carries.
                using var response = await _http.GetAsync("/healthz", cancellationToken).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    _log.Warning("API health check failed with status: {StatusCode}", response.StatusCode);
                    return false;
                }

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return string.Equals(content?.Trim(), "Healthy", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                _log.Warning(ex, "API health check request encountered an error");
                return false;
            }
        }

        /// <summary>
        /// Returns default(T) on a non-success status or a blank body, which is null for reference
        /// types and 0 for int. Network and JSON errors are not caught and reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<T> GetJsonAsync<T>(string uri, System.Threading.CancellationToken cancellationToken = default)
        {
            using var response = await _http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                _log.Warning("HTTP GET {Uri} failed with status {StatusCode}", uri, response.StatusCode);
                return default;
            }
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrWhiteSpace(content)) return default;
            var type = typeof(T);
            // For string, the raw body is returned unparsed, so a JSON string response keeps its
            // surrounding quotes.
            if (type == typeof(string))
            {
                return (T)(object)content;
            }
            return JsonConvert.DeserializeObject<T>(content);
        }

        public async System.Threading.Tasks.Task<T> PostJsonAsync<T>(string uri, object body, System.Threading.CancellationToken cancellationToken = default)
        {
            // The body is serialized with default Json.NET settings; a null body is sent as the
            // JSON literal null.
            var json = JsonConvert.SerializeObject(body);
            using var postContent = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            using var response = await _http.PostAsync(uri, postContent, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                _log.Warning("HTTP POST {Uri} failed with status {StatusCode}", uri, response.StatusCode);
                return default;
            }
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (string.IsNullOrWhiteSpace(content)) return default;
            var type = typeof(T);
            if (type == typeof(string))
            {
                return (T)(object)content;
            }
            return JsonConvert.DeserializeObject<T>(content);
        }

        /// <summary>
        /// Runs CheckHealth synchronously by blocking on its task. Instance is read inside the try,
        /// so a failure to build the shared client, such as a malformed ApiHost, also returns
        /// false.
        /// </summary>
        public static bool CheckInternetConnection(bool isAutoSend = false)
        {
            try
            {
                return Instance.CheckHealth().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed internet connection / health check");
                return false;
            }
        }

        /// <summary>
        /// Same probe and error handling as CheckInternetConnection, with its own log message.
        /// </summary>
        public static bool CheckWebApiWorking()
        {
            try
            {
                return Instance.CheckHealth().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed web API working check");
                return false;
            }
        }

        /// <summary>
        /// Sends the message through the shared instance's Settings sub-service and waits for it; a
        /// failed send is only logged locally, so reporting an error never throws back into the
        /// caller.
        /// </summary>
        public static void ErrorLog(string message, string applicationName = null, string accountId = null)
        {
            try
            {
                Instance.Settings.InsertErrorLogIntoTableAsync(message, applicationName, accountId).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to send error log to server");
            }
        }

        public static void InsertErrorLogInformation(string message, string applicationName, string accountId)
        {
            try
            {
                Instance.Settings.InsertErrorLogInformationIntoTableAsync(message, applicationName, accountId).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Failed to send error log information to server");
            }
        }

        /// <summary>
        /// Passes the exception, its message (null when ex is null), bigId and a null last argument
        /// to the Settings sub-service; failures are logged at Error level rather than Warning.
        /// </summary>
        public static void InsertRspScrapErrorlog(Exception ex, string bigId)
        {
            try
            {
                Instance.Settings.InsertRspScrapErrorLogIntoTableAsync(ex, ex?.Message, bigId, null).GetAwaiter().GetResult();
            }
            catch (Exception aEx)
            {
                Log.Error(aEx, "Failed to insert rsp scrap error log");
            }
        }

        /// <summary>
        /// Field-by-field form of the scrape error log; memberId defaults to an empty string rather
        /// than null.
        /// </summary>
        public static void InsertRspScrapErrorlog(string message, string methodName, string className, string errorType, string lineNumber, string bigId, string memberId = "")
        {
            try
            {
                Instance.Settings.InsertRspScrapErrorLogIntoTableAsync(message, methodName, className, errorType, lineNumber, bigId, memberId).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to insert rsp scrap error log");
            }
        }
    }
}
