/*
 * Holds a list of worker tasks and finds tasks by type definition IDs 1 to 4. MilestoneTasksExist
 * is true only when each of the four IDs appears at least once. Each getter returns the first task
 * with its ID or throws FENSALIXException. Every element needs a non-null Type and TypeDefinition,
 * since all lookups read x.Type.TypeDefinition.ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class WorkerTasks : List<WorkerTask>
    {
        public Boolean MilestoneTasksExist()
        {
            // Each Any stops at its first match and the && chain stops at the first missing ID; an
            // empty list returns false.
            return (this.Any(x => x.Type.TypeDefinition.ID == 1) &&
                    this.Any(x => x.Type.TypeDefinition.ID == 2) &&
                    this.Any(x => x.Type.TypeDefinition.ID == 3) &&
                    this.Any(x => x.Type.TypeDefinition.ID == 4));            
        }


        /// <summary>
        /// Returns the first task with type definition ID 1 in list order, ignoring any later
        /// duplicates; the three getters below follow the same pattern for IDs 2, 3 and 4.
        /// </summary>
        public WorkerTask GetVehicleInWorkerTask()
        {
            foreach (var workerTask in this)
            {
                if(workerTask.Type.TypeDefinition.ID == 1)
                    return workerTask;
            }
            throw new FENSALIXException("No Vehicle In Task Found in RO.");
        }

        public WorkerTask GetRepairStartedWorkerTask()
        {
            foreach (var workerTask in this)
            {
                if (workerTask.Type.TypeDefinition.ID == 2)
                    return workerTask;
            }
            throw new FENSALIXException("No Repair Started Task Found in RO.");
        }

        public WorkerTask GetRepairCompletedWorkerTask()
        {
            foreach (var workerTask in this)
            {
                if (workerTask.Type.TypeDefinition.ID == 3)
                    return workerTask;
            }
            throw new FENSALIXException("No Repair Completed Task Found in RO.");
        }

        public WorkerTask GetVehicleOutWorkerTask()
        {
            foreach (var workerTask in this)
            {
                if (workerTask.Type.TypeDefinition.ID == 4)
                    return workerTask;
            }
            throw new FENSALIXException("No Vehicle Out Task Found in RO.");
        }
    }
}
