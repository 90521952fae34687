/*
 * Int-backed statuses numbered 1 through 4, so the default value 0 names no member.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum FeedbackStatus : int
	{
		New = 1,
		Rejected = 2,
		Active = 3,
		Resolved = 4,
	}
}
