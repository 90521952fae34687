using System.ComponentModel;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Identifies the subject or type of a reported issue.
	/// </summary>
	public enum FeedbackSubject : int
	{
		/// <summary>
		/// This issue is a defect, an error of some kind which does not adhere to correct operation.
		/// </summary>
		[Description("Report a defect")]
		[ShortDescription("Defect")]
		Defect = 1,

		/// <summary>
		/// This issue is a request for a new feature to enhance or change the operation of an existing feature.
		/// </summary>
		[Description("Request a feature")]
		[ShortDescription("Feature Request")]
		FeatureRequest = 2,
	}
}
