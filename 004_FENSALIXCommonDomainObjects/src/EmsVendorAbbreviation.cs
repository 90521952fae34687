using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various FENSALIX EMS vendor abbreviations.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// A, C, M, N
	/// </remarks>
	public static class EmsVendorAbbreviation
	{
		/// <summary>
		/// The vendor abbreviation for FENSALIX Information Services Incorporated.
		/// </summary>
		public const string FENSALIX = "C";

		/// <summary>
		/// The vendor abbreviation for Quarovel International Incorporated.
		/// </summary>
		public const string Quarovel = "M";

		/// <summary>
		/// The vendor abbreviation for ADP Incorporated.
		/// </summary>
		public const string ADP = "A";

		/// <summary>
		/// The vendor abbreviation for a native EMS extract.
		/// </summary>
		public const string Native = "N";

		/// <summary>
		/// The vendor abbreviation for a software and services file.
		/// </summary> 
		public const string EmsAssignment = "S";
	}
}
