/*
 * Defines an accounting adapter. It is set up with an accounting group, connects and disconnects,
 * imports vendors, and exports vendors, vendor bills, vendor credits, repair orders, invoices and
 * payments. Every export kind has a list form and a single-package form. Each package passed in
 * exposes a settable ResultMessage, an ExportedName, or both.
 */
using System.Collections.Generic;
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public interface IAccountingAdapter
	{
		/// <summary>
		/// Receives the accounting group the adapter works against; AccountingAdapterBase takes the
		/// same type in its constructor.
		/// </summary>
		void Initialize(AccountingGroup accountingGroup);
		void Connect();
		void Disconnect();
		
		/// <summary>
		/// Returns vendors as domain objects, not packages, so they carry no facility ID or result
		/// message.
		/// </summary>
		List<AccountingVendor> ImportVendors();

		void ExportVendors(List<AccountingVendorPackage> accountingVendorPackages);
		void ExportVendor(AccountingVendorPackage accountingVendorPackage);

		void ExportVendorBills(List<AccountingVendorBillPackage> accountingVendorBillPackages);
		void ExportVendorBill(AccountingVendorBillPackage accountingVendorBillPackage);

        void ExportVendorCredits(List<AccountingVendorCreditPackage> accountingVendorCreditPackages);
		void ExportVendorCredit(AccountingVendorCreditPackage vendorCreditPackage);

		void ExportRepairOrders(List<AccountingRepairOrderPackage> accountingRepairOrderPackages);
		void ExportRepairOrder(AccountingRepairOrderPackage accountingRepairOrderPackage);

		void ExportRepairOrderInvoices(List<AccountingRepairOrderInvoicePackage> accountingRepairOrderInvoicePackages);
		void ExportRepairOrderInvoice(AccountingRepairOrderInvoicePackage accountingRepairOrderInvoicePackage);

        void ExportRepairOrderPayments(List<AccountingRepairOrderPaymentPackage> accountingRepairOrderPaymentPackages);
		void ExportRepairOrderPayment(AccountingRepairOrderPaymentPackage accountingRepairOrderPaymentPackage);
	}
}
