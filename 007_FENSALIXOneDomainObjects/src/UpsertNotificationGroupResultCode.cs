/*
 * Outcome of saving a notification group, backed by ushort: 0 is success, and 1 to 5 name the
 * reason it did not save.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum UpsertNotificationGroupResultCode : ushort
	{
    Success = 0,

    Duplicate = 1,   

    Failure = 2,

    DoesNotExist = 3,

    DuplicateEvent = 4,

    DuplicateUser = 5
	}
}
