/*
 * Holds a repair order payment together with its repair order. Both are set only in the
 * constructor and exposed read-only, while ResultMessage can be set at any time.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingRepairOrderPaymentPackage
	{
		private readonly AccountingRepairOrderPayment _accountingRepairOrderPayment;
		private readonly AccountingRepairOrder _accountingRepairOrder;
		private string _resultMessage;
		
		/// <summary>
		/// Both arguments are stored as given, without null checks.
		/// </summary>
		public AccountingRepairOrderPaymentPackage(AccountingRepairOrderPayment accountingRepairOrderPayment, AccountingRepairOrder accountingRepairOrder)
		{
			_accountingRepairOrderPayment = accountingRepairOrderPayment;
			_accountingRepairOrder = accountingRepairOrder;
		}

		public AccountingRepairOrderPayment AccountingRepairOrderPayment
		{
			get { return _accountingRepairOrderPayment; }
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
