/*
 * Defines the result codes for changing a worker task, the kinds of entry in a task's history, and
 * the task statuses.
 */
namespace FENSALIX.Common.DomainObjects {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using FENSALIX.Framework;
    using System.Web;

    /// <summary>
    /// Success = 0 is the default.
    /// </summary>
    public enum WorkerTaskChangeResultCode {
        Success = 0,
        InvalidRepairOrderNumber = 1,
        WorkfileDeleted = 2
    }
    
    public enum WorkerTaskHistoryType {
        [Description("Created")]
            Created = 0,

        [Description("Due Date Changed")]
            DueDateChanged = 1,

        [Description("Reassigned")]
            Reassigned = 2,

        [Description("Completed")]
            Completed = 3,

        [Description("Cancelled")]
            Cancelled = 4,

        [Description("Reopened")]
            Reopened = 5,

        [Description("Comments Updated")]
            CommentsUpdated = 6,

        [Description("Close Date Changed")]
            CloseDateChanged = 7,
    }

    /// <summary>
    /// Statuses are powers of two so they combine as flags; for example, Scheduled | Complete = 6.
    /// There is no 0 member, so an empty combination has no name.
    /// </summary>
    [Flags]
    public enum WorkerTaskStatus {
        [Description("Unscheduled")]
        Unscheduled = 1,

        [Description("Scheduled")]
        Scheduled = 2,

        [Description("Complete")]
        Complete = 4,
        
        [Description("Cancelled")]
        Cancelled = 8,
    }
}
