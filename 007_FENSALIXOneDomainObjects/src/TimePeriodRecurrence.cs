/*
 * How a recurring time period ends: at an end date (0, the default) or after a count of
 * occurrences.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum TimePeriodRecurrence
	{
    EndDate         = 0,
    OccurrenceCount = 1
	}
}
