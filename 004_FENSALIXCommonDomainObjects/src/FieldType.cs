/*
 * Field kinds numbered from 0, so an unset value reads as Character.
 */
namespace FENSALIX.Common.DomainObjects
{
	public enum FieldType : int
	{
		Character = 0,
		Date = 1,
		Floating = 2,
		Number = 3,
		Logical = 4,
		Memo = 5
	}
}
