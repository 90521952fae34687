using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents whether an estimate work file is being reviewed for acceptance by an insurance company, 
	/// the insurance company has accepted the work file, or they have declined it.
	/// </summary>
	public enum InsuranceReviewStatusType : byte
	{
		/// <summary>
		/// Being reviewed.
		/// </summary>
		[Description("Insurance Review")]
		Review	= 1,

		/// <summary>
		/// Accepted.
		/// </summary>
		[Description("Insurance Accepted")]
		Accepted = 2,

		/// <summary>
		/// Declined.
		/// </summary>
		[Description("Insurance Declined")]
		Declined = 3,

		/// <summary>
		/// Estimate has been locked. The insurance company can lock an estimate to prevent the shop
		/// from making updates while they are making audits and revisions. Insurance can lock/unlock
		/// estimates from Vendor Connections.
		/// </summary>
		[Description("Estimate Locked")]
		EstimateLocked = 4
	}
}
