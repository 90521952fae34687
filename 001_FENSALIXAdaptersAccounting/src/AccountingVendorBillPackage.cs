/*
 * Groups a vendor bill with its vendor and repair order. All three are set once in the constructor
 * and are read-only afterwards; only ResultMessage can change.
 */
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingVendorBillPackage
	{
		private readonly AccountingVendorBill _accountingVendorBill;
		private readonly AccountingVendor _accountingVendor;
		private readonly AccountingRepairOrder _accountingRepairOrder;
		private string _resultMessage;

		/// <summary>
		/// The arguments are stored as given, without null checks, so any of the three properties
		/// may return null.
		/// </summary>
		public AccountingVendorBillPackage(AccountingVendorBill accountingVendorBill, AccountingVendor accountingVendor, AccountingRepairOrder accountingRepairOrder)
		{
			_accountingVendorBill = accountingVendorBill;
			_accountingVendor = accountingVendor;
			_accountingRepairOrder = accountingRepairOrder;
		}

		public AccountingVendorBill AccountingVendorBill
		{
			get { return _accountingVendorBill; }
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
