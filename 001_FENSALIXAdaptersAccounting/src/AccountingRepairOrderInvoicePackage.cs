/*
 * Holds a repair order invoice together with its repair order. Both are set only in the
 * constructor and exposed read-only, while ResultMessage can be set at any time.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingRepairOrderInvoicePackage
	{
		private readonly AccountingRepairOrderInvoice _accountingRepairOrderInvoice;
		private readonly AccountingRepairOrder _accountingRepairOrder;
		private string _resultMessage;

		/// <summary>
		/// Both arguments are stored as given, without null checks.
		/// </summary>
		public AccountingRepairOrderInvoicePackage(AccountingRepairOrderInvoice accountingRepairOrderInvoice, AccountingRepairOrder accountingRepairOrder)
		{
			_accountingRepairOrderInvoice = accountingRepairOrderInvoice;
			_accountingRepairOrder = accountingRepairOrder;
		}

		public AccountingRepairOrderInvoice AccountingRepairOrderInvoice
		{
			get { return _accountingRepairOrderInvoice; }
		}

		public AccountingRepairOrder AccountingRepairOrder
		{
			get { return _accountingRepairOrder; }
		}

		public string ResultMessage
		{
			get
			{
				return _resultMessage;
			}
			set
			{
				_resultMessage = value;
			}
		}
	}
}
