using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Specifies what priority an issue has or may have.
	/// </summary>
	public enum FeedbackPriority : int
	{
		/// <summary>
		/// Raised issue is a minor inconvenience; current displayed issue is of minor importance.  
		/// </summary>
		[Description("Low")]
		Low = 1,

		/// <summary>
		/// Raised issue is not a blocker but can't be ignored completely; current displayed issue is of reasonable importance.
		/// </summary>
		[Description("Normal")]
		Normal = 2,

		/// <summary>
		/// Raised issue is a significant problem, an issue which must be addressed.
		/// </summary>
		[Description("High")]
		High = 3,
	}
}
