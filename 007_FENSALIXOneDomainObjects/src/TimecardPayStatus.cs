/*
 * Pay states of a timecard, numbered from 0, so Paid is the default.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum TimecardPayStatus
	{
		Paid		= 0,
		Unpaid		= 1,
		PostedForPayment	= 2
	}
}
