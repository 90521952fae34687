namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Result codes for an insurance company manipulation request.
	/// </summary>
	public enum InsuranceCompanyCRUDResultCode : int
	{
		/// <summary>
		/// The insurance company was persisted/updated successfully.
		/// </summary>
		Success = 0,

		/// <summary>
		/// The insurance company does not exist.
		/// </summary>
		DoesNotExist = 1,

		/// <summary>
		/// The insurance company already exists.
		/// </summary>
		Duplicate = 2,

		/// <summary>
		/// A failure occurred attempting to persist the insurance company information with indeterminate results.
		/// </summary>
		Failure = 3
	}
}
