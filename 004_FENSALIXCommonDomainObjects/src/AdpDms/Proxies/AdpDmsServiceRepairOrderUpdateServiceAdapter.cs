using System;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies
{
    /// <summary>
    /// Thin wrappers that create a new web service proxy for each call, pointed at the given URL.
    /// </summary>
    public static class AdpDmsServiceRepairOrderUpdateServiceAdapter
    {
        public static serviceRepairOrderSaveResult Read(AdpProxyCredential adpProxyCredential, String adpRepairOrderNumber, string adpDmsServiceRepairOrderServiceUrl)
        {
            var proxy = new ServiceRepairOrderUpdateService(adpDmsServiceRepairOrderServiceUrl);
            // Read and Update both pass the shared credential's token and dealer id with each
            // call.
            var result = proxy.read(adpProxyCredential.Auth, adpProxyCredential.DealerID, adpRepairOrderNumber);
            return result;
        }

        public static serviceRepairOrderSaveResult Update(AdpProxyCredential adpProxyCredential, serviceRepairOrder adpRo, string adpDmsServiceRepairOrderServiceUrl)
        {
            var proxy = new ServiceRepairOrderUpdateService(adpDmsServiceRepairOrderServiceUrl);
            var result = proxy.update(adpProxyCredential.Auth, adpProxyCredential.DealerID, adpRo);
            return result;
        }
    }
}
