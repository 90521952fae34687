/*
 * The option classes fill their properties from appSettings through ConfigurationManager each time
 * an instance is built. A missing key leaves the property null; only Host has a fallback.
 */
using System.Configuration;
using ELVIREN.MeldaZa.Core.Constants;

namespace ELVIREN.MeldaZa.Data.Models
{
    /// <summary>
    /// Host and basic-auth login of the web API, read from the appSettings keys API:Host (default
    /// AppConstants.DefaultApiBaseUrl), API:Username and API:Password.
    /// </summary>
    public class AlriVanClientOptions
    {
        /// <summary>
        /// The ?? applies only when the key is absent. A key present with an empty value stays
        /// empty and does not fall back to DefaultApiBaseUrl.
        /// </summary>
        public string Host { get; set; } = ConfigurationManager.AppSettings["API:Host"] ?? AppConstants.DefaultApiBaseUrl;
        public string Username { get; set; } = ConfigurationManager.AppSettings["API:Username"];
        public string Password { get; set; } = ConfigurationManager.AppSettings["API:Password"];
    }

    /// <summary>
    /// Reads the base URL, client id, client secret and app client from the MembershipApi: keys,
    /// with no defaults.
    /// </summary>
    public class MembershipApiOptions
    {
        public string BaseURL { get; set; } = ConfigurationManager.AppSettings["MembershipApi:BaseURL"];
        public string ClientID { get; set; } = ConfigurationManager.AppSettings["MembershipApi:ClientID"];
        public string ClientSecret { get; set; } = ConfigurationManager.AppSettings["MembershipApi:ClientSecret"];
        public string AppClient { get; set; } = ConfigurationManager.AppSettings["MembershipApi:AppClient"];
    }

    /// <summary>
    /// Reads only a base URL, with no default.
    /// </summary>
    public class ElvirenMembershipApiOptions
    {
        public string BaseURL { get; set; } = ConfigurationManager.AppSettings["ElvirenMembershipApi:BaseURL"];
    }
}
