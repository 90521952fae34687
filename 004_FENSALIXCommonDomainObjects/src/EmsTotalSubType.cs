using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate totaling sub types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// 1, 18, AAH, BM, BTR, CA, CC, CE, D2, D8, ECT, F7, M8, N, PN, RP, SM, T, T2, TR, TT
	/// </remarks>
	public static class EmsTotalSubType
	{
		/// <summary>
		/// The total sub type for the total of an individual line item.
		/// </summary>
		public const string LineItemTotal = "1";

		/// <summary>
		/// The total sub type for prepaid items amount.
		/// </summary>
		public const string PrepaidItemsAmount = "18";

		/// <summary>
		/// The total sub type for the replacement amount.
		/// </summary>
		public const string ReplacementAmount = "AAH";

		/// <summary>
		/// The total sub type for the adjustment amount.
		/// </summary>
		public const string Adjustment = "BM";

		/// <summary>
		/// The total sub type for betterment.
		/// </summary>
		public const string Betterment = "BTR";

		/// <summary>
		/// The total sub type for the core adjustment.
		/// </summary>
		public const string CoreAdjustment = "CA";

		/// <summary>
		/// The total sub type for the core charge amount.
		/// </summary>
		public const string CoreCharge = "CC";

		/// <summary>
		/// The total sub type for the summary amount.
		/// </summary>
		public const string SummaryAmount = "CE";

		/// <summary>
		/// The total sub type for the deductible amount.
		/// </summary>
		public const string DeductibleAmount = "D2";

		/// <summary>
		/// The total sub type for the discount amount.
		/// </summary>
		public const string DiscountAmount = "D8";

		/// <summary>
		/// The total sub type for the subtotal amount.
		/// </summary>
		public const string Subtotal = "ECT";

		/// <summary>
		/// The total sub type for the sales tax amount.
		/// </summary>
		public const string SalesTax = "F7";

		/// <summary>
		/// The total sub type for the mark-up amount.
		/// </summary>
		public const string MarkupAmount = "M8";

		/// <summary>
		/// The total sub type for the prior net invoice total.
		/// </summary>
		public const string PriorNetInvoiceTotal = "ML";

		/// <summary>
		/// The total sub type for the net amount.
		/// </summary>
		public const string Net = "N";

		/// <summary>
		/// The total sub type for the prior gross invoice total.
		/// </summary>
		public const string PriorGrossInvoiceTotal = "PN";

		/// <summary>
		/// The total sub type for the repair amount.
		/// </summary>
		public const string Repair = "RP";

		/// <summary>
		/// The total sub type for the  supplemental adjustment amount.
		/// </summary>
		public const string Supplemental = "SM";

		/// <summary>
		/// The total sub type for the tax amount.
		/// </summary>
		public const string Tax = "T";

		/// <summary>
		/// The total sub type for the total claim before tax amount.
		/// </summary>
		public const string TotalClaimBeforeTaxes = "T2";

		/// <summary>
		/// The total sub type for the total transaction amount.
		/// </summary>
		public const string TotalTransactionAmount = "TT";
	}
}
