using System;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Defines the properties of data records that can be set as reference data objects.
	/// </summary>
	public interface IReferenceData
	{
		/// <summary>
		/// Gets the datetime the reference data entity was modified.  This usually is the 
		/// date of the last version extracted from our authorative source.
		/// </summary>
		DateTime ModifiedDateTime {get;}
	}
}
