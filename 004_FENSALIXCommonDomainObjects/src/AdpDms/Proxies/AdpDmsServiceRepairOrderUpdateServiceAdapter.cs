/*
 * Thin wrappers over the ServiceRepairOrderUpdateService proxy: each call builds a new proxy for
 * the given URL and passes the credential's token and dealer ID, plus either a repair order number
 * to read or a repair order to update, and returns the service's save result.
 */
using System;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies
{
    public static class AdpDmsServiceRepairOrderUpdateServiceAdapter
    {
        public static serviceRepairOrderSaveResult Read(AdpProxyCredential adpProxyCredential, String adpRepairOrderNumber, string adpDmsServiceRepairOrderServiceUrl)
        {
            var proxy = new ServiceRepairOrderUpdateService(adpDmsServiceRepairOrderServiceUrl);
            return proxy.read(adpProxyCredential.Auth, adpProxyCredential.DealerID, adpRepairOrderNumber);
        }

        public static serviceRepairOrderSaveResult Update(AdpProxyCredential adpProxyCredential, serviceRepairOrder adpRo, string adpDmsServiceRepairOrderServiceUrl)
        {
            var proxy = new ServiceRepairOrderUpdateService(adpDmsServiceRepairOrderServiceUrl);
            return proxy.update(adpProxyCredential.Auth, adpProxyCredential.DealerID, adpRo);
        }
    }
}
