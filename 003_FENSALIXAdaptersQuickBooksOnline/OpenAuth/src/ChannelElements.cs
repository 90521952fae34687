using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using FENSALIX.OpenAuth.Messaging;

namespace FENSALIX.OpenAuth.OAuth.ChannelElements
{
    /// <summary>Signs an OAuth message so that the service provider can tell it was not altered.</summary>
    public interface ITamperProtectionChannelBindingElement
    {
        /// <summary>The value of oauth_signature_method.</summary>
        string SignatureMethod { get; }

        /// <summary>The signature of a signature base string.</summary>
        string Sign(string signatureBaseString, string consumerSecret, string tokenSecret);
    }

    /// <summary>OAuth 1.0a HMAC-SHA1 signing.</summary>
    public class HmacSha1SigningBindingElement : ITamperProtectionChannelBindingElement
    {
        public string SignatureMethod
        {
            get { return "HMAC-SHA1"; }
        }

        public string Sign(string signatureBaseString, string consumerSecret, string tokenSecret)
        {
            string key = UrlUtility.UrlEncode(consumerSecret) + "&" + UrlUtility.UrlEncode(tokenSecret);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBaseString)));
            }
        }
    }

    /// <summary>Holds the consumer's key and secret and the tokens it was given.</summary>
    public interface IConsumerTokenManager
    {
        string ConsumerKey { get; }

        string ConsumerSecret { get; }

        string GetTokenSecret(string token);

        void StoreNewRequestToken(string requestToken, string requestTokenSecret);

        void ExpireRequestTokenAndStoreNewAccessToken(string requestToken, string accessToken, string accessTokenSecret);
    }

    /// <summary>A token manager that keeps the tokens in memory for the life of the connection.</summary>
    public class InMemoryTokenManager : IConsumerTokenManager
    {
        private readonly Dictionary<string, string> _tokensAndSecrets = new Dictionary<string, string>();

        public string ConsumerKey { get; set; }

        public string ConsumerSecret { get; set; }

        public string GetTokenSecret(string token)
        {
            string secret;
            return token != null && _tokensAndSecrets.TryGetValue(token, out secret) ? secret : string.Empty;
        }

        public void StoreNewRequestToken(string requestToken, string requestTokenSecret)
        {
            _tokensAndSecrets[requestToken] = requestTokenSecret;
        }

        public void ExpireRequestTokenAndStoreNewAccessToken(string requestToken, string accessToken, string accessTokenSecret)
        {
            _tokensAndSecrets.Remove(requestToken);
            _tokensAndSecrets[accessToken] = accessTokenSecret;
        }
    }
}
