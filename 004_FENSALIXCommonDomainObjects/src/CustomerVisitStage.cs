/*
 * Stages a customer visit is tracked through, numbered 1 to 8, each with a Description text.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Defines EMS stages for the Visit tracking
    /// </summary>
    public enum CustomerVisitStage
    {
        [Description("Lead")]
        Lead = 1,
        [Description("Opportunity")]
        Opportunity = 2,
        [Description("Repair Order")]
        RepairOrder = 3,
        /// <summary>
        /// PathwaysWorkfile and WorkfileCopy have descriptions that differ from their member names,
        /// so lookups by description must use the attribute text.
        /// </summary>
        [Description("Pathways 4.5")]
        PathwaysWorkfile = 4,
        [Description("Assignment")]
        Assignment = 5,
        [Description("Copied Workfile")]
        WorkfileCopy = 6,
        [Description("Supplement Assignment")]
        SupplementAssignment = 7,
        [Description("Archived Workfile")]
        ArchivedWorkfile = 8
    }
}
