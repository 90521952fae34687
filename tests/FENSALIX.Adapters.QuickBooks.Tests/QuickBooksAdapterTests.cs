/*
 * Exercises the accounting adapter end to end against a temporary company XML file. Each test
 * exports vendors, repair orders, bills, invoices or payments through the adapter's Export
 * methods. It then opens its own ConnectionContext on the same file to read back exactly what was
 * stored. xUnit builds a new instance for every test, so the constructor gives each test its own
 * file and a connected adapter, and Dispose removes the file. Repair orders are exported before
 * the bills, invoices and payments that name them, because the stored transactions point at the
 * repair order's ExternalAccountingID.
 */
using System;
using System.Globalization;
using System.IO;
using FENSALIX.Adapters.Accounting;
using FENSALIX.Adapters.QuickBooks;
using FENSALIX.Framework;
using FENSALIX.One.DomainObjects;
using Xunit;

namespace FENSALIX.Adapters.QuickBooks.Tests
{
    /// <summary>
    /// Exports through QuickBooksAdapter as a caller does (Create, Connect, Export*, Disconnect) into a
    /// company file of the qbXML stand-in, and reads the records back from that file.
    /// </summary>
    public class QuickBooksAdapterTests : IDisposable
    {
        /// <summary>
        /// A new Guid in the name gives every test instance its own company file, so records never
        /// carry over between tests.
        /// </summary>
        private readonly string _companyFile = Path.Combine(Path.GetTempPath(), "qb-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly AccountingGroup _group;
        private readonly QuickBooksAdapter _adapter;

        public QuickBooksAdapterTests()
        {
            _group = new AccountingGroup
            {
                AccountingPackageType = AccountingPackageType.QuickBooks,
                QuickBooksCompanyFile = _companyFile,
                QuickBooksAccountsPayableAccountName = "Accounts Payable",
                QuickBooksAccountsReceivableAccountName = "Accounts Receivable",
                CustomerFormatType = AccountingGroupCustomerFormatType.VehicleOwner
            };
            // Connecting here means each test starts with a connected adapter.
            // Connect_WithoutCompanyFile builds a separate adapter for its failure case.
            _adapter = QuickBooksAdapter.Create(_group);
            _adapter.Connect();
        }

        public void Dispose()
        {
            // The adapter is disposed before its company file is deleted.
            _adapter.Dispose();
            File.Delete(_companyFile);
        }

        [Fact]
        public void ExportVendor_IsImportedBack()
        {
            var package = new AccountingVendorPackage(vendor("Midway Parts"));
            _adapter.ExportVendor(package);

            // ImportVendors reads from the same file, and Assert.Single proves the export wrote
            // exactly one vendor. The matching ID shows that ExportVendor wrote the assigned ID
            // back onto the package's vendor.
            var imported = _adapter.ImportVendors();
            Assert.Single(imported);
            Assert.Equal("Midway Parts", imported[0].Name);
            Assert.Equal(package.AccountingVendor.ExternalAccountingID, imported[0].ExternalAccountingID);
            Assert.Equal("Springfield", imported[0].Address.City);
        }

        [Fact]
        public void ExportRepairOrder_CustomerNameHeldByVendor_GetsNumberedName()
        {
            // The vendor export takes the name Acme Glass first, so the repair order customer
            // below collides with it.
            _adapter.ExportVendor(new AccountingVendorPackage(vendor("Acme Glass")));
            var repairOrder = this.repairOrder("Acme Glass", "RO100");

            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));

            // The customer receives the taken name with " 1" appended, and that numbered name
            // becomes its ExternalAccountingID.
            Assert.Equal("Acme Glass 1", repairOrder.Customer.ExternalAccountingID);
            // The job is stored under the full name "Acme Glass 1:RO100", which is the customer
            // name, a colon, and the RO number. Its ParentListID resolves back to the numbered
            // customer.
            Assert.Equal("Acme Glass 1", _adapter.LookupCustomerName(query<QuickBooksCustomer, CustomerQueryRequest>(new CustomerQueryRequest { FullName = "Acme Glass 1:RO100" }).ParentListID));
        }

