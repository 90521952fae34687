/*
 * Runs the online accounting adapter against an in-process Server. Each test instance starts the
 * server on a fixed local port and disposes it afterwards, and the adapter connects through it
 * during construction. Tests export through the adapter, then read what the server stored by
 * querying its Store directly and parsing the XML response in the v3 namespace. Both classes share
 * one collection so xUnit never runs them at the same time, since each starts a server on the same
 * port.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using FENSALIX.Adapters.Accounting;
using FENSALIX.Framework;
using FENSALIX.One.DomainObjects;
using QuickBooksOnlineServer;
using Xunit;

namespace FENSALIX.Adapters.QuickBooksOnline.Tests
{
    /// <summary>
    /// Exports through QuickBooksOnlineAdapter as a caller does (Create, Connect through the
    /// authorization dialog, Export*, Disconnect) to the replacement server, which runs with the
    /// adapter's default settings (127.0.0.1:8731 and its consumer key and secret).
    /// </summary>
    [Collection("QuickBooks Online server")]
    public class QuickBooksOnlineAdapterTests : IDisposable
    {
        /// <summary>
        /// Shared with the signature tests, so their server listens on the same port and expects
        /// the same key.
        /// </summary>
        internal const int Port = 8731;
        internal const string ConsumerKey = "YOUR_CONSUMER_KEY";
        /// <summary>
        /// Stored records come back in this namespace, so every element lookup below must be
        /// qualified with it.
        /// </summary>
        private static readonly XNamespace V3 = "http://schema.intuit.com/finance/v3";
        /// <summary>
        /// The server gets the key and secret the adapter signs with, so the constructor's Connect
        /// is accepted.
        /// </summary>
        private readonly Server _server = new Server(Port, ConsumerKey, "YOUR_CONSUMER_SECRET", null);
        private readonly AccountingGroup _group;
        private readonly QuickBooksOnlineAdapter _adapter;

        public QuickBooksOnlineAdapterTests()
        {
            _server.Start();
            _group = Group();
            _adapter = QuickBooksOnlineAdapter.Create(_group, "http://127.0.0.1:" + Port);
            _adapter.Connect();
        }

        public void Dispose()
        {
            _adapter.Disconnect();
            _server.Dispose();
        }

        /// <summary>
        /// Internal and static so the signature tests can build the same group without creating
        /// this class or its server.
        /// </summary>
        internal static AccountingGroup Group()
        {
            return new AccountingGroup
            {
                AccountingPackageType = AccountingPackageType.QuickBooksOnline,
                QuickBooksAccountsPayableAccountName = "2000",
                QuickBooksAccountsReceivableAccountName = "1200",
                QuickBooksSalesTaxRateName = "TAX",
                CustomerFormatType = AccountingGroupCustomerFormatType.VehicleOwner
            };
        }

        [Fact]
        public void ExportVendor_IsImportedBack()
        {
            var package = new AccountingVendorPackage(vendor("Midway Parts"));
            _adapter.ExportVendor(package);

            // The import is not asserted to hold one vendor; the vendor is picked by the ID the
            // export wrote back onto it.
            var imported = _adapter.ImportVendors().Single(v => v.ExternalAccountingID == package.AccountingVendor.ExternalAccountingID);
            Assert.Equal("Midway Parts", imported.Name);
            Assert.Equal("Springfield", imported.Address.City);
        }

        [Fact]
        public void ExportVendor_NameHeldByCustomer_GetsNumberedName()
        {
            // Exporting the repair order first creates a customer named Acme Glass, so the vendor
            // export has to take the next free numbered name.
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder("Acme Glass", "RO100")));
            var package = new AccountingVendorPackage(vendor("Acme Glass"));

            _adapter.ExportVendor(package);

            Assert.Equal("Acme Glass 1", package.ExportedName);
        }

        [Fact]
        public void ExportVendor_NumberedName_IsImportedWithItsStreet()
        {
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder("Acme Glass", "RO110")));
            var package = new AccountingVendorPackage(vendor("Acme Glass"));
            _adapter.ExportVendor(package);

            // The numbered vendor reads back under its numbered name and keeps the street from its
            // original address.
            var imported = _adapter.ImportVendors().Single(v => v.ExternalAccountingID == package.AccountingVendor.ExternalAccountingID);
            Assert.Equal("Acme Glass 1", imported.Name);
            Assert.Equal("12 Main St", imported.Address.StreetAddress);
        }

        [Fact]
        public void ExportVendorBill_IsStoredOnceForVendorAndJob()
        {
            var vendorPackage = new AccountingVendorPackage(vendor("Lakeside Supply"));
            _adapter.ExportVendor(vendorPackage);
            var repairOrder = this.repairOrder("Acme Glass", "RO200");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var bill = new AccountingVendorBill { InvoiceNumber = "INV-77", TransactionDate = new DateTime(2024, 3, 5) };
            bill.Expenses.Add(new AccountingVendorExpense { AccountName = "Freight", Description = "Shipping", Amount = 15m });
            var package = new AccountingVendorBillPackage(bill, vendorPackage.AccountingVendor, repairOrder);

            // Exporting the same package twice must leave one bill: the second call only marks it
            // IsDuplicate, and single() fails if the DocNumber query finds two.
            _adapter.ExportVendorBill(package);
            _adapter.ExportVendorBill(package);

            Assert.True(bill.IsDuplicate);
            XElement stored = single("select * from Bill where DocNumber = 'INV-77'");
            Assert.Equal(vendorPackage.AccountingVendor.ExternalAccountingID, (string)stored.Element(V3 + "VendorRef"));
            // TotalAmt comes back as text with two decimals, so 15m reads "15.00".
            Assert.Equal("15.00", (string)stored.Element(V3 + "TotalAmt"));
            // Exactly one CustomerRef appears anywhere inside the bill, and it points at the job.
            Assert.Equal(repairOrder.ExternalAccountingID, (string)stored.Descendants(V3 + "CustomerRef").Single());
        }

        [Fact]
        public void ExportInvoiceAndPayment_AreStoredOnTheJob()
        {
            var repairOrder = this.repairOrder("Jane Roe Body", "RO300");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var invoice = new AccountingRepairOrderInvoice { InvoiceNumber = "3001", InvoiceDate = new DateTime(2024, 3, 6) };
            invoice.Items.Add(new AccountingRepairOrderInvoiceItem { SalesItemCode = "Labor", ItemDescription = "Body labor", Quantity = 1, Amount = 250m, IsTaxable = true });
            _adapter.ExportRepairOrderInvoice(new AccountingRepairOrderInvoicePackage(invoice, repairOrder));
            var payment = new AccountingRepairOrderPayment { Amount = 250m, ReceiptDate = new DateTime(2024, 3, 7), ReferenceNumber = "CHK 55", PaymentMethodCode = "Check", CustomerPaymentNumber = 1 };
            _adapter.ExportRepairOrderPayment(new AccountingRepairOrderPaymentPackage(payment, repairOrder));

            XElement storedInvoice = single("select * from Invoice where Id = '" + invoice.ExternalAccountingID + "'");
            Assert.Equal(repairOrder.ExternalAccountingID, (string)storedInvoice.Element(V3 + "CustomerRef"));
            Assert.Equal("250.00", (string)storedInvoice.Element(V3 + "TotalAmt"));
            XElement storedPayment = single("select * from Payment where Id = '" + payment.ExternalAccountingID + "'");
            Assert.Equal(repairOrder.ExternalAccountingID, (string)storedPayment.Element(V3 + "CustomerRef"));
            Assert.Equal("CHK 55", (string)storedPayment.Element(V3 + "PaymentRefNum"));
            // The payment keeps its method as a reference: PaymentMethodRef must equal the Id of
            // the stored PaymentMethod named Check.
            Assert.Equal(single("select * from PaymentMethod where Name = 'Check'").Element(V3 + "Id").Value, (string)storedPayment.Element(V3 + "PaymentMethodRef"));
        }

        private XElement single(string query)
        {
            // Parses the server's query XML and takes the children of QueryResponse. Single fails
            // the test unless the query matched exactly one record.
            return XElement.Parse(_server.Store.Query(query).Xml).Element(V3 + "QueryResponse").Elements().Single();
        }

        private static AccountingVendor vendor(string name)
        {
            var result = new AccountingVendor { Name = name };
            result.Address.StreetAddress = "12 Main St";
            result.Address.City = "Springfield";
            result.Address.StateCode = "IL";
            result.Address.Zip = "62701";
            return result;
        }

        private AccountingRepairOrder repairOrder(string companyName, string number)
        {
            var customer = new AccountingCustomer { ID = 7, IsIndividual = false, CompanyName = companyName };
            return new AccountingRepairOrder { RepairOrderNumber = number, RepairOrderID = 900, Customer = customer, Description = "Front end" };
        }
    }

    /// <summary>
    /// Shares the collection so this class's server never runs alongside the main test class's
    /// server on the same port.
    /// </summary>
    [Collection("QuickBooks Online server")]
    public class QuickBooksOnlineSignatureTests
    {
        [Fact]
        public void Connect_SignedWithAnotherSecret_IsRefused()
        {
            // Same port and key, but a secret the adapter does not sign with, so the server
            // refuses Connect and its signature_invalid text surfaces in the exception.
            using (var server = new Server(QuickBooksOnlineAdapterTests.Port, QuickBooksOnlineAdapterTests.ConsumerKey, "another secret", null))
            {
                server.Start();
                var adapter = QuickBooksOnlineAdapter.Create(QuickBooksOnlineAdapterTests.Group(), "http://127.0.0.1:" + QuickBooksOnlineAdapterTests.Port);

                var error = Assert.Throws<FENSALIXException>(() => adapter.Connect());
                Assert.Contains("signature_invalid", error.Message);
            }
        }
    }
}
