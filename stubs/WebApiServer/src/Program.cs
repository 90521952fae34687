// Replacement for the outside web servers the programs call (stand-in, not the real services):
// one HttpListener on http://127.0.0.1:<port>/ that serves the product's web API, the repair-shop
// portal, the membership APIs, the Vast shop API and the review pages from its own store.
// Start: mono WebApiServer.exe <port> [seed.json] [--data store.json]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: WebApiServer.exe <port> [seed.json] [--data store.json]");
                return 2;
            }

            string seed = null, data = null;
            for (var i = 1; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else seed = args[i];
            }

            var store = new Store(data);
            if (seed != null) store.Seed(JObject.Parse(File.ReadAllText(seed)));

            var router = new Router(store, $"http://127.0.0.1:{port}");
            WebApi.Register(router);
            Portal.Register(router);
            MembershipAndVast.Register(router);
            ReviewPages.Register(router);

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"WebApiServer listening on http://127.0.0.1:{port}/");
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => router.Handle(context));
            }

            return 0;
        }
    }

    /// <summary>What a handler answers: status, content type, body and extra headers.</summary>
    public class Reply
    {
        public int Code = 200;
        public string ContentType = "application/json; charset=utf-8";
        public string Body = "";
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Reply Json(object value, int status = 200) =>
            new Reply { Code = status, Body = value is JToken t ? t.ToString(Formatting.None) : JsonConvert.SerializeObject(value) };

        public static Reply Text(string text, string type = "text/plain; charset=utf-8", int status = 200) =>
            new Reply { Code = status, ContentType = type, Body = text ?? "" };

        public static Reply Html(string html) => Text(html, "text/html; charset=utf-8");

        public static Reply Status(int status, string message = "") => Text(message, "text/plain; charset=utf-8", status);
    }

    /// <summary>One request: method, path, segments captured by the route, query and body.</summary>
    public class Req
    {
        public HttpListenerRequest Raw;
        public string Method;
        public string Path;
        public Dictionary<string, string> Args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public NameValueCollection Query;
        public string Body;
        private JToken _json;
        private bool _parsed;
        public Store Store;
        public string BaseUrl;

        /// <summary>Query value by name, ignoring case; the last one when a name repeats.</summary>
        public string Q(string name) => Query.GetValues(name)?.LastOrDefault();

        public JToken Json
        {
            get
            {
                if (!_parsed)
                {
                    _parsed = true;
                    try { _json = string.IsNullOrWhiteSpace(Body) ? null : JToken.Parse(Body); }
                    catch (JsonException) { _json = null; }
                }
                return _json;
            }
        }

        public JObject Obj => Json as JObject ?? new JObject();

        /// <summary>Body field by any of the names, ignoring case.</summary>
        public string B(params string[] names) => Store.S(Obj, names);

        /// <summary>Body items: the array sent, or the one object.</summary>
        public IEnumerable<JObject> Items => Json is JArray a ? a.OfType<JObject>() : Json is JObject o ? new[] { o } : new JObject[0];

        public string Header(string name) => Raw.Headers[name];

        public string Cookie(string name) => Raw.Cookies[name]?.Value;

        /// <summary>Form field of an application/x-www-form-urlencoded body.</summary>
        public string Form(string name) => HttpUtility.ParseQueryString(Body ?? "")[name];
    }

    /// <summary>Routes by verb and path pattern ("{name}" captures one segment, "{*name}" the rest).</summary>
    public class Router
    {
        private readonly List<Tuple<string, Regex, Func<Req, Reply>>> _routes = new List<Tuple<string, Regex, Func<Req, Reply>>>();
        public Store Store { get; }
        public string BaseUrl { get; }

        public Router(Store store, string baseUrl)
        {
            Store = store;
            BaseUrl = baseUrl;
        }

        public void Add(string method, string pattern, Func<Req, Reply> handler)
        {
            var rx = "^" + Regex.Replace(Regex.Escape(pattern).Replace(@"\{", "{").Replace(@"\*", "*"), @"\{(\*?)(\w+)}",
                m => m.Groups[1].Value == "*" ? $"(?<{m.Groups[2].Value}>.+)" : $"(?<{m.Groups[2].Value}>[^/]+)") + "/?$";
            _routes.Add(Tuple.Create(method, new Regex(rx, RegexOptions.IgnoreCase), handler));
        }

        public void Handle(HttpListenerContext context)
        {
            Reply reply;
            var raw = context.Request;
            try
            {
                string body;
                using (var reader = new StreamReader(raw.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = Uri.UnescapeDataString(raw.Url.AbsolutePath);
                reply = null;
                var pathMatched = false;
                foreach (var route in _routes)
                {
                    var m = route.Item2.Match(path);
                    if (!m.Success) continue;
                    pathMatched = true;
                    if (!string.Equals(route.Item1, raw.HttpMethod, StringComparison.OrdinalIgnoreCase)) continue;
                    var req = new Req
                    {
                        Raw = raw, Method = raw.HttpMethod, Path = path, Body = body, Store = Store, BaseUrl = BaseUrl,
                        Query = HttpUtility.ParseQueryString(raw.Url.Query)
                    };
                    foreach (var name in route.Item2.GetGroupNames().Where(n => !char.IsDigit(n[0])))
                        req.Args[name] = m.Groups[name].Value;
                    lock (Store)
                        reply = route.Item3(req);
                    break;
                }

                reply = reply ?? Reply.Status(pathMatched ? 405 : 404, pathMatched ? "Method not allowed" : "Not found");
            }
            catch (Exception ex)
            {
                reply = Reply.Status(500, ex.Message);
            }

            Console.WriteLine($"{raw.HttpMethod} {raw.Url.PathAndQuery} -> {reply.Code}");
            try
            {
                var response = context.Response;
                response.StatusCode = reply.Code;
                foreach (var h in reply.Headers) response.AddHeader(h.Key, h.Value);
                if (reply.Code == 204)
                {
                    response.Close();
                    return;
                }
                var bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                response.ContentType = reply.ContentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("write failed: " + ex.Message);
            }
        }
    }
}
