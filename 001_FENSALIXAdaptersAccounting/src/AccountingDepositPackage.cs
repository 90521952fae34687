/*
 * Pairs an accounting deposit, fixed at construction, with a settable result message.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingDepositPackage
	{
		public AccountingDeposit AccountingDeposit { get; private set; }
		public string ResultMessage { get; set; }

		public AccountingDepositPackage(AccountingDeposit accountingDeposit)
		{
			AccountingDeposit = accountingDeposit;
		}
	}
}
