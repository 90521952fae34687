namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a user that is not yet persisted to the database.
	/// </summary>
	public interface INewUser
	{		
		/// <summary>
		/// Gets the user's first name.
		/// </summary>
		string FirstName { get; }
		
		/// <summary>
		/// Gets the user's last name.
		/// </summary>
		string LastName { get; }

		/// <summary>
		/// Gets our desired username.
		/// </summary>
		string UserName { get; }

		/// <summary>
		/// Gets the password to be set initially, when the user is persisted.
		/// </summary>
		string InitialPassword { get; }
	}
}
