/*
 * Repair facility enums; most start at 1, leaving zero unnamed, and two are byte-backed.
 */
using System.ComponentModel;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public enum RepairFacilityStatus
	{
		Active = 1,
		Inactive = 2
	}

	public enum RepairFacilityAttributeType
	{
		[Description("Service")]
		Service = 1,
		[Description("Payment Method")]
		PaymentMethod = 2,
		[Description("Facebook Url")]
		FacebookUrl = 3,
		[Description("Facebook Sharing Flag")]
		FacebookSharingFlag = 4
	}

	public enum RepairFacilityImageType : byte
	{
		General = 1,
		Banner = 2
	}

	public enum RepairFacilityMessageTemplateType : byte
	{
		[Description("Email")]
		Email = 1,
		[Description("Text")]
		Text = 2
	}

	/// <summary>
	/// Success is 0 and each later member takes the next value, 1 through 4, so any nonzero result
	/// is one of the four named failures.
	/// </summary>
	public enum RepairFacilityActionResult
	{
		Success = 0,
		DuplicateName,
		DuplicateFranchiseID,
		OvertimeChangeNotAllowed,
		SalesRecognitionChangeNotAllowed
	}
}
