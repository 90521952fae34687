using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants designating country codes.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// CA, MX, PR, US
	/// </remarks>
	public static class EmsCountryCode
	{
		/// <summary>
		/// Country code for Canada.
		/// </summary>
		public const string Canada = "CA";

		/// <summary>
		/// Country code for Mexico.
		/// </summary>
		public const string Mexico = "MX";

		/// <summary>
		/// Country code for Puerto Rico.
		/// </summary>
		public const string PuertoRico = "PR";

		/// <summary>
		/// Country code for the United States.
		/// </summary>
		public const string USA = "US";
	}
}
