/*
 * Bundles the base URL and the client credentials for the membership API.
 */
using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Application.Membership.Options
{
    public class MembershipApiOptions
    {
        #region Properties
        public string BaseURL { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string AppClient { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// Copies four ConfigReader values once, when the object is built; changes made to them
        /// afterwards do not reach this instance.
        /// </summary>
        public MembershipApiOptions()
        {
            BaseURL = ConfigReader.MembershipHost;
            ClientID = ConfigReader.MembershipClientID;
            ClientSecret = ConfigReader.MembershipClientSecret;
            AppClient = ConfigReader.MembershipAppClient;
        }

        /// <summary>
        /// Bypasses configuration completely, so a caller must supply every value, including
        /// ClientSecret.
        /// </summary>
        public MembershipApiOptions(string baseURL, string clientID, string clientSecret, string appClient)
        {
            BaseURL = baseURL;
            ClientID = clientID;
            ClientSecret = clientSecret;
            AppClient = appClient;
        }
        #endregion
    }
}
