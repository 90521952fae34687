/*
 * Twelve item kinds numbered 1 to 12, each with display text from its Description attribute; no
 * member has the value 0, so an ItemType field left at its default matches none of them.
 */
using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	public enum ItemType
	{
    [Description("Customer Visit")]
		CustomerVisit		= 1,

    [Description("Repair Order")]
		RepairOrder			= 2,

    [Description("Purchase Order")]
		PurchaseOrder	= 3,

    [Description("Lead")]
		Lead    = 4,

    [Description("Invoice")]
		Invoice   = 5,

    [Description("Credit Memo")]
		CreditMemo  = 6,

    [Description("Labor Assignment")]
		LaborAssignment  = 7,

    [Description("Customer Payment")]
		CustomerPayment  = 8,

    [Description("Pathways Workfile")]
		PathwaysWorkfile = 9,

    [Description("Assignment")]
		Assignment  = 10,

    [Description("Workfile Archive Search")]
		WorkfileArchiveSearch = 11,

    [Description("Deposit")]
    Deposit = 12
	}
}
