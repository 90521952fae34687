/*
 * Byte-backed kinds of accounting transaction numbered 1 to 7; vendor kinds are labelled as bills
 * and credits, and most customer kinds are labelled as repair order records.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	public enum AccountingTransactionType : byte
	{
    [Description("Vendor Bill")]
		VendorBill = 1,

    [Description("Vendor Credit")]
		VendorCredit = 2,

    /// <summary>
    /// CustomerJob is shown to users as "Repair Order Customer", not by its member name.
    /// </summary>
    [Description("Repair Order Customer")]
		CustomerJob = 3,

    [Description("Repair Order Invoice")]
		CustomerInvoice = 4,

    [Description("Repair Order Receipt")]
		CustomerPayment = 5,

    [Description("Repair Order Invoice Supplement")]
		CustomerInvoiceSupplement = 6,

    [Description("Deposit")]
    CustomerDeposit = 7
	}
}
