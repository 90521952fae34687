/*
 * Thin static wrappers over the customer save web service. Each call builds a fresh
 * CustomerSaveService for the given URL, forwards the credential's Auth, DealerID and User with
 * the operation's own arguments, and returns the service result unchanged.
 */
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP
{
    public class AdpDmsCustomerSaveServiceAdapter
    {
        public static customerNumberResult GetNewCustomerNumber(AdpProxyCredential credential, string adpDmsCustomerSaveServiceUrl)
        {
            // No client is cached, so each call does its own setup and shares no state with the
            // others.
            var adp = new CustomerSaveService(adpDmsCustomerSaveServiceUrl);
            return adp.getCustomerNumber(credential.Auth, credential.DealerID, credential.User);
        }

        public static customerSaveResult Insert(AdpProxyCredential credential, customerParty adpCustomer, string adpDmsCustomerSaveServiceUrl)
        {
            var adp = new CustomerSaveService(adpDmsCustomerSaveServiceUrl);
            return adp.insert(credential.Auth, credential.DealerID, credential.User, adpCustomer);
        }

        public static customerReadResult Read(AdpProxyCredential credential, string adpDmsCustomerSaveServiceUrl, string adpCustNo)
        {
            var adp = new CustomerSaveService(adpDmsCustomerSaveServiceUrl);
            return adp.read(credential.Auth, credential.DealerID, credential.User, adpCustNo);
        }

        public static customerSaveResult Update(AdpProxyCredential credential, customerParty adpCustomer, string adpDmsCustomerSaveServiceUrl)
        {
            var adp = new CustomerSaveService(adpDmsCustomerSaveServiceUrl);
            // Update sends a null update password; credential.Password is not used by any of these
            // calls.
            updatePassword password = null;
            return adp.update(credential.Auth, credential.DealerID, credential.User, password, adpCustomer);
        }
    }
}
