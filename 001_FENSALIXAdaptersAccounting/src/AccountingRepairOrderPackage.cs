/*
 * Bundles an accounting group and a repair order, both fixed at construction, with a settable
 * ExportedName. Neither constructor argument is checked for null.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingRepairOrderPackage
	{
		public AccountingRepairOrderPackage(AccountingGroup accountingGroup, AccountingRepairOrder accountingRepairOrder)
		{
			AccountingGroup = accountingGroup;
			AccountingRepairOrder = accountingRepairOrder;
		}

		public AccountingGroup AccountingGroup { get; private set; }
		public AccountingRepairOrder AccountingRepairOrder { get; private set; }
		public string ExportedName { get; set; }
	}
}
