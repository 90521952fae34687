using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various FENSALIX EMS versions.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// 2.0, 2.01, 2.6
	/// </remarks>
	public static class EmsVersion
	{
		/// <summary>
		/// The EMS version 2.0.
		/// </summary>
		public const string Ems20 = "2.0";

		/// <summary>
		/// The EMS version 2.01.
		/// </summary>
		public const string Ems201 = "2.01";

		/// <summary>
		/// The EMS version 2.6.
		/// </summary>
		public const string Ems26 = "2.6";
	}
}
