namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Results of the change password attempt.
	/// </summary>
	public enum PasswordChangeResult
	{
		/// <summary>
		/// Password change was successful.
		/// </summary>
		Success,

		/// <summary>
		/// The original password didn't match.
		/// </summary>
		PreviousPasswordMismatch,

        /// <summary>
        /// The new password matches one of the previous passwords.
        /// </summary>
        MatchesHistory,

		/// <summary>
		/// The password doesn't meet password length requirements.
		/// </summary>
		LengthNotValid = 10,

		/// <summary>
		/// The password format is invalid.  It must contain:
		/// 1 or more lower case characters
		/// 1 or more upper case characters
		/// 1 or more numbers
		/// </summary>
		FormatInvalid = 11,
		
		/// <summary>
		/// The userID doesn't match a user.
		/// </summary>
		UserNotFound = 100,

		/// <summary>
		/// The accessing user isn't allowed to change the password for the target user.
		/// </summary>
		AccessDenied = 101
	}
}
