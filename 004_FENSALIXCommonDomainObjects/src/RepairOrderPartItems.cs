/*
 * A list of part lines that can be searched by repair order item ID or by part number, description
 * and list price together. Each search returns the first match or null.
 */
using System;
using System.Collections.Generic;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairOrderPartItems : List<RepairOrderPart>
	{
		#region Methods

		public RepairOrderPart Find(long repairOrderItemID)
		{
			return this.Find(repairOrderItem => repairOrderItem.RepairOrderItemID == repairOrderItemID);
		}

		/// <summary>
		/// All three must match exactly. The strings are compared with ==, which is ordinal and
		/// case-sensitive, and the description is matched against ItemDescription. Decimal equality
		/// ignores trailing zeros, so 12.50 matches 12.5.
		/// </summary>
		public RepairOrderPart FindByPartInformation(String partNumber, String partDescription, Decimal unitListPrice)
		{
			return Find(repairOrderPart => repairOrderPart.PartNumber == partNumber && repairOrderPart.ItemDescription == partDescription && repairOrderPart.ListUnitAmount == unitListPrice);
		}

		/// <summary>
		/// Same search as FindByPartInformation, in try-pattern form: returns false and sets the
		/// out value to null when no part matches.
		/// </summary>
		public Boolean TryFindByPartInformation(String partNumber, String partDescription, Decimal unitListPrice, out RepairOrderPart repairOrderPart)
		{
			repairOrderPart = this.FindByPartInformation(partNumber, partDescription, unitListPrice);

			return repairOrderPart != null;
		}

		#endregion
	}
}
