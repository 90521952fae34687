namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The result of a work file process action
	/// </summary>
	public enum InsuranceReviewActionResult : int
	{
		/// <summary>
		/// The requested action was successful.
		/// </summary>
		Success = 0,
		
		/// <summary>
		/// The specified work file does not exist (is not in the data store).
		/// </summary>
		WorkfileDoesNotExist = 1,
		
		/// <summary>
		/// The request resulted in the work file being accepted.
		/// </summary>
		WorkfileAccepted = 2,
		
		/// <summary>
		/// An attempt to associate a claim number identifier to the repair order resulted in
		/// the claim number already being associated with another repair order under the same
		/// repair facility.
		/// </summary>
		DuplicateClaimNumber
	}
}
