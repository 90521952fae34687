#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is the editable version of the <see cref="WorkFileRepairTimeline"/>.
    /// </summary>
    public class EditableRepairTimeline : XmlConvertableBase
    {
        #region Fields

        /// <summary>
        /// These IDs are compared with task.Type.TypeDefinition.ID to find each milestone task.
        /// </summary>
        private const int VehicleInTaskTypeID = 1;
        private const int RepairStartedTaskTypeID = 2;
        private const int RepairCompletedTaskTypeID = 3;
        private const int VehicleOutTaskTypeID = 4;

        private WorkFileRepairTimeline _timeline;
        /// <summary>
        /// This list is readonly and is never filled by ReadXml, so phases are added through
        /// RepairTimelinePhases by callers.
        /// </summary>
        private readonly List<RepairTimelinePhaseItem> _repairTimelinePhases = new List<RepairTimelinePhaseItem>();

        #endregion Fields

        #region Constructors and Destructors

        #region EditableRepairTimeline

        /// <summary>
        /// Initializes a new instance of the <see cref="EditableRepairTimeline"/> class.
        /// </summary>
        public EditableRepairTimeline()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditableRepairTimeline"/> class.
        /// </summary>
        /// <param name="timeline">The timeline.</param>
        public EditableRepairTimeline(WorkFileRepairTimeline timeline)
        {
            this.Timeline = timeline;
        }

        #endregion EditableRepairTimeline

        #endregion Constructors and Destructors

        #region Presentation Properties

        #region Timeline

        /// <summary>
        /// Gets the timeline.
        /// </summary>
        public WorkFileRepairTimeline Timeline
        {
            get
            {
                return _timeline;
            }
            private set
            {
                // A null timeline is refused here, but ReadXml sets _timeline directly and skips
                // this check.
                Asserter.AssertIsNotNull("Timeline", value);
                _timeline = value;
            }
        }

        #endregion Timeline

        #region VehicleInTask

        /// <summary>
        /// Gets the vehicle in task.
        /// </summary>
        /// <value>The vehicle in task.</value>
        public WorkerTask VehicleInTask
        {
            get
            {
                WorkerTask vehicleInTask = null;
                // The first matching task wins, and null means the timeline has no such task; the
                // three milestone getters below work the same way.
                foreach (WorkerTask task in _timeline.Tasks)
                {
                    if (task.Type.TypeDefinition.ID == VehicleInTaskTypeID)
                    {
                        vehicleInTask = task;
                        break;
                    }
                }
                return vehicleInTask;
            }
        }

        #endregion VehicleInTask

        #region VehicleOutTask

        /// <summary>
        /// Gets the vehicle out task.
        /// </summary>
        /// <value>The vehicle out task.</value>
        public WorkerTask VehicleOutTask
        {
            get
            {
                WorkerTask vehicleOutTask = null;
                foreach (WorkerTask task in _timeline.Tasks)
                {
                    if (task.Type.TypeDefinition.ID == VehicleOutTaskTypeID)
                    {
                        vehicleOutTask = task;
                        break;
                    }
                }
                return vehicleOutTask;
            }
        }

        #endregion VehicleOutTask

        #region RepairStartedTask

        /// <summary>
        /// Gets the repair started task.
        /// </summary>
        /// <value>The repair started task.</value>
        public WorkerTask RepairStartedTask
        {
            get
            {
                WorkerTask repairStartedTask = null;
                foreach (WorkerTask task in _timeline.Tasks)
                {
                    if (task.Type.TypeDefinition.ID == RepairStartedTaskTypeID)
                    {
                        repairStartedTask = task;
                        break;
                    }
                }
                return repairStartedTask;
            }
        }

        #endregion RepairStartedTask

        #region RepairCompletedTask

        /// <summary>
        /// Gets the repair completed task.
        /// </summary>
        /// <value>The repair completed task.</value>
        public WorkerTask RepairCompletedTask
        {
            get
            {
                WorkerTask repairCompletedTask = null;
                foreach (WorkerTask task in _timeline.Tasks)
                {
                    if (task.Type.TypeDefinition.ID == RepairCompletedTaskTypeID)
                    {
                        repairCompletedTask = task;
                        break;
                    }
                }
                return repairCompletedTask;
            }
        }

        #endregion RepairCompletedTask

        /// <summary>
        /// Gets the current phase.
        /// </summary>
        /// <value>The current phase.</value>
        public RepairTimelinePhaseItem CurrentPhase
        {
            // The first phase not marked complete counts as current, so list order sets the
            // result; when every phase is complete, this returns null.
            get
            {
                foreach (RepairTimelinePhaseItem timelinePhaseItem in _repairTimelinePhases)
                {
                    if (timelinePhaseItem.RepairPhase.IsComplete == false)
                    {
                        return timelinePhaseItem;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the name of the current phase.
        /// </summary>
        public string CurrentPhaseName
        {
            get
            {
                string phaseName = null;
                // Uses _timeline.RepairPhases, not _repairTimelinePhases, so this name can differ
                // from the phase CurrentPhase returns.
                foreach (CustomerVisitRepairPhase repairPhase in _timeline.RepairPhases)
                {
                    if (repairPhase.IsComplete == false)
                    {
                        phaseName = repairPhase.Name;
                        break;
                    }
                }

                // Each milestone getter walks the task list again; a missing task counts as not
                // closed.
                phaseName = RepairPlanUtility.GetCurrentProductionPhaseName(
                    (_timeline.RepairPhases.Count > 0),
                    phaseName,
                    VehicleInTask != null ? VehicleInTask.IsClosed : false,
                    RepairStartedTask != null ? RepairStartedTask.IsClosed : false,
                    RepairCompletedTask != null ? RepairCompletedTask.IsClosed : false,
                    VehicleOutTask != null ? VehicleOutTask.IsClosed : false,
                    _timeline.IsTotalLoss);

                // If the utility returns null, the name falls back to "New Plan", so this property
                // never returns null and IsCurrentPhaseSpecial can call string methods on it.
                if (phaseName == null)
                {
                    phaseName = "New Plan";
                }

                return phaseName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [current phase special].
        /// </summary>
        /// <value><c>true</c> if [current phase special]; otherwise, <c>false</c>.</value>
        public bool IsCurrentPhaseSpecial
        {
            get
            {
                // A name counts as special only when it has brackets at both ends, for example
                // "[Total Loss]"; each check computes CurrentPhaseName again.
                return CurrentPhaseName.StartsWith("[") && CurrentPhaseName.EndsWith("]");
            }
        }

        #region RepairTimelinePhases

        /// <summary>
        /// Gets the repair timeline phases.
        /// </summary>
        /// <value>The repair timeline phases.</value>
        public List<RepairTimelinePhaseItem> RepairTimelinePhases
        {
            get
            {
                return _repairTimelinePhases;
            }
        }

        #endregion RepairTimelinePhases

        #endregion Presentation Properties

        #region Xml methods

        #region XmlRoot

        /// <summary>
        /// Gets the XML root string.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                // Uses the same root tag as WorkFileRepairTimeline, so both types read and write
                // the same XML element.
                return WorkFileRepairTimeline.XmlRoot;
            }
        }

        #endregion XmlRoot

        #region ReadXml

        /// <summary>
        /// Reads XML for object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader object.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // A new timeline replaces the old one, and _repairTimelinePhases is left unchanged by
            // the read.
            _timeline = new WorkFileRepairTimeline();
            ((XmlConvertableBase)_timeline).ReadXml(xmlReader);
        }

        #endregion ReadXml

        #region WriteXml

        /// <summary>
        /// Writes XML for this object.
        /// </summary>
        /// <param name="xmlWriter">The Xml writing stream.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            ((XmlConvertableBase)_timeline).WriteXml(xmlWriter);
        }

        #endregion WriteXml

        #endregion Xml methods
    }
}
