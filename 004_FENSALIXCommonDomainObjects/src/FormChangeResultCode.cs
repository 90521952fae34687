namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Identifies the outcome of a request to change the state of a form.
	/// </summary>
	public enum FormChangeResultCode : byte
	{
		/// <summary>
		/// The form state changed successfully.
		/// </summary>
		Success = 0,

		/// <summary>
		/// The form does not exist.
		/// </summary>
		DoesNotExist = 1,

		/// <summary>
		/// The current state is not valid for the request.
		/// </summary>
		InvalidState = 2
	}
}
