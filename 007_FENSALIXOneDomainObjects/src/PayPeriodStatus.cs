/*
 * Pay period states Unused, Pending and Finalized, numbered 1 to 3, with no member at 0.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum PayPeriodStatus
	{
		Unused		= 1,
		Pending		= 2,
		Finalized	= 3
	}
}
