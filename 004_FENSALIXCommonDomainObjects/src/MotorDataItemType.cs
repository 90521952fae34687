using System;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents the different types of DataKatalog motor schedule items an estimator can reference.
	/// </summary>
	/// <seealso cref="MotorScheduleDetailQueryType"/>
	public enum MotorDataItemType : int
	{
		/// <summary>
		/// Type of item is not defined explicitly.
		/// </summary>
		NotSpecified = 0,

		/// <summary>
		/// The Motor schedule item is a group.
		/// </summary>
		Group = 1,

		/// <summary>
		/// The Motor schedule is a subgroup.
		/// </summary>
		SubGroup = 2,

		/// <summary>
		/// The Motor schedule item is a Teilenummer (number of a part), or a Typ (type of part).
		/// </summary>
		Part = 3
	}
}
