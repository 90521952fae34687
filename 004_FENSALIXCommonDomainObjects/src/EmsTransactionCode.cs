using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate line item transaction codes.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// 1, 2, 3
	/// </remarks>
	public static class EmsTransactionCode
	{
		/// <summary>
		/// Designates that the line item has been added.
		/// </summary>
		public const string Add = "1";

		/// <summary>
		/// Designates that the line item has been updated.
		/// </summary>
		public const string Update = "2";

		/// <summary>
		/// Designates that the line item has been deleted.
		/// </summary>
		public const string Delete = "3";
	}
}
