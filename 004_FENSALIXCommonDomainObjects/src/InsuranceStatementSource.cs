using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a statement's source.
	/// </summary>
	public enum InsuranceStatementSource : int
	{
		/// <summary>
		/// The statement was received from a police officer.
		/// </summary>
		Police = 1,

		/// <summary>
		/// The statement was taken from an insured.
		/// </summary>
		Insured = 2,

		/// <summary>
		/// The statement was taken from a vehicle owner.
		/// </summary>
		[Description("Vehicle Owner")]
		VehicleOwner = 3,

		/// <summary>
		/// The statment was taken from a vehicle driver.
		/// </summary>
		[Description("Vehicle Driver")]
		VehicleDriver = 4,

		/// <summary>
		/// The statement was taken from someone not appearing in any pre-defined usage list.
		/// </summary>
		Other = 5,

		/// <summary>
		/// The statement was taken from a witness.
		/// </summary>
		Witness = 6,
	}
}
