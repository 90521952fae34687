/*
 * Byte-backed workflow events for opportunity creation and repair order creation, each with
 * display text.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;


    public enum WorkflowEvent : byte {
        [Description("Opportunity Created / Accepted")]
        OpportunityCreate = 1,
        [Description("Repair Order Created / Convert to Repair")]
        RepairOrderCreate = 2
    }
}