        [Fact]
        public void ExportVendorBill_IsStoredOnceAndReadBack()
        {
            var vendorPackage = new AccountingVendorPackage(vendor("Midway Parts"));
            _adapter.ExportVendor(vendorPackage);
            var repairOrder = this.repairOrder("Jane Roe Body", "RO200");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var bill = new AccountingVendorBill { InvoiceNumber = "INV-77", TransactionDate = new DateTime(2024, 3, 5) };
            bill.Items.Add(new AccountingVendorBillItem { ItemName = "Parts", ItemDescription = "Bumper", Quantity = 1, Amount = 120.50m });
            bill.Expenses.Add(new AccountingVendorExpense { AccountName = "Freight", Description = "Shipping", Amount = 15m });
            var package = new AccountingVendorBillPackage(bill, vendorPackage.AccountingVendor, repairOrder);

            // The same package is exported twice. The second call only marks the bill IsDuplicate,
            // and the TxnID query below would fail its Single check if a second bill had been
            // written.
            _adapter.ExportVendorBill(package);
            _adapter.ExportVendorBill(package);

            Assert.True(bill.IsDuplicate);
            var stored = query<QuickBooksVendorBill, BillQueryRequest>(new BillQueryRequest { TxnID = bill.ExternalAccountingID });
            Assert.Equal("INV-77", stored.ReferenceNumber);
            Assert.Equal(vendorPackage.AccountingVendor.ExternalAccountingID, stored.VendorListID);
            // The bill's customer is the job, so CustomerListID matches the repair order's ID
            // rather than the customer's.
            Assert.Equal(repairOrder.ExternalAccountingID, stored.CustomerListID);
            // Bill items land in BillLines and expenses in Expenses, and each keeps its amount.
            Assert.Equal(120.50m, stored.BillLines[0].Amount);
            Assert.Equal(15m, stored.Expenses[0].Amount);
        }

        [Fact]
        public void ExportVendorBill_WithStaleID_FindsTheStoredBill()
        {
            var vendorPackage = new AccountingVendorPackage(vendor("Midway Parts"));
            _adapter.ExportVendor(vendorPackage);
            var repairOrder = this.repairOrder("Jane Roe Body", "RO210");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            _adapter.ExportVendorBill(new AccountingVendorBillPackage(bill("INV-78", 15m), vendorPackage.AccountingVendor, repairOrder));
            // This bill carries the same number INV-78 but a preset ExternalAccountingID, so
            // finding the stored bill cannot depend on that ID.
            var again = bill("INV-78", 15m);
            again.ExternalAccountingID = "80000099-1";

            _adapter.ExportVendorBill(new AccountingVendorBillPackage(again, vendorPackage.AccountingVendor, repairOrder));

            // IsDuplicate shows the stored bill was found anyway, and the RefNumber query
            // returning exactly one bill shows no second INV-78 was written.
            Assert.True(again.IsDuplicate);
            Assert.Equal("INV-78", query<QuickBooksVendorBill, BillQueryRequest>(new BillQueryRequest { RefNumber = "INV-78" }).ReferenceNumber);
        }

        [Fact]
        public void ExportVendorBill_UnderCommaDecimalCulture_StoresAndReadsBackExpenseAmount()
        {
            var vendorPackage = new AccountingVendorPackage(vendor("Midway Parts"));
            _adapter.ExportVendor(vendorPackage);
            var repairOrder = this.repairOrder("Jane Roe Body", "RO220");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var bill = this.bill("INV-79", 15.25m);

            // de-DE writes decimals with a comma. Reading 15.25 back after the original culture is
            // restored shows the export did not write "15,25" into the file.
            underCommaDecimalCulture(() => _adapter.ExportVendorBill(new AccountingVendorBillPackage(bill, vendorPackage.AccountingVendor, repairOrder)));

            Assert.Equal(15.25m, query<QuickBooksVendorBill, BillQueryRequest>(new BillQueryRequest { TxnID = bill.ExternalAccountingID }).Expenses[0].Amount);
            QuickBooksVendorBill stored = null;
            // Reading while de-DE is current must also give 15.25, which covers the parsing side
            // of the round trip.
            underCommaDecimalCulture(() => stored = query<QuickBooksVendorBill, BillQueryRequest>(new BillQueryRequest { TxnID = bill.ExternalAccountingID }));
            Assert.Equal(15.25m, stored.Expenses[0].Amount);
        }

