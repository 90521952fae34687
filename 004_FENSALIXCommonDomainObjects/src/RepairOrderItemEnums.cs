/*
 * Byte-backed item status (1 to 3) and item type (1 to 6); zero names neither.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public enum RepairOrderItemStatus : byte
	{
		New = 1,
		Unchanged,
		Changed
	}

	public enum RepairOrderItemType : byte
	{
		Part = 1,
		Sublet,
		Labor,
		Material,
		Charge,
		Information
	}
}
