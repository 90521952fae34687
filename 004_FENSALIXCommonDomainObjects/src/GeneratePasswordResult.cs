/*
 * Only NoChange is given a value; Reset, IssuedNew and ReuseExistingPassword take 1, 2 and 3.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum GeneratePasswordResult : int
	{
		NoChange = 0,
		Reset,
		IssuedNew,
		ReuseExistingPassword
	}
}
