/*
 * A list of LaborAssignment with two Find overloads, one by assignment ID and one by worker ID.
 * Both return the first match or null.
 */
#region

using System.Collections.Generic;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    public sealed class LaborAssignments : List<LaborAssignment>
    {
        /// <summary>
        /// locates a labor assignment by id
        /// </summary>
        public LaborAssignment Find(long laborAssignmentID)
        {
            return(Find(delegate(LaborAssignment laborAssignment)
                            {
                                return (laborAssignment.ID == laborAssignmentID);
                            }));
        }

        /// <summary>
        /// The overload is chosen by argument type: an int such as 5 calls this worker lookup,
        /// while 5L calls the assignment-ID lookup. It reads AbstractWorker on every assignment it
        /// checks, so each one needs a worker.
        /// </summary>
        public LaborAssignment Find(int workerID)
        {
            return (Find(delegate(LaborAssignment laborAssignment)
                             {
                                 return (laborAssignment.AbstractWorker.ID == workerID);
                             }));
        }
    }
}
