/*
 * A list of labor lines with lookup by repair order item ID, plus a check for whether one labor
 * type is billed at more than one sale rate.
 */
using System.Collections.Generic;
using System.Linq;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairOrderLaborItems : List<RepairOrderLabor>
	{
		#region Methods

		/// <summary>
		/// Returns the first line with a matching ID, or null when none matches.
		/// </summary>
		public RepairOrderLabor Find(long repairOrderItemID)
		{
			return this.Find(repairOrderItem => repairOrderItem.RepairOrderItemID == repairOrderItemID);
		}

		/// <summary>
		/// Adjustment items are ignored. For example, two Body lines at rates 50 and 55 give two
		/// distinct rates and return true; two lines at 50 return false.
		/// </summary>
		public bool SupplementRateChangeExistsByLaborType(LaborType laborType)
		{
			return (
				from item in this
				where item.LaborType == laborType
				   && item.IsAdjustmentItem == false
				select item.SaleUnitRateAmount).Distinct().ToArray().Length > 1;
		}

		#endregion
	}
}
