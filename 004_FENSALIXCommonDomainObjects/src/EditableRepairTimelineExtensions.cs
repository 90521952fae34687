using System;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Contains extension methods for managing timeline repair and phase data and updated end dates as well as user mutation of milestones and phases.
	/// </summary>
	public static class EditableRepairTimelineExtensions
	{
		/// <summary>
		/// Builds the displayable sorted order of <see cref="RepairTimelinePhaseItem"/>s, computes overall timeline end date, and appropriately updates timeline milestone completeness and end dates.
		/// </summary>
		/// <param name="repairTimeline">the timeline to build and to (potentially) modify</param>
		/// <param name="calendar">the repair calendar for the repair timeline</param>
		public static void BuildRepairPhaseItems(this EditableRepairTimeline repairTimeline, WorkHoursCalendar calendar)
		{
			// The flag is discarded; callers that need to know whether vehicle out moved use the
			// overload below.
			bool dummy;
			BuildRepairPhaseItems(repairTimeline, calendar, out dummy);
		}

		/// <summary>
		/// Builds the displayable sorted order of <see cref="RepairTimelinePhaseItem"/>s, computes overall timeline end date, and appropriately updates timeline milestone completeness and end dates.
		/// </summary>
		/// <param name="repairTimeline">the timeline to build and to (potentially) modify</param>
		/// <param name="calendar">the repair calendar for the repair timeline</param>
		/// <param name="isVehicleOutTaskModified">were the time tasks modified</param>
		public static void BuildRepairPhaseItems(this EditableRepairTimeline repairTimeline, WorkHoursCalendar calendar, out bool isVehicleOutTaskModified)
		{
			// Only the vehicle out flag is passed back to the caller; the other two are dropped.
			bool dummy0;
			bool dummy1;
			BuildRepairPhaseItems(repairTimeline, calendar, out dummy0, out dummy1, out isVehicleOutTaskModified);
		}

		/// <param name="repairTimeline">the timeline to build and to (potentially) modify</param>
		/// <param name="calendar">the repair calendar for the repair timeline</param>
		/// <param name="isRepairsStartedTaskModified">the repair statrted taska were modified</param>
		/// <param name="isVehicleOutTaskModified">were the time tasks modified</param>
		/// <param name="isVehicleInTaskModified">the vehicle in task was modified</param>
		public static void BuildRepairPhaseItems(this EditableRepairTimeline repairTimeline, WorkHoursCalendar calendar, out bool isRepairsStartedTaskModified, out bool isVehicleInTaskModified, out bool isVehicleOutTaskModified)
		{
			// initialize output parameters
			isRepairsStartedTaskModified = false;
			// All three flags start false so a path that touches nothing reports no change.
			isVehicleInTaskModified = false;
			isVehicleOutTaskModified = false;

			// always re-build
			repairTimeline.RepairTimelinePhases.Clear();

			// Set only when the last phase is complete, regardless of earlier phases.
			bool allPhasesComplete = false;
			bool isAnyPhaseComplete = false;
			DateTime? repairStartDateTime = null;
			// Phases chain from repair start, so without a repair start date no phase items are
			// built at all.
			if (repairTimeline.RepairStartedTask != null
			 && repairTimeline.RepairStartedTask.FinalDueDateTime != null)
			{
				repairStartDateTime = repairTimeline.RepairStartedTask.FinalDueDateTime.Value;
			}

			// walk each repair phase and build item, computing next start dateTime from end of this repair phase
			if (repairTimeline.Timeline.RepairPhases.Count > 0
			 && repairStartDateTime.HasValue)
			{
				for (int i = 0; i < repairTimeline.Timeline.RepairPhases.Count; i++)
				{
					var repairPhase = repairTimeline.Timeline.RepairPhases[i];
					// The final-phase flag is fixed here from list position; reordering phases
					// requires a rebuild to move it.
					var item = new RepairTimelinePhaseItem(repairPhase, calendar, repairStartDateTime.Value, i == repairTimeline.Timeline.RepairPhases.Count - 1);
					// Each phase starts where the previous one ends, e.g. a phase ending Tuesday
					// 15:00 makes the next start Tuesday 15:00.
					repairStartDateTime = item.EndDateTime;
					repairTimeline.RepairTimelinePhases.Add(item);
					isAnyPhaseComplete = isAnyPhaseComplete || item.RepairPhase.IsComplete;
					if (item.IsFinalPhase && item.RepairPhase.IsComplete)
					{
						allPhasesComplete = true;
					}
				}
			}

			// if any phases are complete, ensure milestones are complete
			if (isAnyPhaseComplete)
			{
				// Any completed phase implies the vehicle arrived and work began, so both earlier
				// milestones are forced complete and reported as modified.
				isVehicleInTaskModified = true;
				isRepairsStartedTaskModified = true;

				repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
				repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Complete;
			}

			// update the overall final repair phase end date and all complete milestone
			if (repairTimeline.Timeline.RepairPhases.Count > 0)
			{
				// After the loop this holds the end of the last phase, or stays null when there is
				// no repair start date.
				repairTimeline.RepairCompletedTask.FinalDueDateTime = repairStartDateTime;
				repairTimeline.RepairCompletedTask.Status = allPhasesComplete
					? WorkerTaskStatus.Complete
					: WorkerTaskStatus.Scheduled;
			}
			else // set default auto report repair complete to repair start date if timeline isn't populated for some reason
			{
				// Without phases, repair complete is only pulled forward to repair start, never
				// moved back.
				if (repairTimeline.RepairCompletedTask.FinalDueDateTime != null
				 && repairTimeline.RepairStartedTask.FinalDueDateTime > repairTimeline.RepairCompletedTask.FinalDueDateTime)
				{
					repairTimeline.RepairCompletedTask.FinalDueDateTime = repairTimeline.RepairStartedTask.FinalDueDateTime;
				}
			}

			// if repair start is after vehicle out
			if (repairTimeline.VehicleOutTask.FinalDueDateTime != null
				&& repairTimeline.RepairStartedTask.FinalDueDateTime > repairTimeline.VehicleOutTask.FinalDueDateTime)
			{
				// update vehicle out
				isVehicleOutTaskModified = true;
				// Vehicle out is only pushed later to meet repair start; an earlier vehicle out is
				// never set from here.
				repairTimeline.VehicleOutTask.FinalDueDateTime = repairTimeline.RepairStartedTask.FinalDueDateTime;
			}
		}

		/// <summary>
		/// Been asked to complete[ish] a <see cref="RepairTimelinePhaseItem"/> or either of the first three milestones 
		/// and keep milestone completion and end dates in sync.
		/// </summary>
		/// <remarks>
		/// This method will update any of the first three milestone's end dates if they're out of sync.
		/// The caller is responsible for updating the phase item and re-building timeline with <see cref="BuildRepairPhaseItems"/>.
		/// </remarks>
		/// <param name="repairTimeline">the timeline to be modified</param>
		/// <param name="repairPhaseID">the phase or milestone ID to update</param>
		/// <param name="isMilestone">is the <see cref="RepairTimelinePhaseItem"/> a milestone</param>
		/// <param name="isComplete">should it be completed or uncompleted</param>
		public static void PerformPhaseOrMilestoneCompletion(this EditableRepairTimeline repairTimeline, long repairPhaseID, bool isMilestone, bool isComplete)
		{
			// if under rpp editing (aka not under repair editing) allow a phase to be completed regardless of date
			if (isMilestone)
			{
				// The milestone IDs are read with Value, so each milestone task is expected to
				// carry an ID.
				if (repairPhaseID == repairTimeline.VehicleInTask.ID.Value)
				{
					if (isComplete)
					{
						// first milestone can only be complete if it has an end date
						if (repairTimeline.VehicleInTask.FinalDueDateTime != null)
						{
							repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
						}
					}
					else // must have been the first milestone 'complete', uncomplete all
					{
						// Uncompleting vehicle in reopens every later milestone and every phase,
						// since none can be complete before the vehicle is in.
						if (repairTimeline.VehicleOutTask.IsClosed)
							repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Scheduled;
						if (repairTimeline.RepairCompletedTask.IsClosed)
							repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Scheduled;
						foreach (var phase in repairTimeline.RepairTimelinePhases)
						{
							phase.RepairPhase.IsComplete = false;
						}
						if (repairTimeline.RepairStartedTask.IsClosed)
							repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Scheduled;
						repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Scheduled;
					}
				}
				else if (repairPhaseID == repairTimeline.RepairStartedTask.ID.Value)
				{
					// started milestone can only be complete if it has an end date
					// and if all preceeding milestones have an end date
					if (isComplete)
					{
						if (repairTimeline.VehicleInTask.FinalDueDateTime != null
							&& repairTimeline.RepairStartedTask.FinalDueDateTime != null)
						{
							// Completing repair start also completes vehicle in, keeping
							// completion in milestone order.
							repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Complete;
							if (!repairTimeline.VehicleInTask.IsClosed)
							{
								repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
							}
						}
					}
					else
					{
						// Uncompleting repair start reopens vehicle out, all phases and repair
						// complete, but leaves vehicle in as it is.
						if (repairTimeline.VehicleOutTask.IsClosed)
							repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Scheduled;
						foreach (var phase in repairTimeline.RepairTimelinePhases)
						{
							phase.RepairPhase.IsComplete = false;
						}
						if (repairTimeline.RepairCompletedTask.IsClosed)
							repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Scheduled;
						repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Scheduled;
					}
				}
				else if (repairPhaseID == repairTimeline.RepairCompletedTask.ID.Value)
				{
					if (isComplete)
					{
						// repair completed milestone can only be complete if it has an end date
						// and if all preceeding milestones have an end date
						if (repairTimeline.VehicleInTask.FinalDueDateTime != null
							&& repairTimeline.RepairStartedTask.FinalDueDateTime != null
							&& repairTimeline.RepairCompletedTask.FinalDueDateTime != null)
						{
							if (!repairTimeline.VehicleInTask.IsClosed)
							{
								repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
							}
							if (!repairTimeline.RepairStartedTask.IsClosed)
							{
								repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Complete;
							}
							// Completing repair complete marks every phase complete along with the
							// two earlier milestones.
							foreach (var phase in repairTimeline.RepairTimelinePhases)
							{
								phase.RepairPhase.IsComplete = true;
							}
							repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Complete;
						}
					}
					else // uncomplete the repair completed and vehicle out milestones
					{
						// Vehicle out, the final phase and repair complete are reopened.
						repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Scheduled;
						foreach (var phase in repairTimeline.RepairTimelinePhases)
						{
							if (phase.IsFinalPhase)
								phase.RepairPhase.IsComplete = false;
						}
						repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Scheduled;
					}
				}
				else if (repairPhaseID == repairTimeline.VehicleOutTask.ID.Value)
				{
					if (isComplete)
					{
						// fourth milestone can only be complete if it has an end date
						// and if all other milestones have an end date
						if (repairTimeline.VehicleInTask.FinalDueDateTime != null
							&& repairTimeline.RepairStartedTask.FinalDueDateTime != null
							&& repairTimeline.RepairCompletedTask.FinalDueDateTime != null
							&& repairTimeline.VehicleOutTask.FinalDueDateTime != null)
						{
							if (!repairTimeline.VehicleInTask.IsClosed)
							{
								repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
							}
							if (!repairTimeline.RepairStartedTask.IsClosed)
							{
								repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Complete;
							}
							// Completing vehicle out cascades completion to every earlier
							// milestone and phase.
							foreach (var phase in repairTimeline.RepairTimelinePhases)
							{
								phase.RepairPhase.IsComplete = true;
							}
							if (!repairTimeline.RepairCompletedTask.IsClosed)
							{
								repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Complete;
							}
							repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Complete;
						}
					}
					else // must have been the fourth milestone 'complete', uncomplete
					{
						repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Scheduled;
					}
				}
			}
			else // complete or uncomplete a phase
			{
				if (isComplete)
				{
					if (!repairTimeline.VehicleInTask.IsClosed)
					{
						repairTimeline.VehicleInTask.Status = WorkerTaskStatus.Complete;
					}
					if (!repairTimeline.RepairStartedTask.IsClosed)
					{
						repairTimeline.RepairStartedTask.Status = WorkerTaskStatus.Complete;
					}
					// Phases are completed in order up to and including the target; later phases
					// are left as they are.
					bool phasedFound = false;
					foreach (var phase in repairTimeline.RepairTimelinePhases)
					{
						// Repair complete flips to complete only when the final phase goes from
						// incomplete to complete here.
						if (phase.IsFinalPhase && !phase.RepairPhase.IsComplete)
						{
							repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Complete;
						}
						phase.RepairPhase.IsComplete = true;
						if (phase.RepairPhase.ID == repairPhaseID)
						{
							phasedFound = true;
							break;
						}
					}
					Asserter.Assert(phasedFound, "Repair Phase not found in timeline");
				}
				else // must have been a phase 'complete', uncomplete only that phase
				{
					if (repairTimeline.VehicleOutTask.IsClosed)
						repairTimeline.VehicleOutTask.Status = WorkerTaskStatus.Scheduled;
					// Phases are uncompleted from the last back to the target, so no complete
					// phase follows an incomplete one.
					bool phasedFound = false;
					for (int ndx = repairTimeline.RepairTimelinePhases.Count - 1; ndx >= 0; ndx--)
					{
						var phase = repairTimeline.RepairTimelinePhases[ndx];
						// Reopening a completed final phase also reopens repair complete.
						if (phase.IsFinalPhase && phase.RepairPhase.IsComplete)
						{
							repairTimeline.RepairCompletedTask.Status = WorkerTaskStatus.Scheduled;
						}
						phase.RepairPhase.IsComplete = false;
						if (phase.RepairPhase.ID == repairPhaseID)
						{
							phasedFound = true;
							break;
						}
					}
					Asserter.Assert(phasedFound, "Repair Phase not found in timeline");
				}
			}
		}

		/// <summary>
		/// Been asked to move a phase date or milestone date and keep repair start, vehicle in, 
		/// repair complete, and vehicle out milestone dates in sync.
		/// </summary>
		/// <remarks>
		/// This method will update the first three milestone's end dates if they need to be and timeline overall end date.
		/// The caller is responsible for updating the phase item and re-building timeline with <see cref="BuildRepairPhaseItems"/>.
		/// </remarks>
		/// <param name="repairTimeline">the timeline to be modified</param>
		/// <param name="repairPhaseID">the phase or milestone ID to update</param>
		/// <param name="isMilestone">is the <see cref="RepairTimelinePhaseItem"/> a milestone</param>
		/// <param name="calendar">the repair calendar</param>
		/// <param name="newDateTime">the new date/time for the date/time specified</param>
		public static void PerformPhaseOrMilestoneDateTimeUpdate(this EditableRepairTimeline repairTimeline, long repairPhaseID, bool isMilestone, WorkHoursCalendar calendar, DateTime newDateTime)
		{
			// before making these modifications, determine end of
			// repair planning or repair end in repair facility or customer visit time
			var newOpenDay = CalendarDay.Get(newDateTime, calendar);
			// Captured before any milestone moves, so the shift applied to repair complete below
			// is measured from the old repair start.
			DateTime? repairStartedDateTime = null;
			if (repairTimeline.RepairStartedTask.FinalDueDateTime != null)
			{
				repairStartedDateTime = repairTimeline.RepairStartedTask.FinalDueDateTime;
				// Nudges the old repair start forward by however many hours remain until the shop
				// opens on the new date's calendar day.
				repairStartedDateTime = repairStartedDateTime.Value.AddHours(newOpenDay.HoursUntilOpen(repairStartedDateTime.Value.TimeOfDay));
			}

			if (isMilestone)
			{
				if (repairPhaseID == repairTimeline.VehicleInTask.ID.Value)
				{
					repairTimeline.VehicleInTask.FinalDueDateTime = newDateTime;

					// repair start is bounded by vehicle in
					if (repairTimeline.RepairStartedTask.FinalDueDateTime != null
					 && repairTimeline.VehicleInTask.FinalDueDateTime > repairTimeline.RepairStartedTask.FinalDueDateTime)
					{
						// Repair start never precedes vehicle in, so a later vehicle in drags
						// repair start to the same time.
						repairTimeline.RepairStartedTask.FinalDueDateTime = newDateTime;
						// repair complete is bounded by repair start
						//	so update it, too
						if (repairTimeline.RepairCompletedTask.FinalDueDateTime != null)
						{
							Asserter.AssertIsNotNull("repairStartedDateTime", repairStartedDateTime);
							// Repair complete moves by the same amount as repair start, e.g. start
							// moved from Monday 08:00 to Wednesday 08:00 shifts complete by 48
							// hours.
							repairTimeline.RepairCompletedTask.FinalDueDateTime =
								repairTimeline.RepairCompletedTask.FinalDueDateTime.Value.Add(newDateTime.Subtract(repairStartedDateTime.Value));
							// vehicle out is bounded by repair complete
							//	so update it, too
							if (repairTimeline.VehicleOutTask.FinalDueDateTime != null
							 && repairTimeline.RepairCompletedTask.FinalDueDateTime > repairTimeline.VehicleOutTask.FinalDueDateTime)
							{
								repairTimeline.VehicleOutTask.FinalDueDateTime = repairTimeline.RepairCompletedTask.FinalDueDateTime;
							}
						}
					}
				}
				else if (repairPhaseID == repairTimeline.RepairStartedTask.ID.Value)
				{
					// vehicle in is bounded by repair start, too
					//  update vehicle in, if it exists and has an end date, 
					//	else create it and assume instant vehicle preparations
					if (repairTimeline.VehicleInTask.FinalDueDateTime != null)
					{
						// A closed vehicle in pins repair start to no earlier than vehicle in; an
						// open one lets repair start take the new date.
						repairTimeline.RepairStartedTask.FinalDueDateTime = (repairTimeline.VehicleInTask.IsClosed && newDateTime < repairTimeline.VehicleInTask.FinalDueDateTime.Value)
							? repairTimeline.VehicleInTask.FinalDueDateTime
							: newDateTime;
					}
					else
					{
						// With no vehicle in date, vehicle in is created at the same time as
						// repair start.
						repairTimeline.VehicleInTask.FinalDueDateTime = newDateTime;
						repairTimeline.RepairStartedTask.FinalDueDateTime = newDateTime;
					}
					// repair complete is bounded by repair start
					//	so update it, too
					if (repairTimeline.RepairCompletedTask.FinalDueDateTime != null)
					{
						Asserter.AssertIsNotNull("repairStartedDateTime", repairStartedDateTime);
						// The shift uses the requested new date, not the possibly clamped repair
						// start set above.
						repairTimeline.RepairCompletedTask.FinalDueDateTime =
							repairTimeline.RepairCompletedTask.FinalDueDateTime.Value.Add(newDateTime.Subtract(repairStartedDateTime.Value));
						// vehicle out is bounded by repair complete
						//	so update it, too
						if (repairTimeline.VehicleOutTask.FinalDueDateTime != null
							&& repairTimeline.RepairCompletedTask.FinalDueDateTime > repairTimeline.VehicleOutTask.FinalDueDateTime)
						{
							repairTimeline.VehicleOutTask.FinalDueDateTime = repairTimeline.RepairCompletedTask.FinalDueDateTime;
						}
						else if (repairTimeline.RepairStartedTask.FinalDueDateTime < repairTimeline.VehicleInTask.FinalDueDateTime)
						{
							// just in case vehicle in needs to be nudged ahead, too
							repairTimeline.VehicleInTask.FinalDueDateTime = repairTimeline.RepairStartedTask.FinalDueDateTime;
						}
					}
				}
				else if (repairPhaseID == repairTimeline.VehicleOutTask.ID.Value)
				{
					// vehicle out has to be after repairs complete
					//  update, if it exists
					if (repairTimeline.RepairCompletedTask.FinalDueDateTime != null)
					{
						// Vehicle out is clamped to no earlier than repair complete.
						repairTimeline.VehicleOutTask.FinalDueDateTime = (newDateTime >= repairTimeline.RepairCompletedTask.FinalDueDateTime.Value)
							? newDateTime
							: repairTimeline.RepairCompletedTask.FinalDueDateTime.Value;
					}
					else
					{
						repairTimeline.RepairCompletedTask.FinalDueDateTime = newDateTime;
						repairTimeline.VehicleOutTask.FinalDueDateTime = newDateTime;
					}
				}
			}
			else
			{
				// Stays null if the ID matches no built phase item, which the assert then reports.
				int? updatedRepairPlanIndex = null;
				// first walk through phases and find the updated phase
				for (int i = 0; i < repairTimeline.RepairTimelinePhases.Count; i++)
				{
					if (repairPhaseID == repairTimeline.RepairTimelinePhases[i].RepairPhase.ID)
					{
						updatedRepairPlanIndex = i;
						break;
					}
				}
				Asserter.AssertIsNotNull("updatedRepairPlanIndex", updatedRepairPlanIndex);
				var updatedRepairPlan = repairTimeline.RepairTimelinePhases[updatedRepairPlanIndex.Value];

				// set final phase as ending repair complete milestone and phase so it can be resized manually before ending
				updatedRepairPlan.EndDateTime = (newDateTime > updatedRepairPlan.StartDateTime)
					? newDateTime
					: updatedRepairPlan.StartDateTime;
			}

			// since any of the first three milestone dates may have changed, update final phase and manage 
			//	completion statuses of milestone tasks accordingly
			repairTimeline.BuildRepairPhaseItems(calendar);
		}
	}
}
