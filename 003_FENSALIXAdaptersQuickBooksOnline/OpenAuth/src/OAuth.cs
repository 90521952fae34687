/*
 * Implements a desktop OAuth 1.0a consumer over HttpWebRequest. RequestUserAuthorization and then
 * ProcessUserAuthorization run the two token exchanges through SendTokenRequest. It expects a
 * form-encoded answer holding oauth_token and oauth_token_secret, and the token manager records
 * both. The stored access token secret is what later signs requests. PrepareRequest builds every
 * request, signing the base string from SignatureBaseString and placing the parameters in the
 * Authorization header, a form body or the query string according to the endpoint's flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using FENSALIX.OpenAuth.Messaging;
using FENSALIX.OpenAuth.OAuth.ChannelElements;

namespace FENSALIX.OpenAuth.OAuth
{
    public enum ProtocolVersion
    {
        V10,
        V10a,
    }

    /// <summary>The endpoints of an OAuth service provider and how messages to it are signed.</summary>
    public class ServiceProviderDescription
    {
        public MessageReceivingEndpoint RequestTokenEndpoint { get; set; }

        public MessageReceivingEndpoint UserAuthorizationEndpoint { get; set; }

        public MessageReceivingEndpoint AccessTokenEndpoint { get; set; }

        public ITamperProtectionChannelBindingElement[] TamperProtectionElements { get; set; }

        public ProtocolVersion ProtocolVersion { get; set; }
    }

    /// <summary>
    /// An OAuth 1.0a consumer for a desktop program: gets a request token, sends the user to
    /// authorize it, trades it with the verifier for an access token, and signs requests with it.
    /// </summary>
    public class DesktopConsumer
    {
        public DesktopConsumer(ServiceProviderDescription serviceDescription, IConsumerTokenManager tokenManager)
        {
            ServiceProvider = serviceDescription;
            TokenManager = tokenManager;
        }

        public ServiceProviderDescription ServiceProvider { get; private set; }

        public IConsumerTokenManager TokenManager { get; private set; }

        /// <summary>
        /// Gets a request token and returns the address where the user authorizes it. An
        /// oauth_callback among the redirect parameters goes with the request token request (1.0a);
        /// the others are added to the authorization address.
        /// </summary>
        public Uri RequestUserAuthorization(IDictionary<string, string> requestParameters, IDictionary<string, string> redirectParameters, out string requestToken)
        {
            // Copies both dictionaries, so removing oauth_callback and adding oauth_token never
            // change the caller's objects.
            var extra = new Dictionary<string, string>(requestParameters ?? new Dictionary<string, string>());
            var redirect = new Dictionary<string, string>(redirectParameters ?? new Dictionary<string, string>());
            string callback;
            if (redirect.TryGetValue("oauth_callback", out callback))
                redirect.Remove("oauth_callback");
            // With no callback given, oob is sent. For example, redirect parameters
            // {oauth_callback=x, a=1} send callback x with the token request and add only a=1 and
            // oauth_token to the authorization address.
            extra["oauth_callback"] = callback ?? "oob";

            var answer = SendTokenRequest(ServiceProvider.RequestTokenEndpoint, null, extra);
            requestToken = answer["oauth_token"];
            // Stored so the following access-token exchange can sign with this token's secret
            // through GetTokenSecret.
            TokenManager.StoreNewRequestToken(requestToken, answer["oauth_token_secret"]);

            redirect["oauth_token"] = requestToken;
            var builder = new UriBuilder(ServiceProvider.UserAuthorizationEndpoint.Location);
            // The leading '?' is trimmed because UriBuilder.Query returns it and the setter adds
            // one again; without the trim the address would carry two.
            builder.Query = AppendQuery(builder.Query.TrimStart('?'), redirect);
            return builder.Uri;
        }

        /// <summary>Trades an authorized request token and its verifier for an access token.</summary>
        public string ProcessUserAuthorization(string requestToken, string verifier)
        {
            var extra = new Dictionary<string, string>();
            // A null or empty verifier is not sent at all.
            if (!string.IsNullOrEmpty(verifier))
                extra["oauth_verifier"] = verifier;

            var answer = SendTokenRequest(ServiceProvider.AccessTokenEndpoint, requestToken, extra);
            string accessToken = answer["oauth_token"];
            // The request token's entry is removed and the access token's secret is stored in its
            // place, so PrepareAuthorizedRequest can later sign with it.
            TokenManager.ExpireRequestTokenAndStoreNewAccessToken(requestToken, accessToken, answer["oauth_token_secret"]);
            return accessToken;
        }

        /// <summary>A request to a protected resource, signed with the access token.</summary>
        public HttpWebRequest PrepareAuthorizedRequest(MessageReceivingEndpoint endpoint, string accessToken)
        {
            // No extra parameters, so only the OAuth ones and the endpoint address's own query go
            // into the signature.
            return PrepareRequest(endpoint, accessToken, new Dictionary<string, string>());
        }

        public IncomingWebResponse PrepareAuthorizedRequestAndSend(MessageReceivingEndpoint endpoint, string accessToken)
        {
            return Send(PrepareAuthorizedRequest(endpoint, accessToken));
        }

        private Dictionary<string, string> SendTokenRequest(MessageReceivingEndpoint endpoint, string token, IDictionary<string, string> extra)
        {
            // The using disposes the response, closing the underlying HttpWebResponse, after the
            // body has been read.
            using (var response = Send(PrepareRequest(endpoint, token, extra)))
            {
                string body = response.GetResponseReader().ReadToEnd();
                var answer = ParseForm(body);
                // A body without both keys, such as an error page read as text, becomes a
                // ProtocolException carrying the whole body.
                if (!answer.ContainsKey("oauth_token") || !answer.ContainsKey("oauth_token_secret"))
                    throw new ProtocolException("The service provider's answer holds no token: " + body);
                return answer;
            }
        }

        private HttpWebRequest PrepareRequest(MessageReceivingEndpoint endpoint, string token, IDictionary<string, string> extra)
        {
            // The first configured signing element is used; when the array is null or empty,
            // HMAC-SHA1 is the fallback.
            var signing = (ServiceProvider.TamperProtectionElements ?? new ITamperProtectionChannelBindingElement[0]).FirstOrDefault()
                ?? new HmacSha1SigningBindingElement();
            // Flags combine: AuthorizationHeaderRequest together with PostRequest gives a POST
            // whose parameters sit in the header, and GET is used whenever PostRequest is absent.
            bool isPost = (endpoint.AllowedMethods & HttpDeliveryMethods.PostRequest) != 0;
            bool inHeader = (endpoint.AllowedMethods & HttpDeliveryMethods.AuthorizationHeaderRequest) != 0;
            string method = isPost ? "POST" : "GET";

            // Ordinal sorting fixes the order of parameters in the header, body or query;
            // SignatureBaseString sorts again on its own, so the signature does not depend on this
            // order.
            var oauth = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", TokenManager.ConsumerKey },
                { "oauth_nonce", NewNonce() },
                { "oauth_signature_method", signing.SignatureMethod },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_version", "1.0" },
            };
            // Set only when a token exists, so the request-token call carries no oauth_token and
            // signs without a token secret.
            if (!string.IsNullOrEmpty(token))
                oauth["oauth_token"] = token;
            // Extra parameters are added before signing, so oauth_callback and oauth_verifier are
            // covered by the signature; an entry with the same name is overwritten.
            foreach (var pair in extra)
                oauth[pair.Key] = pair.Value;

            Uri location = endpoint.Location;
            string baseString = SignatureBaseString(method, location, oauth);
            // Added after the base string is built, so the signature never signs itself;
            // GetTokenSecret returns an empty secret for a null or unknown token.
            oauth["oauth_signature"] = signing.Sign(baseString, TokenManager.ConsumerSecret, TokenManager.GetTokenSecret(token));

            HttpWebRequest request;
            if (inHeader)
            {
                request = (HttpWebRequest)WebRequest.Create(location);
                request.Headers[HttpRequestHeader.Authorization] = "OAuth " + string.Join(",",
                    oauth.Select(p => UrlUtility.UrlEncode(p.Key) + "=\"" + UrlUtility.UrlEncode(p.Value) + "\""));
                request.Method = method;
            }
            else if (isPost)
            {
                request = (HttpWebRequest)WebRequest.Create(location);
                request.Method = method;
                request.ContentType = "application/x-www-form-urlencoded";
                // The body holds every OAuth parameter, signature included, encoded by UrlUtility
                // into ASCII-only text, so the byte count equals the character count.
                byte[] body = Encoding.ASCII.GetBytes(AppendQuery(string.Empty, oauth));
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            else
            {
                var builder = new UriBuilder(location);
                // Parameters are appended to any query the endpoint address already has, and
                // SignatureBaseString included that query in the signature.
                builder.Query = AppendQuery(builder.Query.TrimStart('?'), oauth);
                request = (HttpWebRequest)WebRequest.Create(builder.Uri);
                request.Method = method;
            }
            return request;
        }

        private static IncomingWebResponse Send(HttpWebRequest request)
        {
            try
            {
                // GetResponse throws WebException on an error HTTP status, so the catch turns it
                // into a ProtocolException and reads ex.Response for the provider's error body.
                return new IncomingWebResponse((HttpWebResponse)request.GetResponse());
            }
            catch (WebException ex)
            {
                string detail = string.Empty;
                if (ex.Response != null)
                {
                    using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                        detail = reader.ReadToEnd();
                }
                // Trim drops the trailing space left when there is no error body.
                throw new ProtocolException(string.Format("Request to {0} failed: {1} {2}", request.RequestUri, ex.Message, detail).Trim(), ex);
            }
        }

        /// <summary>
        /// METHOD&amp;encoded base address&amp;encoded, sorted parameters (the query's and the OAuth ones).
        /// </summary>
        internal static string SignatureBaseString(string method, Uri location, IDictionary<string, string> oauthParameters)
        {
            // Merges the OAuth parameters with the address's query parameters; a key present in
            // both appears twice and is ordered by the sort below.
            var all = new List<KeyValuePair<string, string>>(oauthParameters);
            foreach (var pair in ParseForm(location.Query.TrimStart('?')))
                all.Add(pair);
            // Each key and value is encoded first and then sorted by key and then by value, so
            // a=2, a=1 and b=x become a=1&a=2&b=x.
            string normalized = string.Join("&", all
                .Select(p => new KeyValuePair<string, string>(UrlUtility.UrlEncode(p.Key), UrlUtility.UrlEncode(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            // Lowercases the host, keeps a non-default port because Authority includes it, and
            // drops the query and fragment.
            string baseUri = location.Scheme + "://" + location.Authority.ToLowerInvariant() + location.AbsolutePath;
            // The joined parameter string is encoded again as a whole, so its & and = separators
            // appear as %26 and %3D.
            return method.ToUpperInvariant() + "&" + UrlUtility.UrlEncode(baseUri) + "&" + UrlUtility.UrlEncode(normalized);
        }

        private static string AppendQuery(string query, IEnumerable<KeyValuePair<string, string>> parameters)
        {
            // Each pair is encoded with UrlUtility; an empty existing query yields just the new
            // pairs, with no leading &.
            string added = string.Join("&", parameters.Select(p => UrlUtility.UrlEncode(p.Key) + "=" + UrlUtility.UrlEncode(p.Value)));
            return string.IsNullOrEmpty(query) ? added : query + "&" + added;
        }

        private static Dictionary<string, string> ParseForm(string form)
        {
            var result = new Dictionary<string, string>();
            // Splits on & and drops empty pieces. A piece without = becomes a key with an empty
            // value, and '+' is read as a space. A repeated key keeps its last value.
            foreach (string part in (form ?? string.Empty).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = part.IndexOf('=');
                string key = equals < 0 ? part : part.Substring(0, equals);
                string value = equals < 0 ? string.Empty : part.Substring(equals + 1);
                result[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }

        private static string NewNonce()
        {
            var bytes = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            // The 16 random bytes become 32 lowercase hex characters.
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }
    }
}
