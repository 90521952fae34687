using System.Collections.Generic;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A strongly typed list of <see cref="RepairOrderInformation"/>.
    /// </summary>
    public sealed class RepairOrderInformationItems : List<RepairOrderInformation>
    {
        /// <summary>
        /// Searches the <see cref="RepairOrderInformation"/> with the given <see cref="RepairOrderInformation.RepairOrderItemID"/> 
        /// and returns it if found.
        /// </summary>
        /// <param name="repairOrderItemID">The <see cref="RepairOrderInformation.RepairOrderItemID"/> value to search on.</param>
        public RepairOrderInformation Find(long repairOrderItemID)
        {
            // Returns the first match, or null when there is none. Items whose ID is null never
            // match.
            return Find(repairOrderItem => (repairOrderItem.RepairOrderItemID == repairOrderItemID));
        }
    }
}
