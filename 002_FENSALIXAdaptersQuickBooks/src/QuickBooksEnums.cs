/*
 * Enumerations that supply qbXML option values and a trace source name for the QuickBooks adapter.
 */
using System.ComponentModel;
namespace FENSALIX.Adapters.QuickBooks
{
	public enum OnError
	{
		/// <summary>
		/// Member names matter because WriteQBXmlRequestHeader writes onError.ToString(), for
		/// example "stopOnError", as an attribute.
		/// </summary>
		stopOnError = 1,
		continueOnError = 2,
		rollbackOnError = 3
	}

	public enum InvoiceItemSalesTaxCategory
	{
		[Description("Not Applicable")] NotApplicable = 0,
		[Description("Non-Taxable")] NonTaxable,
		[Description("Taxable")] Taxable
	}

	public enum JobStatus
	{
		None,
		Awarded,
		Closed,
		InProgress,
		NotAwarded,
		Pending
	}

	internal static class TraceSourceNames
	{
		internal const string Root = "FENSALIX.Adapters.QuickBooks";
	}
}