        [Fact]
        public void ExportRepairOrderInvoice_UnderCommaDecimalCulture_StoresLineAmount()
        {
            var repairOrder = this.repairOrder("Jane Roe Body", "RO310");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var invoice = this.invoice("3101", 250.75m);

            // The same culture check applies to invoice lines: 250.75 exported under de-DE must
            // read back as 250.75.
            underCommaDecimalCulture(() => _adapter.ExportRepairOrderInvoice(new AccountingRepairOrderInvoicePackage(invoice, repairOrder)));

            Assert.Equal(250.75m, query<QuickBooksCustomerInvoice, InvoiceQueryRequest>(new InvoiceQueryRequest { TxnID = invoice.ExternalAccountingID }).InvoiceLines[0].Amount);
        }

        [Fact]
        public void ExportRepairOrderInvoiceAndPayment_AreStoredOnTheJob()
        {
            var repairOrder = this.repairOrder("Jane Roe Body", "RO300");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var invoice = this.invoice("3001", 250m);
            _adapter.ExportRepairOrderInvoice(new AccountingRepairOrderInvoicePackage(invoice, repairOrder));
            var payment = new AccountingRepairOrderPayment { Amount = 250m, ReceiptDate = new DateTime(2024, 3, 7), ReferenceNumber = "CHK 55", PaymentMethodCode = "Check", CustomerPaymentNumber = 1 };
            _adapter.ExportRepairOrderPayment(new AccountingRepairOrderPaymentPackage(payment, repairOrder));
            // A repeated export of invoice 3001 after the payment must not throw. The first
            // invoice and the payment are still read back below by their own TxnIDs.
            _adapter.ExportRepairOrderInvoice(new AccountingRepairOrderInvoicePackage(this.invoice("3001", 250m), repairOrder));

            var storedInvoice = query<QuickBooksCustomerInvoice, InvoiceQueryRequest>(new InvoiceQueryRequest { TxnID = invoice.ExternalAccountingID });
            Assert.Equal(repairOrder.ExternalAccountingID, storedInvoice.CustomerListID);
            Assert.Equal(250m, storedInvoice.InvoiceLines[0].Amount);
            var storedPayment = query<QuickBooksCustomerPayment, ReceivePaymentQueryRequest>(new ReceivePaymentQueryRequest { TxnID = payment.ExternalAccountingID });
            Assert.Equal(250m, storedPayment.Amount);
            Assert.Equal("CHK 55", storedPayment.ReferenceNumber);
            // The memo holds CustomerPaymentNumber 1 padded to three digits, "001".
            Assert.Equal("001", storedPayment.Memo);
        }

