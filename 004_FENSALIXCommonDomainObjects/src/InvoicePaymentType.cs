using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a payment type for an invoice.
	/// </summary>
	public enum InvoicePaymentType : int
	{
		/// <summary>
		/// On account (on credit).
		/// </summary>
		[Description("On Account")]
		OnAccount = 1,
		
		/// <summary>
		/// Cash on delivery.
		/// </summary>
		[Description("C.O.D.")]
		COD = 2,
		
		/// <summary>
		/// Credit card method of payment.
		/// </summary>
		[Description("Credit Card")]
		CreditCard = 3
	}
}
