using System;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides the interface for reading the external supplier ids for a vendor.
	/// </summary>
	public interface IVendorExternalSupplierInformation
	{
		/// <summary>
		/// Gets the optional OEM supplier external ID.  May be null.
		/// </summary>
		Nullable<int> OptionalOemSupplierExternalID { get; }
	
		/// <summary>
		/// Gets the reconditioned supplier external ID.  May be null.
		/// </summary>
		Nullable<int> ReconditionedSupplierExternalID { get; }

		/// <summary>
		/// Gets the aftermarket supplier external ID.  May be null.
		/// </summary>
		Nullable<int> AftermarketSupplierExternalID { get; }
	}
}
