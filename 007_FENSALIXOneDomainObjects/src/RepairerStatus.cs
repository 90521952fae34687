/*
 * Repairer states Active (1) and Inactive (2), with no member at 0.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum RepairerStatus
	{
		Active = 1,
		Inactive = 2
	}
}
