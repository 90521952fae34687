/*
 * Tests for accounting domain objects. Most pass through XmlRoundTrip.Copy or through Serialize
 * and Deserialize at a numbered version, checking what survives, what an older version leaves out,
 * and the formatted invoice number. A fixed date and NewDeposit's two-item deposit feed several
 * tests. For deposits, the older versions carry a summed amount in place of items.
 */
using System;
using System.Linq;
using FENSALIX.Common.DomainObjects;
using Xunit;

namespace FENSALIX.One.DomainObjects.Tests
{
    public class AccountingTests
    {
        private static readonly DateTime Date = new DateTime(2024, 5, 6, 9, 30, 0);

        [Fact]
        public void AccountingGroupMessageReadsBackEqual()
        {
            var group = new AccountingGroup
            {
                ID = 3, Name = "North", AccountingPackageType = AccountingPackageType.QuickBooks,
                QuickBooksCompanyFile = "books.qbw", CustomerFormatType = AccountingGroupCustomerFormatType.RepairOrderNumber,
                QuickBooksSalesTaxRateName = "State"
            };
            group.RepairFacilities.Add(new AccountingGroupRepairFacility { RepairFacilityID = 12, QuickBooksClassName = "Body", RepairFacilityNumber = "012" });
            group.Vendors.Add(new AccountingGroupVendor { VendorID = 2, VendorName = "Alpha Glass" });
            group.Vendors.Add(new AccountingGroupVendor { VendorID = 1, VendorName = "Zeta Parts", ExternalAccountingID = "80-1" });
            var overview = new AccountingWorkOverview { NumberVendorInvoices = 2, AmountVendorInvoices = 310.50m, NumberCustomerDeposits = 1, AmountCustomerDeposits = 75m };

            // The group and overview travel together inside one MT3000Response message. Both must
            // come back, including the vendor list and the customer-deposit amount.
            var message = XmlRoundTrip.Copy(new MT3000Response(group, overview));

            Assert.Equal("North", message.Group.Name);
            Assert.Equal(AccountingGroupCustomerFormatType.RepairOrderNumber, message.Group.CustomerFormatType);
            Assert.Equal(2, message.Group.Vendors.Count);
            Assert.Equal(75m, message.Overview.AmountCustomerDeposits);
        }

        [Fact]
        public void AccountingGroupWrittenForReaderBeforeVersion19KeepsAllVendors()
        {
            var group = new AccountingGroup { Name = "North" };
            group.Vendors.Add(new AccountingGroupVendor { VendorID = 2, VendorName = "Alpha Glass" });
            group.Vendors.Add(new AccountingGroupVendor { VendorID = 1, VendorName = "Zeta Parts", ExternalAccountingID = "80-1" });

            // Serializing at version 18 leaves the vendor names out of the text, yet the in-memory
            // group still holds both vendors afterwards.
            Assert.DoesNotContain("Alpha Glass", group.Serialize(18));
            Assert.Equal(2, group.Vendors.Count);
        }

        [Fact]
        public void AccountingTransactionsReadBackEqual()
        {
            var bill = new AccountingVendorBill { AccountingTransactionID = 41, AccountingTransactionRepairOrderID = 7, TransactionDate = Date, CreatedDate = Date.AddDays(-1), InvoiceNumber = "INV-88", RepairFacilityID = 12, VendorID = 2, ExternalAccountingID = "B-1" };
            bill.Items.Add(new AccountingVendorBillItem { ItemName = "Bumper", ItemDescription = "Front bumper", Quantity = 1, Amount = 250.456m });
            bill.Expenses.Add(new AccountingVendorExpense { AccountName = "Freight", Description = "Shipping", Amount = 15m });
            // 250.456 comes back as 250.46: the item amount is rounded to two places along the
            // write and read path.
            Assert.Equal(250.46m, XmlRoundTrip.Copy(bill).Items.Single().Amount);

            var credit = new AccountingVendorCredit { AccountingTransactionID = 42, AccountingTransactionRepairOrderID = 7, TransactionDate = Date, CreatedDate = Date, VendorCreditNumber = "CR-5", CreditMemoNumber = 9, RepairFacilityID = 12, VendorID = 2 };
            credit.Items.Add(new AccountingVendorCreditItem { ItemName = "Bumper", ItemDescription = "Returned", Quantity = 1, Amount = 50m });
            Assert.Equal("CR-5", XmlRoundTrip.Copy(credit).VendorCreditNumber);

            var invoice = new AccountingRepairOrderInvoice { AccountingTransactionID = 43, AccountingTransactionRepairOrderID = 7, RecognitionNumber = 2, RepairFacilityID = 12, InvoiceNumber = "RO-100", InvoiceDate = Date };
            invoice.Items.Add(new AccountingRepairOrderInvoiceItem { SalesItemCode = "LAB", ItemDescription = "Body labor", Quantity = 3, Amount = 180m, IsTaxable = true, TaxableAmount = 180m });
            // RecognitionNumber is a nullable byte, hence the cast in the expected value.
            Assert.Equal((byte?)2, XmlRoundTrip.Copy(invoice).RecognitionNumber);

            var payment = new AccountingRepairOrderPayment { AccountingTransactionID = 44, AccountingTransactionRepairOrderID = 7, RepairFacilityID = 12, PaymentMethodCode = "CHK", CustomerPaymentNumber = 1, CustomerPaymentTypeName = "Check", ReceiptDate = Date, Amount = 180m, IsAdjustment = true };
            Assert.True(XmlRoundTrip.Copy(payment).IsAdjustment);

            Assert.Equal(2, XmlRoundTrip.Copy(NewDeposit()).Items.Count);
        }

