/*
 * Kinds of time entry on a paysheet: shop, team or repair order time, numbered 1 to 3.
 */
namespace FENSALIX.One.DomainObjects
{
	public enum PaysheetTimeCardEntryType
	{
    ShopTimeEntry = 1,

    TeamTimeEntry = 2,

    RepairOrderTimeEntry = 3
	}
}
