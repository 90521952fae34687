using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate repair order status codes.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// O, V, Z
	/// </remarks>
	public static class EmsRepairOrderStatusCode
	{
		/// <summary>
		/// Repair order status code designating that the repair is in progress.
		/// </summary>
		public const string Open = "O";

		/// <summary>
		/// Repair order status code designating that the repair was not completed.  The repair was voided.
		/// </summary>
		public const string Voided = "V";

		/// <summary>
		/// Repair order status code designating that the repair was completed and the car is ready to drive.
		/// </summary>
		public const string Closed = "Z";
	}
}
