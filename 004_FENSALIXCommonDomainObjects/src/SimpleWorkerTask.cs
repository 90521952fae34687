/*
 * Holds a worker task's type, status and optional final due date, either starting unscheduled with
 * no due date or copying those three values from a full WorkerTask.
 */
namespace FENSALIX.Common.DomainObjects
{
    public sealed class SimpleWorkerTask
    {
        public SimpleWorkerTask(WorkerTaskType type)
        {
            this.Type = type;
            this.Status = WorkerTaskStatus.Unscheduled;
            this.FinalDueDateTime = null;
        }

        public SimpleWorkerTask(WorkerTask workerTask)
        {
            this.Type = workerTask.Type;
            this.Status = workerTask.Status;
            this.FinalDueDateTime = workerTask.FinalDueDateTime;
        }

        public WorkerTaskType Type { get; set; }
        public WorkerTaskStatus Status { get; set; }
        public System.DateTime? FinalDueDateTime { get; set; }

        /// <summary>
        /// Computed from Status on every read, so it changes as soon as Status is set.
        /// </summary>
        public bool IsComplete
        {
            get { return this.Status == WorkerTaskStatus.Complete; }
        }
    }
}