        [Fact]
        public void DepositForReaderBeforeVersion29CarriesSummedAmountAndKeepsItWhenWrittenAgain()
        {
            // At version 28 the deposit is written without its items. It carries a DepositAmount
            // that is the items' sum, 10.25 + 4.75 = 15.
            string xml = NewDeposit().Serialize(28);

            var copy = new AccountingDeposit();
            copy.Deserialize(xml, 28);

            Assert.Equal(15m, copy.DepositAmount);
            Assert.Empty(copy.Items);

            var again = new AccountingDeposit();
            // Writing the item-less copy at 28 again still carries 15, so the stored amount is
            // kept when no items remain to sum.
            again.Deserialize(copy.Serialize(28), 28);
            Assert.Equal((15m, 15m), (again.DepositAmount, copy.DepositAmount));
        }

        [Fact]
        public void AccountsReceivableResultForReaderBeforeVersion13ReadsBack()
        {
            var result = new AccountsReceivableSearchResult { RepairOrderID = 100, RepairOrderNumber = "RO-100", IsLinked = true, FileStatus = FileStatus.Closed, TotalReceiptAmount = 180m, Priority = new RepairOrderPriority { Name = "Normal", Color = "Green" } };

            var copy = new AccountsReceivableSearchResult();
            // Version 12 still carries the receipt total and the priority name.
            copy.Deserialize(result.Serialize(12), 12);

            Assert.Equal(180m, copy.TotalReceiptAmount);
            Assert.Equal("Normal", copy.Priority.Name);
        }

        [Fact]
        public void FormattedInvoiceNumberKeepsRecognitionSuffixWithinLength()
        {
            var invoice = new AccountingRepairOrderInvoice { InvoiceNumber = "1234567890", RecognitionNumber = 12 };
            // "-12" takes 3 of the 10 characters, so only the last 7 digits "4567890" remain.
            // Without the dash, "12" is appended and the last 10 characters "3456789012" are kept.
            Assert.Equal("4567890-12", invoice.GetFormattedInvoiceNumber(10));
            Assert.Equal("3456789012", invoice.GetFormattedInvoiceNumber(10, false));

            invoice.RecognitionNumber = 1;
            // With RecognitionNumber 1 the result has no suffix, only the last 6 digits "567890".
            Assert.Equal("567890", invoice.GetFormattedInvoiceNumber(6));
        }

        /// <summary>
        /// Two items whose amounts sum to 15. The version-28 test relies on that total.
        /// </summary>
        private static AccountingDeposit NewDeposit()
        {
            var deposit = new AccountingDeposit { AccountingTransactionID = 45, RepairFacilityID = 12, DepositID = 3, DepositDate = Date, DepositNumber = "D-3", DepositName = "Monday" };
            deposit.Items.Add(new AccountingDepositItem { ReceiptNumber = 1, ReceiptTypeName = "Cash", SourceName = "Lee", ReceiptDate = Date, Amount = 10.25m });
            deposit.Items.Add(new AccountingDepositItem { ReceiptNumber = 2, ReceiptTypeName = "Check", SourceName = "Kim", ReceiptDate = Date, Amount = 4.75m });
            return deposit;
        }
    }
}
