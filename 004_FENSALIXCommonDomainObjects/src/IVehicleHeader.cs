using System;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a header which can be used to look up vehicle options in the data store
	/// </summary>
	public interface IVehicleHeader
	{
		/// <summary>
		/// Gets the year
		/// </summary>
		/// <value>The year.</value>
		Nullable<short> Year { get; }

		/// <summary>
		/// Gets the name of the make.
		/// </summary>
		/// <value>The name of the make.</value>
		string MakeName { get; }

		/// <summary>
		/// Gets the name of the model.
		/// </summary>
		/// <value>The name of the model.</value>
		string ModelName { get; }
	}
}
