using System;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents the status of an invoice.
	/// </summary>
	public enum InvoiceStatus : int
	{
		/// <summary>
		/// The invoice is in draft/incomplete status.
		/// </summary>
		[Description("Draft")]
		Draft = 1,
		
		/// <summary>
		/// The invoice is completed/commited status.
		/// </summary>
		[Description("Completed")]
		Completed = 2,
		
		/// <summary>
		/// The invoice is voided and has no financial value.
		/// </summary>
		[Description("Voided")]
		Void = 3
	}
}
