/*
 * Maps a repair facility ID to a location number, which is the QuickBooksClassName of the matching
 * facility in the accounting group. Each answer is cached per instance, so repeated lookups skip
 * the list search.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.Accounting
{
	public class AccountingAdapterBase
	{
		protected readonly AccountingGroup _accountingGroup;
		/// <summary>
		/// Maps repair facility ID to location number. It is filled on first request and never
		/// cleared, so later changes to the group's facilities are not seen for IDs already looked
		/// up.
		/// </summary>
		private readonly Dictionary<int, string> _locationNumberLookup;

		public AccountingAdapterBase(AccountingGroup accountingGroup)
		{
			_accountingGroup = accountingGroup;
			_locationNumberLookup = new Dictionary<int, string>();
		}

		protected string GetLocationNumber(int repairFacilityID)
		{
			string locationNumber;

			// Misses are stored too, including unknown facilities cached as empty, so each ID is
			// searched only once.
			if (_locationNumberLookup.TryGetValue(repairFacilityID, out locationNumber) == false)
			{
				AccountingGroupRepairFacility repairFacility = _accountingGroup.RepairFacilities.Find(x => x.RepairFacilityID == repairFacilityID);
				locationNumber = (repairFacility == null) ? String.Empty : repairFacility.QuickBooksClassName;

				_locationNumberLookup.Add(repairFacilityID, locationNumber);
			}

			// QuickBooksClassName may be null and is cached as such; this turns it into an empty
			// string.
			return locationNumber ?? String.Empty;
		}
	}
}
