/*
 * A list of sublet lines whose Find returns the first line with a given repair order item ID, or
 * null.
 */
using System.Collections.Generic;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class RepairOrderSubletItems : List<RepairOrderSublet>
	{
		#region Methods

		public RepairOrderSublet Find(long repairOrderItemID)
		{
			return this.Find(repairOrderItem => repairOrderItem.RepairOrderItemID == repairOrderItemID);
		}

		#endregion
	}
}
