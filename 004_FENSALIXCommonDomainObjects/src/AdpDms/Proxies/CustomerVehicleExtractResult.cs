/*
 * Pairs one customer number string with a contact and a list of vehicles, as public fields with no
 * logic.
 */
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies
{
    using AdpDmsCustomerVehicleSearchExtractPIP;
    using System.Collections.Generic;

    public class CustomerVehicleExtractResult
    {
        public string AdpCustNo;
        public Contact FensalixContact;
        public List<Vehicle> FensalixVehicles;
    }
}
