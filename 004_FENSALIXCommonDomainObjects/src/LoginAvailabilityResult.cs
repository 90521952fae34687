/*
 * Three login outcomes numbered 0 to 2, so the default value is AvailableAsNew.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum LoginAvailabilityResult : int
	{
		AvailableAsNew		= 0,
		AvailableAsExisting = 1,
		Unavailable			= 2
	}
}
