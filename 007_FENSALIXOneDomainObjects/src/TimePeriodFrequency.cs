/*
 * How often a time period repeats, numbered from 0, so Weekly is the default.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum TimePeriodFrequency
	{
    Weekly          = 0,

    EveryOtherWeek  = 1,

    TwiceAMonth     = 2,
    
    Monthly         = 3
	}
}
