using System.Collections.Generic;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A strongly typed list of <see cref="RepairOrderCharge"/>.
    /// </summary>
    public sealed class RepairOrderChargeItems : List<RepairOrderCharge>
    {
        /// <summary>
        /// Searches the <see cref="RepairOrderCharge"/> with the given <see cref="RepairOrderCharge.RepairOrderItemID"/> 
        /// and returns it if found.
        /// </summary>
        /// <param name="repairOrderItemID">The <see cref="RepairOrderCharge.RepairOrderItemID"/> value to search on.</param>
        public RepairOrderCharge Find(long repairOrderItemID)
        {
            // Returns the first match, or null when there is none. The comparison is on a nullable
            // value, so items without an ID never match.
            return Find(repairOrderItem => (repairOrderItem.RepairOrderItemID == repairOrderItemID));
        }
    }
}
