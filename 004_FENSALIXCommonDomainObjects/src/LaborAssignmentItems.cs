/*
 * A list of LaborAssignmentItem with lookups by the item's own ID or by its RepairOrderItemID.
 * Both lookups return the first match, or null when nothing matches.
 */
#region

using System.Collections.Generic;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class LaborAssignmentItems : List<LaborAssignmentItem>
    {
        /// <summary>
        /// finds the matching item in the list
        /// </summary>
        public LaborAssignmentItem FindByItemID(long laborAssignmentItemID)
        {
            // ID is nullable, so items without an ID never equal the argument.
            return (Find(delegate(LaborAssignmentItem laborAssignmentItem) { return (laborAssignmentItem.ID == laborAssignmentItemID); }));
        }

        public LaborAssignmentItem FindByRepairOrderItemID(long repairOrderItemID)
        {
            return (Find(delegate(LaborAssignmentItem laborAssignmentItem) { return (laborAssignmentItem.RepairOrderItemID == repairOrderItemID); }));
        }
    }
}
