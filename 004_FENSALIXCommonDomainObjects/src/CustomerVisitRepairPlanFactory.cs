#region Using Directives

using System;
using System.Collections.Generic;

using FENSALIX.Framework;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is responsible for creating a new <see cref="CustomerVisitRepairPlan"/> 
    /// from an <see cref="EditableRepairTimeline"/>
    /// </summary>
    public static class CustomerVisitRepairPlanFactory
    {
        #region Methods

        #region Create

        /// <summary>
        /// Creates a <see cref="CustomerVisitRepairPlan"/> from an <see cref="EditableRepairTimeline"/>.
        /// </summary>
        /// <param name="repairTimeline">The repair timeline.</param>
        /// <param name="isRepairsStartedTaskModified">
        /// Flag to indicate the repairs started task has been changed/cloned.
        /// </param>
        /// <param name="isVehicleInTaskModified">
        /// Flag to indicate the vehicle in task has been changed/cloned.
        /// </param>
        /// <param name="isVehicleOutTaskModified">
        /// Flag to indicate the vehicle out task has been changed/cloned.
        /// </param>
        /// <returns>The newly created <see cref="CustomerVisitRepairPlan"/>.</returns>
        public static CustomerVisitRepairPlan Create(EditableRepairTimeline repairTimeline,
            bool isRepairsStartedTaskModified, bool isVehicleInTaskModified, bool isVehicleOutTaskModified)
        {
            // Only the repair completed task is always copied; the other three milestones are
            // copied only when their flag is set, so unmodified ones stay at the plan's defaults.
            CustomerVisitRepairPlan plan = new CustomerVisitRepairPlan();
            plan.CustomerVisitID = repairTimeline.Timeline.CustomerVisitID;
            plan.Comments = repairTimeline.Timeline.Comments;

            // A timeline without a repair completed task makes this null, and the next line then
            // throws.
            WorkerTask repairCompletedTask = repairTimeline.RepairCompletedTask;
            plan.RepairCompletedID = repairCompletedTask.ID;
            // The final due time wins over the original; for example, a final of null and an
            // original of 3 PM gives 3 PM.
            plan.RepairCompletedDateTime = repairCompletedTask.FinalDueDateTime ??
                repairCompletedTask.OriginalDueDateTime;
            plan.IsRepairCompleted = repairCompletedTask.IsClosed;

            if (isRepairsStartedTaskModified)
            {
                WorkerTask repairStartedTask = repairTimeline.RepairStartedTask;
                plan.RepairStartedID = repairStartedTask.ID;
                plan.RepairStartedDateTime = repairStartedTask.FinalDueDateTime ??
                    repairStartedTask.OriginalDueDateTime;
                plan.IsRepairStarted = repairStartedTask.IsClosed;
            }

            if (isVehicleInTaskModified)
            {
                WorkerTask vehicleInTask = repairTimeline.VehicleInTask;
                plan.VehicleInID = vehicleInTask.ID;
                plan.VehicleInDateTime = vehicleInTask.FinalDueDateTime ?? vehicleInTask.OriginalDueDateTime;
                plan.IsVehicleIn = vehicleInTask.IsClosed;
            }

            if (isVehicleOutTaskModified)
            {
                WorkerTask vehicleOutTask = repairTimeline.VehicleOutTask;
                plan.VehicleOutID = vehicleOutTask.ID;
                plan.VehicleOutDateTime = vehicleOutTask.FinalDueDateTime ?? vehicleOutTask.OriginalDueDateTime;
                plan.IsVehicleOut = vehicleOutTask.IsClosed;
            }

            plan.RepairPhases.AddRange(CreatePhases(repairTimeline.RepairTimelinePhases));

            return plan;
        }

        #endregion Create

        #region CreatePhases

        /// <summary>
        /// Creates a <see cref="CustomerVisitRepairPhase"/> from an <see cref="RepairTimelinePhaseItem"/>.
        /// </summary>
        /// <param name="repairTimelinePhases">The repair timeline phases to create.</param>
        /// <returns>The newly created <see cref="CustomerVisitRepairPhase"/> collection.</returns>
        public static List<CustomerVisitRepairPhase> CreatePhases(List<RepairTimelinePhaseItem> repairTimelinePhases)
        {
            List<CustomerVisitRepairPhase> phases = new List<CustomerVisitRepairPhase>();

            CustomerVisitRepairPhase phase;
            foreach (RepairTimelinePhaseItem item in repairTimelinePhases)
            {
                // The phase object itself is changed and added, not copied, so the timeline item's
                // phase gets the same new dates.
                phase = item.RepairPhase;

                // The original start is filled only the first time, while it is still
                // DateTime.MinValue; after that only the final start follows the item.
                if (phase.OriginalStartDateTime == DateTime.MinValue)
                {
                    phase.OriginalStartDateTime = item.StartDateTime;
                }
                phase.FinalStartDateTime = item.StartDateTime;

                // The original end counts as unset when it is either null or DateTime.MinValue;
                // each time, the final end is overwritten with the item's end.
                if (!phase.OriginalEndDateTime.HasValue || phase.OriginalEndDateTime == DateTime.MinValue)
                {
                    phase.OriginalEndDateTime = item.EndDateTime;
                }
                phase.FinalEndDateTime = item.EndDateTime;

                phases.Add(phase);
            }

            return phases;
        }

        #endregion CreatePhases

        #endregion Methods
    }
}
