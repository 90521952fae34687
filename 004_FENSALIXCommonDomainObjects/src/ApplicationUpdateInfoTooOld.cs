/*
 * Update-check result with fixed state: no update, client version too old.
 */
namespace FENSALIX.Common.DomainObjects
{
	public sealed class ApplicationUpdateInfoTooOld : ApplicationUpdateInfoBase
	{
		public ApplicationUpdateInfoTooOld()
			: base(false, true)
		{
		}
	}
}
