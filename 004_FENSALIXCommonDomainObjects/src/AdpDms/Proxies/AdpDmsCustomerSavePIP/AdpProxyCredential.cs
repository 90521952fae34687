/*
 * Builds the login, dealer and user objects the ADP proxies expect. It reads the user id and
 * password from the common configuration section each time one is created, and takes only the
 * dealer id from the caller.
 */
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP
{
    public class AdpProxyCredential
    {
        public authenticationToken Auth;
        public dealerId DealerID;
        public userId User;
        public updatePassword Password;

        public AdpProxyCredential(string dealerID) : this()
        {
            // Runs after this() has created DealerID, so the assignment has an object to write
            // into.
            DealerID.dealerId1 = dealerID;
        }

        private AdpProxyCredential()
        {
            Auth = new authenticationToken
            {
                username = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId,
                password = CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password,
            };
            DealerID = new dealerId();
            // The same configured user id serves as the auth username and as userId1.
            User = new userId
            {
                userId1 = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId,
            };
            Password = new updatePassword
            {
                password = CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password,
            };

        }
    }
}
