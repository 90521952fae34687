/*
 * Read-only pair of integer thresholds that each implementer must supply.
 */
namespace FENSALIX.Common.DomainObjects
{
	public interface ICentralReviewRule
	{
		int AdvisorScoreThreshold { get; }

		int EstimateTotalThreshold { get; }
	}
}
