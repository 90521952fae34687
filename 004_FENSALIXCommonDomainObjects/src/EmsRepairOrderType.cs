using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various repair order types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// BS, CP, DRP, IR, MA, SR, TL, VR, WR
	/// </remarks>
	public static class EmsRepairOrderType
	{
		/// <summary>
		/// Board up services - Board Up Services to prevent further damage to property.
		/// </summary>
		[Description("Board Up Services to prevent further damage to property.")]
		public const string BoardUpService = "BoardUpService";

		/// <summary>
		/// Customer pay.
		/// </summary>
		[Description("Customer Pay")]
		public const string CustomerPay = "CustomerPay";

		/// <summary>
		/// Direct repair program.
		/// </summary>
		[Description("Direct Repair Program")]
		public const string DirectRepairProgram = "DirectRepairProgram";

		/// <summary>
		/// Internal shop repair.
		/// </summary>
		[Description("Internal Repair")]
		public const string InternalRepair = "InternalRepair";

		/// <summary>
		/// Manual adjusted claim.
		/// </summary>
		[Description("Manual Adjusted Claim")]
		public const string ManualAdjustedClaim = "ManualAdjustedClaim";

		/// <summary>
		/// Standard repair.
		/// </summary>
		[Description("Standard Repair")]
		public const string StandardRepair = "StandardRepair";

		/// <summary>
		/// Total loss - the vehicle was not repaired but deemed unrepairable.
		/// </summary>
		[Description("Total Loss (Vehicle was not repaired)")]
		public const string TotalLoss = "TotalLoss";

		/// <summary>
		/// Repair was voided and has no financial value.
		/// </summary>
		[Description("Voided Repair")]
		public const string VoidedRepair = "VoidedRepair";

		/// <summary>
		/// Warranty claim.
		/// </summary>
		[Description("Warranty Repair")]
		public const string WarrantyRepair = "WarrantyRepair";

		/// <summary>
		/// Fleet or rental claim.
		/// </summary>
		[Description("Fleet or Rental")]
		public const string Fleet = "Fleet";
	}
}
