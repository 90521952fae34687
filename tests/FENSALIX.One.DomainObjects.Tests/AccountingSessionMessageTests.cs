/*
 * Checks that the accounting session response, MT3096Response, reads back from its XML. The first
 * test uses the latest version through XmlRoundTrip.Copy, which also requires the copy to write
 * the same XML again. The second test writes and reads at version 17, the version given to a
 * reader older than 18.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Common.DomainObjects;
using Xunit;

namespace FENSALIX.One.DomainObjects.Tests
{
    public class AccountingSessionMessageTests
    {
        [Fact]
        public void AccountingSessionMessageWithRepairOrdersAndVendorsReadsBackEqual()
        {
            var date = new DateTime(2024, 5, 6, 9, 30, 0);
            var session = new AccountingSessionSearchResult { ID = 8, GroupID = 3, GroupName = "North", WorkerDisplayName = "Pat Lee", AccountingPackageType = AccountingPackageType.QuickBooks, SessionBeginDateTime = date, SessionEndDateTime = date.AddMinutes(5), SessionStatus = AccountingSessionStatus.Completed, RepairFacilityID = 12 };
            var repairOrder = new AccountingRepairOrder { AccountingTransactionID = 40, TransactionDate = date, RepairOrderID = 100, RepairOrderNumber = "RO-100", RepairFacilityID = 12, InsuranceCompanyName = "Acme Mutual", Customer = new AccountingCustomer { CompanyName = "Lee Hauling", Email = "pat@example.com" } };
            var vendor = new AccountingVendor { ID = 2, AccountingGroupID = 3, Name = "Alpha Glass", AccountNumber = "A-1" };
            // The ten arguments are the session ID, the session, then the repair orders, invoices,
            // payments, vendors, bills, credits, deposits and facilities lists. Only the repair
            // order and vendor lists have entries.
            var message = new MT3096Response(8, session, new List<AccountingRepairOrder> { repairOrder }, new List<AccountingRepairOrderInvoice>(), new List<AccountingRepairOrderPayment>(),
                new List<AccountingVendor> { vendor }, new List<AccountingVendorBill>(), new List<AccountingVendorCredit>(), new List<AccountingDeposit>(), new List<RepairFacilitySearchResult>());

            var copy = XmlRoundTrip.Copy(message);

            // Checks a nested object: the customer inside the repair order must read back too.
            Assert.Equal("Lee Hauling", copy.RepairOrders.Single().Customer.CompanyName);
            Assert.Equal("Alpha Glass", copy.Vendors.Single().Name);
        }

        [Fact]
        public void AccountingSessionMessageForReaderBeforeVersion18ReadsBackWithoutDeposits()
        {
            var session = new AccountingSessionSearchResult { ID = 8, GroupID = 3, GroupName = "North", WorkerDisplayName = "Pat Lee", AccountingPackageType = AccountingPackageType.QuickBooks, SessionStatus = AccountingSessionStatus.Completed };
            var vendor = new AccountingVendor { ID = 2, AccountingGroupID = 3, Name = "Alpha Glass", AccountNumber = "A-1" };
            var message = new MT3096Response(8, session, new List<AccountingRepairOrder>(), new List<AccountingRepairOrderInvoice>(), new List<AccountingRepairOrderPayment>(),
                new List<AccountingVendor> { vendor }, new List<AccountingVendorBill>(), new List<AccountingVendorCredit>(), new List<AccountingDeposit>(), new List<RepairFacilitySearchResult>());

            var copy = new MT3096Response();
            // The same version number has to be passed to Serialize and to Deserialize, so both
            // sides use the same layout.
            copy.Deserialize(message.Serialize(17), 17);

            Assert.Equal("Alpha Glass", copy.Vendors.Single().Name);
            // The source's deposit list is empty too. This checks that reading version 17 leaves
            // Deposits as an empty list, since Assert.Empty fails on null.
            Assert.Empty(copy.Deposits);
        }
    }
}
