/*
 * Three severity levels numbered 0 to 2; Information is the default.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum NotificationSeverity
	{
		Information, 
		Warning, 
		Error
	}
}
