/*
 * Derives the label for a repair's current production phase from its milestone flags, and builds a
 * WorkFileRepairTimeline from a RepairOrder. The label logic checks total loss first, then walks
 * the milestones in order. It returns a bracketed constant for each stage, or the caller's phase
 * name once repairs have started.
 */
using System;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public static class RepairPlanUtility
    {
        #region Constants

        private const string ScheduledValue = "[Scheduled]";
        
        private const string NotStartedValue = "[Not Started]";
        
        private const string InProgressValue = "[In Progress]";
        
        private const string CompletedValue = "[Completed]";
        
        private const string DeliveredValue = "[Delivered]";
        
        private const string TotalledValue = "[Totaled]";

        #endregion

        /// <summary>
        /// Total loss wins over every other input, even when hasRepairPhases is false; otherwise a
        /// visit without phases yields null. Example: phases present, vehicle in, repair started,
        /// empty currentRepairPhase, repair completed and vehicle not out gives [Completed]; the
        /// same inputs with a phase name given return that name.
        /// </summary>
        public static string GetCurrentProductionPhaseName(bool hasRepairPhases, string currentRepairPhase, bool isVehicleIn, bool isRepairStarted, bool isRepairCompleted, bool isVehicleOut, bool isTotalLoss)
        {
            if (isTotalLoss)
            {
                return TotalledValue;
            }
            else
            {
                string currentPhase = null;

                if (hasRepairPhases)
                {
                    if (!isVehicleIn)
                    {
                        currentPhase = ScheduledValue;
                    }
                    else
                    {
                        if (!isRepairStarted)
                        {
                            currentPhase = NotStartedValue;
                        }
                        else
                        {
                            currentPhase = currentRepairPhase;

                            // The completed and vehicle-out flags are consulted only when no phase
                            // name is supplied, so a non-empty name takes precedence over the
                            // completed and delivered labels.
                            if (string.IsNullOrEmpty(currentPhase))
                            {
                                if (!isRepairCompleted)
                                {
                                    currentPhase = InProgressValue;
                                }
                                else if (!isVehicleOut)
                                {
                                    currentPhase = CompletedValue;
                                }
                                else
                                {
                                    currentPhase = DeliveredValue;
                                }
                            }
                        }
                    }
                }

                return currentPhase;
            }
        }

        /// <summary>
        /// Fills only the two IDs, the comments, the singleton-type worker tasks and the repair
        /// phases; every other timeline member keeps its default.
        /// </summary>
        public static WorkFileRepairTimeline GetTimeline(RepairOrder repairOrder)
        {
            WorkFileRepairTimeline timeline = new WorkFileRepairTimeline();

            timeline.RepairOrderID = repairOrder.ID.Value;
            timeline.CustomerVisitID = repairOrder.CustomerVisitID.Value;
            timeline.Comments = repairOrder.RepairPlanComments;

            // FindAll keeps only tasks whose type definition is a singleton; the order's other
            // worker tasks are not added to the timeline.
            timeline.Tasks.AddRange(repairOrder.WorkerTasks.FindAll( t => t.Type.TypeDefinition.IsSingleton));

            timeline.RepairPhases.AddRange(repairOrder.RepairPhases);

            return timeline;
        }
    }
}
