using System.ComponentModel;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// ClockedIn is 0, so a default value reads as clocked in.
	/// </summary>
	public enum TimecardStatus
	{
		[Description("Clocked-In")]
		ClockedIn		= 0,

		[Description("Clocked-Out")]
		ClockedOut	= 1
	}
}
