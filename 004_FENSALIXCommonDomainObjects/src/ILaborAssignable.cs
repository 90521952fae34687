using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents objects that can receive labor distributions.
	/// </summary>
	public interface ILaborAssignable
	{
		/// <summary>
		/// The unique id of the labor assignable object which is used to track the labor 
		/// assignment.
		/// </summary>
		int ID { get; }

		/// <summary>
		/// A string that represents the display name for the assignable object.
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		/// The parent wage pay type of the assignable accounts.
		/// </summary>
		WagePayType AssignableWagePayType { get; }

		/// <summary>
		/// The collection of accounts that work can be assigned to.
		/// </summary>
		List<DirectPayEntry> AssignableAccounts { get; }

		/// <summary>
		/// The worker that the account can be assigned to.
		/// </summary>
		AbstractWorker AbstractWorker { get; }
	}
}
