/*
 * Groups a vendor credit with its vendor and repair order. All three are set once in the
 * constructor and are read-only afterwards; only ResultMessage can change.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingVendorCreditPackage
	{
		private readonly AccountingVendorCredit _accountingVendorCredit;
		private readonly AccountingVendor _accountingVendor;
		private readonly AccountingRepairOrder _accountingRepairOrder;
		private string _resultMessage;

		/// <summary>
		/// The arguments are stored as given, without null checks, so any of the three properties
		/// may return null.
		/// </summary>
		public AccountingVendorCreditPackage(AccountingVendorCredit accountingVendorCredit, AccountingVendor accountingVendor, AccountingRepairOrder accountingRepairOrder)
		{
			_accountingVendorCredit = accountingVendorCredit;
			_accountingVendor = accountingVendor;
			_accountingRepairOrder = accountingRepairOrder;
		}

		public AccountingVendorCredit AccountingVendorCredit
		{
			get { return _accountingVendorCredit; }
		}

		public AccountingVendor AccountingVendor
		{
			get { return _accountingVendor; }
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
