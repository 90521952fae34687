using System;
using System.IO;
using System.Net;
using System.Text;

namespace FENSALIX.OpenAuth.Messaging
{
    /// <summary>
    /// How a signed message travels: its HTTP verb, and whether the OAuth parameters go in the
    /// Authorization header or with the request itself (query string or form body).
    /// </summary>
    [Flags]
    public enum HttpDeliveryMethods
    {
        None = 0,
        AuthorizationHeaderRequest = 0x1,
        PostRequest = 0x2,
        GetRequest = 0x4,
    }

    /// <summary>An address that receives messages, with the way they are delivered to it.</summary>
    public class MessageReceivingEndpoint
    {
        public MessageReceivingEndpoint(string locationUri, HttpDeliveryMethods method)
            : this(new Uri(locationUri), method)
        {
        }

        public MessageReceivingEndpoint(Uri location, HttpDeliveryMethods method)
        {
            Location = location;
            AllowedMethods = method;
        }

        public Uri Location { get; private set; }

        public HttpDeliveryMethods AllowedMethods { get; private set; }
    }

    /// <summary>The response to a request sent by the consumer.</summary>
    public class IncomingWebResponse : IDisposable
    {
        private readonly HttpWebResponse _response;

        internal IncomingWebResponse(HttpWebResponse response)
        {
            _response = response;
        }

        public HttpStatusCode Status
        {
            get { return _response.StatusCode; }
        }

        public TextReader GetResponseReader()
        {
            return new StreamReader(_response.GetResponseStream(), Encoding.UTF8);
        }

        public void Dispose()
        {
            _response.Close();
        }
    }

    /// <summary>A message exchange that broke the protocol or was refused by the other side.</summary>
    [Serializable]
    public class ProtocolException : Exception
    {
        public ProtocolException(string message) : base(message)
        {
        }

        public ProtocolException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public static class MessagingUtilities
    {
        public static void CopyTo(Stream source, Stream destination)
        {
            source.CopyTo(destination);
        }
    }

    public static class UrlUtility
    {
        /// <summary>Percent-encodes a value as RFC 3986 asks (OAuth's encoding).</summary>
        public static string UrlEncode(string value)
        {
            if (value == null)
                return string.Empty;

            var result = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    result.Append(c);
                else
                    result.Append('%').Append(b.ToString("X2"));
            }
            return result.ToString();
        }
    }
}
