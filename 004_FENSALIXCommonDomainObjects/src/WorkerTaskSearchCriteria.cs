/*
 * Collects the filters for a worker task search and carries them as XML. Two setters enforce
 * rules: RepairOrderNumber is length-checked and then escaped for a LIKE pattern, and
 * SearchOnlyUnassigned refuses true while an assignee filter is set. ReadXml reads the fields in
 * the order WriteXml writes them and bypasses the RepairOrderNumber setter, so the escaped text
 * survives a round trip unchanged. Nullable filters are written as optional elements, while the
 * three plain booleans are always written.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkerTaskSearchCriteria : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "workerTaskSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AssignedToWorkerID = "assignedToWorkerID";
            public const string AssignedToDisplayName = "assignedToDisplayName";
            public const string Status = "status";
            public const string TypeID = "typeID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string DueDate = "dueDate";
            public const string DueDateSearchType = "dueDateSearchType";
            public const string IsOverdue = "isOverdue";
            public const string SearchOnlyUnassigned = "searchOnlyUnassigned";
            public const string CreatedByUserID = "createdByUserID";
            public const string ShowVehicleInOut = "showVehicleInOut";
            public const string IsAssignedToOrCreatedByMeOnly = "isAssignedToOrCreatedByMeOnly";
            public const string SearchText = "searchText";
        }

        public int? RepairFacilityID { get; set; }
        public int? AssignedToWorkerID { get; set; }
        public string AssignedToDisplayName { get; set; }
        /// <summary>
        /// Status here is read by enum name, whereas WorkerTask sends its own Status as a number,
        /// so the two elements use different formats.
        /// </summary>
        public WorkerTaskStatus? Status { get; set; }
        public int? TypeID { get; set; }

        private string _repairOrderNumber;
        public string RepairOrderNumber
        {
            get { return _repairOrderNumber; }
            set
            {
                // The 0 to 20 length check runs on the raw value before escaping, so the stored,
                // escaped text can be longer than 20 characters when the input holds characters
                // that need escaping.
                Asserter.AssertIsValidString("RepairOrderNumber", value, 0, 20, true);
                // The stored value is already escaped for a LIKE pattern. Reading XML assigns the
                // stored value directly, so it is not escaped a second time.
                _repairOrderNumber = StringUtility.GetLikeEscapedString(value);
            }
        }

        public DateTime? DueDate { get; set; }
        public DateSearchType? DueDateSearchType { get; set; }
        public bool IsOverdue { get; set; }

        private bool? _searchOnlyUnassigned;
        /// <summary>
        /// The guard runs only when this setter runs. Assigning AssignedToWorkerID or
        /// AssignedToDisplayName afterwards is not checked against it.
        /// </summary>
        public bool? SearchOnlyUnassigned
        {
            get { return _searchOnlyUnassigned; }
            set
            {
                // Example: with AssignedToWorkerID 5, setting true fails the assertion, while
                // false or null is accepted. With both assignee fields null, true is accepted.
                Asserter.Assert(value != true || (AssignedToWorkerID == null && AssignedToDisplayName == null), "Cannot search by unassigned when searching for all tasks assigned to a user.");
                _searchOnlyUnassigned = value;
            }
        }
        public int? CreatedByUserID { get; set; }

        public bool ShowVehicleInOut { get; set; }
        public bool IsAssignedToOrCreatedByMeOnly { get; set; }
        public string SearchText { get; set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // Assignee fields are read before SearchOnlyUnassigned, so the setter's guard checks
            // the values just read from the XML. Moving these lines below it would change what the
            // guard sees.
            AssignedToWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AssignedToWorkerID);
            AssignedToDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssignedToDisplayName);
            Status = XmlUtility.ReadOptionalElementAsEnumName<WorkerTaskStatus>(xmlReader, XmlTag.Status);
            TypeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.TypeID);
            // Because the setter is bypassed, no length check applies to this value.
            _repairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            DueDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.DueDate);
            DueDateSearchType = XmlUtility.ReadOptionalElementAsEnumName<DateSearchType>(xmlReader, XmlTag.DueDateSearchType);
            IsOverdue = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsOverdue);
            SearchOnlyUnassigned = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.SearchOnlyUnassigned);
            CreatedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CreatedByUserID);
            ShowVehicleInOut = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ShowVehicleInOut);
            IsAssignedToOrCreatedByMeOnly = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAssignedToOrCreatedByMeOnly);
            SearchText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchText);

        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedToWorkerID, AssignedToWorkerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedToDisplayName, AssignedToDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Status, Status);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TypeID, TypeID);
            // Writes the escaped value held by the property, which ReadXml restores as it is.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DueDate, DueDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DueDateSearchType, DueDateSearchType);
            // IsOverdue here is a stored search flag, separate from the value WorkerTask.IsOverdue
            // computes.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsOverdue, IsOverdue);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchOnlyUnassigned, SearchOnlyUnassigned);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedByUserID, CreatedByUserID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ShowVehicleInOut, ShowVehicleInOut);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAssignedToOrCreatedByMeOnly, IsAssignedToOrCreatedByMeOnly);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchText, SearchText);
        }
    }
}
