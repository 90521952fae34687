// Replacement for QuickBooks Online (stand-in), HTTP part: the OAuth 1.0a routes (request token,
// authorization, access token, disconnect) and the v3 routes company/{id}/{entity}[/{id}],
// ?operation=update|delete and query. Every request must carry a valid HMAC-SHA1 signature made with
// the consumer secret given on the command line (and the token's secret); others are refused with 401.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace QuickBooksOnlineServer
{
    public class Server : IDisposable
    {
        /// <summary>
        /// Every authorization hands out this one realmId, whereas in QuickBooks Online the realmId
        /// is the company that the user picks when connecting.
        /// </summary>
        public const string CompanyID = "123145";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _consumerKey;
        private readonly string _consumerSecret;
        private readonly CompanyStore _store;
        private readonly Dictionary<string, RequestToken> _requestTokens = new Dictionary<string, RequestToken>();
        private readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();
        private Thread _thread;

        public Server(int port, string consumerKey, string consumerSecret, string storePath)
        {
            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;
            _store = new CompanyStore(storePath);
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// The company's entities (for a caller that runs the server in its own process).
        /// </summary>
        public CompanyStore Store
        {
            get { return _store; }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(listen) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    lock (_store)
                    {
                        handle(context.Request, context.Response);
                    }
                }
                catch (Exception ex)
                {
                    write(context.Response, 500, "text/plain", ex.Message);
                }
            }
        }

        private void handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            var query = parseForm(request.Url.Query.TrimStart('?'));

            // The authorization page is served here on the same host as the token and API routes,
            // and without any OAuth signature; QuickBooks Online serves it on its app center site,
            // apart from its OAuth and API hosts, and only after the user signs in.
            if (path == "/Connect/Begin")
            {
                authorize(query, response);
                return;
            }

            var oauth = oauthParameters(request, query, body);
            string token;
            oauth.TryGetValue("oauth_token", out token);
            string tokenSecret = null;
            RequestToken requestToken = null;
            if (path == "/oauth/v1/get_access_token")
            {
                if (token == null || !_requestTokens.TryGetValue(token, out requestToken))
                {
                    write(response, 401, "text/plain", "oauth_problem=token_rejected");
                    return;
                }
                tokenSecret = requestToken.Secret;
            }
            else if (path != "/oauth/v1/get_request_token")
            {
                if (token == null || !_accessTokens.TryGetValue(token, out tokenSecret))
                {
                    refuse(response, path, "token_rejected");
                    return;
                }
            }
            string problem = verify(request, oauth, query, body, tokenSecret);
            if (problem != null)
            {
                refuse(response, path, problem);
                return;
            }

            if (path == "/oauth/v1/get_request_token")
            {
                var issued = new RequestToken { Secret = newToken(), Callback = oauth.ContainsKey("oauth_callback") ? oauth["oauth_callback"] : "oob" };
                string value = newToken();
                _requestTokens[value] = issued;
                write(response, 200, "application/x-www-form-urlencoded", "oauth_token=" + value + "&oauth_token_secret=" + issued.Secret + "&oauth_callback_confirmed=true");
            }
            else if (path == "/oauth/v1/get_access_token")
            {
                string verifier;
                if (requestToken.Verifier == null || !oauth.TryGetValue("oauth_verifier", out verifier) || verifier != requestToken.Verifier)
                {
                    write(response, 401, "text/plain", "oauth_problem=verifier_invalid");
                    return;
                }
                _requestTokens.Remove(token);
                string value = newToken(), secret = newToken();
                // Access tokens here last until Disconnect or until the process ends, while
                // QuickBooks Online's OAuth 1.0a access tokens expire after 180 days.
                _accessTokens[value] = secret;
                write(response, 200, "application/x-www-form-urlencoded", "oauth_token=" + value + "&oauth_token_secret=" + secret);
            }
            else if (path == "/api/v1/Connection/Disconnect")
            {
                _accessTokens.Remove(token);
                write(response, 200, "text/xml", "<PlatformResponse xmlns=\"http://platform.intuit.com/api/v1\"><ErrorCode>0</ErrorCode></PlatformResponse>");
            }
            else if (path.StartsWith("/v3/company/" + CompanyID + "/"))
            {
                api(path.Substring(("/v3/company/" + CompanyID + "/").Length), request.HttpMethod, query, body, response);
            }
            else
            {
                write(response, 404, "text/plain", "No route " + path);
            }
        }

        /// <summary>
        /// Stands in for the user's sign-in and consent: the request token is authorized at once and
        /// the browser is sent to the callback with the verifier and the company ID (realmId).
        /// </summary>
        private void authorize(Dictionary<string, string> query, HttpListenerResponse response)
        {
            string token;
            RequestToken requestToken;
            if (!query.TryGetValue("oauth_token", out token) || !_requestTokens.TryGetValue(token, out requestToken))
            {
                write(response, 400, "text/plain", "Unknown request token.");
                return;
            }
            requestToken.Verifier = newToken().Substring(0, 10);
            string answer = "oauth_token=" + encode(token) + "&oauth_verifier=" + requestToken.Verifier + "&realmId=" + CompanyID + "&dataSource=QBO";
            if (requestToken.Callback == "oob")
            {
                write(response, 200, "text/plain", answer);
                return;
            }
            response.KeepAlive = false;
            response.Redirect(requestToken.Callback + (requestToken.Callback.Contains("?") ? "&" : "?") + answer);
            response.Close();
        }

        private void api(string route, string method, Dictionary<string, string> query, string body, HttpListenerResponse response)
        {
            string[] parts = route.Split('/');
            CompanyStore.Answer answer;
            // A query is taken here only as a GET with a query parameter, whereas QuickBooks
            // Online also takes it as a POST whose body holds the query text.
            if (parts[0] == "query" && method == "GET")
            {
                answer = _store.Query(query.ContainsKey("query") ? query["query"] : string.Empty);
            }
            else if (parts.Length == 2 && method == "GET")
            {
                answer = _store.Read(parts[0], parts[1]);
            }
            else if (parts.Length == 1 && method == "POST")
            {
                string operation;
                query.TryGetValue("operation", out operation);
                answer = operation == "update" ? _store.Update(parts[0], body)
                    : operation == "delete" ? _store.Delete(parts[0], body)
                    : _store.Create(parts[0], body);
            }
            else
            {
                write(response, 404, "text/plain", "No route " + route);
                return;
            }
            // Answers are always XML here, while QuickBooks Online returns JSON when the request's
            // Accept header asks for it.
            write(response, answer.Status, "application/xml", answer.Xml);
        }

        private void refuse(HttpListenerResponse response, string path, string problem)
        {
            if (path.StartsWith("/v3/"))
            {
                write(response, 401, "application/xml", CompanyStore.Fault("AUTHENTICATION", "3200", "message=ApplicationAuthenticationFailed; errorCode=003200; statusCode=401", "oauth_problem=" + problem).Xml);
            }
            else
            {
                write(response, 401, "text/plain", "oauth_problem=" + problem);
            }
        }

        #region OAuth 1.0a signature

        /// <summary>
        /// The OAuth parameters, from the Authorization header or else from the query and a form body.
        /// </summary>
        private static Dictionary<string, string> oauthParameters(HttpListenerRequest request, Dictionary<string, string> query, string body)
        {
            var result = new Dictionary<string, string>();
            string header = request.Headers["Authorization"];
            if (header != null && header.StartsWith("OAuth "))
            {
                foreach (string part in header.Substring(6).Split(','))
                {
                    int equals = part.IndexOf('=');
                    if (equals > 0)
                        result[Uri.UnescapeDataString(part.Substring(0, equals).Trim())] = Uri.UnescapeDataString(part.Substring(equals + 1).Trim().Trim('"'));
                }
                return result;
            }
            foreach (var pair in query.Concat(isForm(request) ? parseForm(body) : new Dictionary<string, string>()))
            {
                if (pair.Key.StartsWith("oauth_"))
                    result[pair.Key] = pair.Value;
            }
            return result;
        }

        /// <summary>
        /// Returns null when the signature is the HMAC-SHA1 of the signature base string (method,
        /// address, and the sorted query, form and OAuth parameters) keyed with the consumer secret
        /// and the token secret; else the OAuth problem.
        /// </summary>
        private string verify(HttpListenerRequest request, Dictionary<string, string> oauth, Dictionary<string, string> query, string body, string tokenSecret)
        {
            string consumerKey, method, signature;
            if (!oauth.TryGetValue("oauth_consumer_key", out consumerKey) || consumerKey != _consumerKey)
                return "consumer_key_unknown";
            if (!oauth.TryGetValue("oauth_signature_method", out method) || method != "HMAC-SHA1")
                return "signature_method_rejected";
            if (!oauth.TryGetValue("oauth_signature", out signature))
                return "parameter_absent";

            var parameters = new List<KeyValuePair<string, string>>();
            parameters.AddRange(query.Where(p => !p.Key.StartsWith("oauth_")));
            if (isForm(request))
                parameters.AddRange(parseForm(body).Where(p => !p.Key.StartsWith("oauth_")));
            parameters.AddRange(oauth.Where(p => p.Key != "oauth_signature" && p.Key != "realm"));
            string normalized = string.Join("&", parameters
                .Select(p => new KeyValuePair<string, string>(encode(p.Key), encode(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            Uri url = request.Url;
            string baseString = request.HttpMethod.ToUpperInvariant() + "&" + encode(url.Scheme + "://" + url.Authority.ToLowerInvariant() + url.AbsolutePath) + "&" + encode(normalized);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(encode(_consumerSecret) + "&" + encode(tokenSecret ?? string.Empty))))
            {
                string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
                return expected == signature ? null : "signature_invalid";
            }
        }

        /// <summary>
        /// Percent-encoding of RFC 3986 as OAuth uses it: all but letters, digits and -._~ .
        /// </summary>
        private static string encode(string value)
        {
            var text = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    text.Append(c);
                else
                    text.Append('%').Append(b.ToString("X2"));
            }
            return text.ToString();
        }

        private static bool isForm(HttpListenerRequest request)
        {
            return request.ContentType != null && request.ContentType.StartsWith("application/x-www-form-urlencoded");
        }

        private static Dictionary<string, string> parseForm(string form)
        {
            var result = new Dictionary<string, string>();
            foreach (string part in (form ?? string.Empty).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = part.IndexOf('=');
                string key = equals < 0 ? part : part.Substring(0, equals);
                string value = equals < 0 ? string.Empty : part.Substring(equals + 1);
                result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }

        #endregion

        private static string newToken()
        {
            var bytes = new byte[20];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        private static void write(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.KeepAlive = false;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private class RequestToken
        {
            public string Secret;
            public string Callback;
            public string Verifier;
        }
    }
}
