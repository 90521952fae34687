namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Identifies the outcome of a request to change the state of an invoice.
	/// </summary>
	public enum InvoiceChangeResultCode : int
	{
		/// <summary>
		/// The invoice was changed as requested.
		/// </summary>
		Success = 0,
		
		/// <summary>
		/// The request to change the invoice was invalid.
		/// </summary>
		InvalidInvoiceState = 1,
		
		/// <summary>
		/// The intended new invoice number already exists.
		/// </summary>
		DuplicateInvoiceNumber = 2,
		
		/// <summary>
		/// The repair order of the invoice is in an invalid state.
		/// </summary>
		InvalidRepairOrderState = 3,
		
		/// <summary>
		/// The accounting state associated to the invoice is in an invalid state.
		/// </summary>
		InvalidAccountingState = 4,
		
		/// <summary>
		/// A credit memo, therefore changing the Amount Due, already exists for the invoice.
		/// </summary>
		CreditMemoExists = 5,
		
		/// <summary>
		/// All line items must reflect a sold (not in memo) status before an invoice may be completed.
		/// </summary>
		InvalidRepairOrderItemState = 6,

		/// <summary>
		/// All payments and invoicing must be balanced before an invoice may be completed.
		/// </summary>
		VariancePresent = 7,

        /// <summary>
        /// All orphan items must have zero in quantity and dollar amount before an invoice may be completed.
        /// </summary>
        NonZeroOrphanItemsExist = 8,

        /// <summary>
        /// The change was approved.
        /// </summary>
        ChangeApproved = 9,

        /// <summary>
        /// The invoice was changed without updating its repair order.
        /// </summary>
        ChangedWithoutRepairOrderUpdate = 10
	}
}
