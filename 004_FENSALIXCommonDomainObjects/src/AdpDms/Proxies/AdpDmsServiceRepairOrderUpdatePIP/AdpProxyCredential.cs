/*
 * Bundles the login for the repair order update service: the constructor copies the user ID and
 * password from the common configuration into an authenticationToken and creates a new dealerId.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP
{
    public class AdpProxyCredential
    {
        public authenticationToken Auth;
        public dealerId DealerID;

        public AdpProxyCredential()
        {
            Auth = new authenticationToken() { username = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId, password = CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password };
            DealerID = new dealerId();
        }
    }
}
