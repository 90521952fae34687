using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Status types for a dispatch.
    /// Needs to stay in synch with the _lookup_DispatchStatusType database table.
    /// </summary>
    public enum DispatchStatusType : byte
    {
        /// <summary>
        /// Values must match the _lookup_DispatchStatusType table. Add new statuses with a matching
        /// row and never renumber existing ones.
        /// </summary>
        [Description("Open")]
        Open = 1,
        [Description("Lost Customer")]
        LostCustomer = 2,
        [Description("Dispatched")]
        Dispatched = 3,
        [Description("Reassigned")]
        Reassigned = 4,
        [Description("Awaiting Reassignment")]
        AwaitingReassignment = 5,
        [Description("Cancelled Assignment")]
        CancelledAssignment = 6,
    }
}
