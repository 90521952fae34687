/*
 * Calls the dealer-system service adapters at the URLs from TestSettings. It checks customer
 * numbering and saving, a repair order update feeding the customer-vehicle lookup, and the parts
 * detail extract. The second test chains its calls: the inserted customer's id becomes the repair
 * order's party id, and GetCustomerVehicle later reads that customer and the vehicle back through
 * the search extract.
 */
using System.Linq;
using FENSALIX.Common.DomainObjects.AdpDms;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP;
using Ro = FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP;
using Xunit;

namespace FENSALIX.Common.DomainObjects.Tests
{
    public class AdpDmsTests
    {
        private static readonly string CustomerSaveServiceUrl = TestSettings.CustomerSaveServiceUrl;

        [Fact]
        public void CustomerSaveServiceHandsOutNumbersAndKeepsInsertedCustomers()
        {
            var credential = new AdpProxyCredential("D77");
            // Two requests for the same dealer must give different numbers, each starting with the
            // dealer id and a dash.
            string first = AdpDmsCustomerSaveServiceAdapter.GetNewCustomerNumber(credential, CustomerSaveServiceUrl).customerNumber;
            string second = AdpDmsCustomerSaveServiceAdapter.GetNewCustomerNumber(credential, CustomerSaveServiceUrl).customerNumber;
            Assert.StartsWith("D77-", first);
            Assert.NotEqual(first, second);

            var customer = new customerParty { name1 = new customerPartyName { fullName = "DOE,JANE", nameType = nameType.Person, nameTypeSpecified = true } };
            customerSaveResult saved = AdpDmsCustomerSaveServiceAdapter.Insert(credential, customer, CustomerSaveServiceUrl);
            Assert.Equal(resultCode.success, saved.code);
            // Reading by the id that Insert returned gives back the stored name, so the id comes
            // from the insert.
            customerReadResult read = AdpDmsCustomerSaveServiceAdapter.Read(credential, CustomerSaveServiceUrl, saved.customerParty.id.value);
            Assert.Equal("DOE,JANE", read.customerParty.name1.fullName);
        }

        // Repair order 5001 of dealer D77 is in the SOAP stand-in's seed, with two parts.
        [Fact]
        public void UpdatedRepairOrderGivesItsCustomerAndVehicleThroughTheSearchExtract()
        {
            var customer = new customerParty { name1 = new customerPartyName { fullName = "LEE,SAM", nameType = nameType.Person, nameTypeSpecified = true } };
            // This customer number is what links the repair order below to the inserted customer.
            string customerNumber = AdpDmsCustomerSaveServiceAdapter.Insert(new AdpProxyCredential("D77"), customer, CustomerSaveServiceUrl).customerParty.id.value;
            var credential = new Ro.AdpProxyCredential();
            credential.DealerID.dealerId1 = "D77";
            var repairOrder = new Ro.serviceRepairOrder
            {
                roNumber = "5001",
                customerParty = new Ro.customerParty { partyID = new Ro.partyID { id = customerNumber } },
                vehicle = new Ro.vehicle { vehicleID = "V9002", vin = "2T1BU4EE9DC012345" },
            };
            Assert.Equal(Ro.resultCode.success, AdpDmsServiceRepairOrderUpdateServiceAdapter.Update(credential, repairOrder, TestSettings.RepairOrderServiceUrl).code);

            AdpDmsRepairOrderLogicResult found = AdpDmsRepairOrderLogic.GetCustomerVehicle("D77", "5001", TestSettings.RepairOrderServiceUrl, TestSettings.CustomerVehicleSearchExtractUrl);
            // The full name "LEE,SAM" comes back split, with LEE as the last name.
            Assert.Equal("LEE", found.FensalixContact.Name.LastName);
            Assert.Equal("2T1BU4EE9DC012345", found.FensalixVehicle.Vin);
            // A repair order number the service does not hold yields null rather than an
            // exception.
            Assert.Null(AdpDmsRepairOrderLogic.GetCustomerVehicle("D77", "5999", TestSettings.RepairOrderServiceUrl, TestSettings.CustomerVehicleSearchExtractUrl));
        }

        [Fact]
        public void RepairOrderDetailExtractGivesThePartsOrderedOnTheRepairOrder()
        {
            var parts = AdpDmsServiceRepairOrderDetailExtractAdapter.GetParts("D77", "5001", TestSettings.RepairOrderDetailExtractUrl);
            Assert.Equal(new[] { "04711-SDA-A90ZZ", "71190-SDA-A00" }, parts.Select(p => p.OemNumber));
            // Parts come back in the order asserted above. The second part has list price 96.10, 2
            // ordered and none filled.
            Assert.Equal(96.10m, parts[1].InvoiceListPrice);
            Assert.Equal(2, parts[1].QuantityOrdered);
            Assert.Equal(0, parts[1].QuantityFilled);
        }
    }
}
