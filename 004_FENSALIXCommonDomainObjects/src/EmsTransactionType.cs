using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various transaction types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// A, U, E, S, F, P, C, Z
	/// </remarks>
	public static class EmsTransactionType
	{
		/// <summary>
		/// Administrative data only.
		/// </summary>
		public const string AdministrativeData = "A";

		/// <summary>
		/// Administrative data update.
		/// </summary>
		public const string AdministrativeDataChange = "U";

		/// <summary>
		/// Estimate transaction type.
		/// </summary>
		public const string Estimate = "E";

		/// <summary>
		/// Supplement transaction type.
		/// </summary>
		public const string Supplement = "S";

		/// <summary>
		/// Final bill transaction type.
		/// </summary>
		public const string FinalBill = "F";

		/// <summary>
		/// Parts price change transaction type.
		/// </summary>
		public const string PartsPriceChange = "P";

		/// <summary>
		/// Repair order close transaction type.
		/// </summary>
		public const string RepairOrderClose = "C";

		/// <summary>
		/// Partner defined transaction type.
		/// </summary>
		public const string PartnerDefined = "Z";
	}
}
