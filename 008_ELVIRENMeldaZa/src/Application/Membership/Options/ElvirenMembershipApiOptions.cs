/*
 * Holds the base URL for the membership API.
 */
using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Application.Membership.Options
{
    public class ElvirenMembershipApiOptions
    {
        #region Properties
        public string BaseURL { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// Copies ConfigReader.ELVIRENMembershipApiHost once, when the object is built, so later
        /// changes to that value do not reach this instance.
        /// </summary>
        public ElvirenMembershipApiOptions()
        {
            BaseURL = ConfigReader.ELVIRENMembershipApiHost;
        }

        /// <summary>
        /// Takes the URL as given, without reading configuration.
        /// </summary>
        public ElvirenMembershipApiOptions(string baseURL)
        {
            BaseURL = baseURL;
        }
        #endregion
    }
}