        [Fact]
        public void RefusedExports_RaiseTheAdaptersErrorText()
        {
            var unknownVendor = vendor("Nobody Supply");
            // This vendor was never exported, so no vendor in the file carries its preset ID and
            // the bill export is refused.
            unknownVendor.ExternalAccountingID = "80000099-1";
            var repairOrder = this.repairOrder("Jane Roe Body", "RO400");
            _adapter.ExportRepairOrder(new AccountingRepairOrderPackage(_group, repairOrder));
            var bill = new AccountingVendorBill { InvoiceNumber = "INV-9", TransactionDate = new DateTime(2024, 3, 5) };
            bill.Expenses.Add(new AccountingVendorExpense { AccountName = "Freight", Description = "Shipping", Amount = 15m });

            var billError = Assert.Throws<FENSALIXAccountingExportException>(() =>
                _adapter.ExportVendorBill(new AccountingVendorBillPackage(bill, unknownVendor, repairOrder)));
            // The message starts with the adapter's own text, naming the bill's invoice number.
            Assert.StartsWith("Error adding QuickBooks vendor bill - INV-9.", billError.Message);

            // The job is deactivated directly in the file through a second connection, so the
            // invoice export below meets an inactive job.
            var job = query<QuickBooksCustomer, CustomerQueryRequest>(new CustomerQueryRequest { ListID = repairOrder.ExternalAccountingID });
            job.IsActive = false;
            using (var connection = new ConnectionContext(_companyFile, string.Empty))
            {
                Assert.True(connection.Upsert(job).StatusCode < 1000);
            }
            var invoiceError = Assert.Throws<FENSALIXAccountingExportException>(() =>
                _adapter.ExportRepairOrderInvoice(new AccountingRepairOrderInvoicePackage(invoice("4001", 80m), repairOrder)));
            // This message names the repair order number RO400, not the invoice number 4001.
            Assert.StartsWith("Error adding QuickBooks invoice - RO400.", invoiceError.Message);
        }

        [Fact]
        public void Connect_WithoutCompanyFile_RaisesConnectionError()
        {
            // With an empty company file path, Connect fails with the connection message. The
            // constructor's adapter is untouched because a new adapter is created here.
            _group.QuickBooksCompanyFile = string.Empty;
            var error = Assert.Throws<FENSALIXAccountingExportException>(() => QuickBooksAdapter.Create(_group).Connect());
            Assert.StartsWith("The system cannot connect to QuickBooks", error.Message);
        }

        /// <summary>
        /// Reads through a separate connection, bypassing the adapter. Assert.Single fails unless
        /// exactly one record matches and returns that record. The using block disposes the
        /// connection.
        /// </summary>
        private TEntity query<TEntity, TRequest>(TRequest request)
            where TEntity : QuickBooksEntityBase, new()
            where TRequest : RequestBase
        {
            using (var connection = new ConnectionContext(_companyFile, string.Empty))
            {
                return Assert.Single(connection.ExecuteQuery<TEntity, TRequest>(request).List);
            }
        }

        /// <summary>
        /// Sets de-DE, whose decimal separator is a comma, only while the action runs. The finally
        /// block restores the previous culture even if the action throws, so the asserts and later
        /// tests see the original culture.
        /// </summary>
        private static void underCommaDecimalCulture(Action action)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Builds a bill with no items and a single Freight expense of the given amount.
        /// </summary>
        private AccountingVendorBill bill(string number, decimal freight)
        {
            var result = new AccountingVendorBill { InvoiceNumber = number, TransactionDate = new DateTime(2024, 3, 5) };
            result.Expenses.Add(new AccountingVendorExpense { AccountName = "Freight", Description = "Shipping", Amount = freight });
            return result;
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

        /// <summary>
        /// Every repair order uses customer ID 7 and RepairOrderID 900. Only the company name and
        /// RO number vary, and those decide the stored customer and job names.
        /// </summary>
        private AccountingRepairOrder repairOrder(string companyName, string number)
        {
            var customer = new AccountingCustomer { ID = 7, IsIndividual = false, CompanyName = companyName };
            return new AccountingRepairOrder { RepairOrderNumber = number, RepairOrderID = 900, Customer = customer, Description = "Front end" };
        }

        private AccountingRepairOrderInvoice invoice(string number, decimal amount)
        {
            var result = new AccountingRepairOrderInvoice { InvoiceNumber = number, InvoiceDate = new DateTime(2024, 3, 6) };
            result.Items.Add(new AccountingRepairOrderInvoiceItem { SalesItemCode = "Labor", ItemDescription = "Body labor", Quantity = 1, Amount = amount });
            return result;
        }
    }
}
