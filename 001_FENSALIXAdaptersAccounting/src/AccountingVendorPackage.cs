/*
 * Wraps an accounting vendor with a settable export name, result message and repair facility ID.
 * It defines equality as the same vendor ID paired with the same facility. Equals and GetHashCode
 * both read the vendor's nullable ID and RepairFacilityID, so two packages that compare equal
 * always hash alike.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingVendorPackage
	{
		private AccountingVendor _accountingVendor;
		private string _exportedName;
		private string _resultMessage;
		private int _repairFacilityID;

		public AccountingVendorPackage(AccountingVendor accountingVendor)
		{
			_accountingVendor = accountingVendor;
		}

		public AccountingVendor AccountingVendor
		{
			get { return _accountingVendor; }
			set { _accountingVendor = value; }
		}

		public string ExportedName
		{
			get { return _exportedName; }
			set { _exportedName = value; }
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

		public int RepairFacilityID
		{
			get
			{
				return _repairFacilityID;
			}
			set
			{
				_repairFacilityID = value;
			}
		}

		/// <summary>
		/// Two null IDs count as a match, while a null ID against 0 does not, because HasValue is
		/// compared as well as the value.
		/// </summary>
		public override bool Equals(object obj)
		{
			AccountingVendorPackage accountingVendorPackage = obj as AccountingVendorPackage;
			Asserter.Assert(accountingVendorPackage != null, "AccountingVendorPackage.Equals() must be passed an instance of AccountingVendorPackage.");
			if (accountingVendorPackage != null)
			{
				// Both packages must hold a vendor, because the IDs are read from AccountingVendor
				// without a null check.
				Nullable<long> thisAccountingVendorId = AccountingVendor.ID;
				Nullable<long> otherAccountingVendorId = accountingVendorPackage.AccountingVendor.ID;

				// If the VendorIDs are equal and the RepairFacilityIDs are equal, then the packages will be considered equal...
				if (thisAccountingVendorId.GetValueOrDefault() == otherAccountingVendorId.GetValueOrDefault()
						&& thisAccountingVendorId.HasValue == otherAccountingVendorId.HasValue
						&& RepairFacilityID == accountingVendorPackage.RepairFacilityID)
				{
					return true;
				}
			}

			return false;
		}

		public override int GetHashCode()
		{
			Nullable<long> thisAccountingVendorId = _accountingVendor.ID;
			// A missing ID counts as 1. For example, ID 5 with facility 3 gives 15, and no ID with
			// facility 3 gives 3.
			return (int)((thisAccountingVendorId == null ? 1L : _accountingVendor.ID.Value) * RepairFacilityID) % Int32.MaxValue;
		}
	}
}
