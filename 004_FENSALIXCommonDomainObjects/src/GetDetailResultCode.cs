/*
 * Result codes with gaps: 2 and 5 are unassigned, so casting either gives an unnamed value.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum GetDetailResultCode : int
	{
		Success		= 0,
		InvalidUserName	= 1,
		AdminDisabled   = 3,
		SystemDisabled  = 4,
		NoPermissions	= 6,
		UnsupportedApplication	= 7
	}
}
