using FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP;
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
            string first = AdpDmsCustomerSaveServiceAdapter.GetNewCustomerNumber(credential, CustomerSaveServiceUrl).customerNumber;
            string second = AdpDmsCustomerSaveServiceAdapter.GetNewCustomerNumber(credential, CustomerSaveServiceUrl).customerNumber;
            Assert.StartsWith("D77-", first);
            Assert.NotEqual(first, second);

            var customer = new customerParty { name1 = new customerPartyName { fullName = "DOE,JANE", nameType = nameType.Person, nameTypeSpecified = true } };
            customerSaveResult saved = AdpDmsCustomerSaveServiceAdapter.Insert(credential, customer, CustomerSaveServiceUrl);
            Assert.Equal(resultCode.success, saved.code);
            customerReadResult read = AdpDmsCustomerSaveServiceAdapter.Read(credential, CustomerSaveServiceUrl, saved.customerParty.id.value);
            Assert.Equal("DOE,JANE", read.customerParty.name1.fullName);
        }
    }
}
