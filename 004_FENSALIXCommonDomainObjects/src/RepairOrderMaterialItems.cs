/*
 * A list of material lines whose Find returns the first line with a given repair order item ID, or
 * null.
 */
using System.Collections.Generic;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairOrderMaterialItems : List<RepairOrderMaterial>
	{
		#region Methods

		public RepairOrderMaterial Find(long repairOrderItemID)
		{
			return this.Find(repairOrderItem => repairOrderItem.RepairOrderItemID == repairOrderItemID);
		}

		#endregion
	}
}
