/*
 * Holds one worker task for a repair facility and carries it as XML, along with its repair orders,
 * an optional task type and an extended-details block. ReadXml and WriteXml walk the same elements
 * in the same order, because XmlReader is forward-only and each read expects the next element. The
 * nested RepairOrder and ExtendedDetails types are written as child blocks within that sequence.
 * WriteXml takes a version number and drops or empties some content for versions below 38. Clone
 * reuses the same XML path, so the two XML methods decide what a copy contains.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// StatusDescription, TypeDescription, IsClosed and IsOverdue are derived on each read and
    /// never written to XML, so they always follow the current Status, Type and due date.
    /// </summary>
    public class WorkerTask : XmlVersionConvertableBase, ICloneable
    {
        /// <summary>
        /// Element names for the task's own fields. The same constant serves both read and write,
        /// so renaming one changes the wire format on both sides at once.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "workerTask";
            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string AssignedToWorkerID = "assignedToWorkerID";
            public const string AssignedToWorkerName = "assignedToWorkerName";
            public const string CustomerVisitID = "customerVisitID";
            public const string DispatchID = "dispatchID";
            public const string Status = "status";
            public const string CreatedDateTime = "createdDateTime";
            public const string CreatedByUserID = "createdByUserID";
            public const string ClosedDateTime = "closedDateTime";
            public const string OriginalDueDateTime = "originalDueDateTime";
            public const string FinalDueDateTime = "finalDueDateTime";
            public const string DurationMinutes = "durationMinutes";
            public const string Comments = "comments";
            public const string RepairOrders = "repairOrders";
            public const string IsExtended = "isExtended";
        }

        /// <summary>
        /// New tasks start as Unscheduled; every other field keeps its default, including a null
        /// Type.
        /// </summary>
        public WorkerTask()
        {
            Status = WorkerTaskStatus.Unscheduled;
        }

        public long? ID { get; set; }

        public int RepairFacilityID { get; set; }

        public int? AssignedToWorkerID { get; set; }

        public string AssignedToWorkerName { get; set; }

        public long? CustomerVisitID { get; set; }

        public long? DispatchID { get; set; }

        public WorkerTaskStatus Status { get; set; }

        /// <summary>
        /// Looked up from Status on every call, so it follows any change to Status and is not
        /// serialized.
        /// </summary>
        public string StatusDescription { get { return EnumUtility.GetDescription(Status); } }

        public DateTime CreatedDateTime { get; set; }

        public int? CreatedByUserID { get; set; }

        public DateTime? ClosedDateTime { get; set; }

        public DateTime? OriginalDueDateTime { get; set; }

        public DateTime? FinalDueDateTime { get; set; }

        public short? DurationMinutes { get; set; }

        private string _comments;
        public string Comments
        {
            get { return _comments;  }
            // Values are trimmed first, so the 0 to 1000 length check applies to the trimmed text.
            // The same rule runs when ReadXml assigns Comments from XML.
            set
            {
                var trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Comments", trimmedString, 0, 1000, true);
                _comments = trimmedString;
            }
        }

        /// <summary>
        /// The list reference is fixed, so callers and ReadXml add to and read from this one
        /// instance rather than replacing it.
        /// </summary>
        public readonly List<RepairOrder> RepairOrders = new List<RepairOrder>();

        public WorkerTaskType Type { get; set; }

        /// <summary>
        /// Reads Type.Name directly, so it requires Type to be set; a new task has a null Type.
        /// </summary>
        public String TypeDescription { get { return Type.Name; } }

        /// <summary>
        /// Always present, and read and written after IsExtended whatever its value, so the details
        /// block appears in every serialized task.
        /// </summary>
        public readonly ExtendedDetails Details = new ExtendedDetails();

        /// <summary>
        /// A task counts as closed only in the Cancelled or Complete status; every other status is
        /// open.
        /// </summary>
        public bool IsClosed { get { return Status == WorkerTaskStatus.Cancelled || Status == WorkerTaskStatus.Complete; } }

        /// <summary>
        /// True only for an open task whose FinalDueDateTime is earlier than the local clock. An
        /// Unscheduled task due yesterday is overdue, but the same task is not once Complete. A
        /// task with no FinalDueDateTime is never overdue, and OriginalDueDateTime plays no part.
        /// </summary>
        public bool IsOverdue
        {
            get
            {
                if(IsClosed == false && FinalDueDateTime.HasValue)
                {
                    return DateTime.Now > FinalDueDateTime.Value;
                }
                return false;
            }
        }

        public bool IsExtended { get; set; }

        public static string XmlRootTag { get { return XmlTag.Root; } }
        /// <summary>
        /// The static XmlRootTag lets other code test an element name before creating a task; the
        /// instance override returns the same tag.
        /// </summary>
        public override string XmlTagRoot { get { return XmlRootTag; } }

        /// <summary>
        /// The order of reads must match WriteXml exactly, so a new field goes in at the same
        /// position in both methods. versionNumber is accepted but not used while reading.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            AssignedToWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.AssignedToWorkerID);
            AssignedToWorkerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AssignedToWorkerName);
            CustomerVisitID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
            DispatchID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.DispatchID);
            // Status travels as its numeric enum value, matching the int cast in WriteXml.
            Status = XmlUtility.ReadRequiredElementAsEnumID<WorkerTaskStatus>(xmlReader, XmlTag.Status);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            CreatedByUserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CreatedByUserID);
            ClosedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
            OriginalDueDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.OriginalDueDateTime);
            FinalDueDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.FinalDueDateTime);
            DurationMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.DurationMinutes);
            // Goes through the Comments setter, so incoming text is trimmed and length-checked
            // like any other assignment.
            Comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);

            // The task type is optional in the stream. It is read only when the reader sits on a
            // WorkerTaskType element, which matches WriteXml writing it only when Type is not
            // null; otherwise Type keeps its current value.
            if(xmlReader.Name == WorkerTaskType.XmlRootTag)
            {
                Type = new WorkerTaskType();
                Type.ReadFullXml(xmlReader);
            }

            // Fills the existing RepairOrders list rather than assigning a new one, since the
            // field is readonly.
            CollectionXmlConverter.ReadFullXml(xmlReader, RepairOrders, XmlTag.RepairOrders);

            IsExtended = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsExtended);
            Details.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Writes the elements in the order ReadXml expects. Two elements go through a
        /// version-aware writer, and repair orders may be replaced by an empty collection for older
        /// versions.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedToWorkerID, AssignedToWorkerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignedToWorkerName, AssignedToWorkerName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);
            // Passes versionNumber together with 38 so the helper can choose by target version
            // whether to emit DispatchID; DurationMinutes below uses the same threshold.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DispatchID, versionNumber, 38, DispatchID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, (int)Status);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedByUserID, CreatedByUserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OriginalDueDateTime, OriginalDueDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FinalDueDateTime, FinalDueDateTime);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DurationMinutes, versionNumber, 38, DurationMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Comments, Comments);

            if(Type != null)
            {
                Type.WriteFullXml(xmlWriter);
            }

            // Only include repair orders if not transmitting to an older version that expects null instead of an empty collection.
            var allowWriteRepairOrders = !(versionNumber < 38 && CustomerVisitID == null);
            // Example: with versionNumber 37 and CustomerVisitID null, a task holding three orders
            // is written with an empty repairOrders element. With versionNumber 38, or with any
            // CustomerVisitID set, all three are written. The element is present in both branches.
            if(allowWriteRepairOrders)
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter, RepairOrders, XmlTag.RepairOrders);
            }
            else
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter, new List<RepairOrder>(), XmlTag.RepairOrders);
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsExtended, IsExtended);
            Details.WriteFullXml(xmlWriter);
        }

        /// <summary>
        /// Builds the copy by serializing this task and deserializing into a new WorkerTask instead
        /// of copying fields, so the copy has its own RepairOrders list and Details object. A
        /// property reaches the clone only if ReadXml and WriteXml handle it.
        /// </summary>
        public object Clone()
        {
            var clone = new WorkerTask();
            clone.Deserialize(this.Serialize());
            return clone;
        }

        /// <summary>
        /// One repair order attached to a task, serialized as an item inside the task's
        /// repairOrders collection.
        /// </summary>
        public class RepairOrder : XmlConvertableBase
        {
            public long RepairOrderID { get; set; }
            public FileStatus FileStatus { get; set; }
            public string RepairOrderNumber { get; set; }
            public string InsuranceCompany { get; set; }
            public int? ServiceWriterWorkerID { get; set; }
            public string ServiceWriterDisplayName { get; set; }

            private static class XmlTag
            {
                public const string Root = "workerTask_repairOrder";
                public const string RepairOrderID = "repairOrderID";
                public const string FileStatus = "fileStatus";
                public const string RepairOrderNumber = "repairOrderNumber";
                public const string InsuranceCompany = "insuranceCompany";
                public const string ServiceWriterWorkerID = "serviceWriterWorkerID";
                public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            }

            public override string XmlTagRoot { get { return XmlTag.Root; } }
            public override void ReadXml(XmlReader xmlReader)
            {
                RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
                // FileStatus is read by enum name, unlike the task's Status, which travels as a
                // number. WriteXml passes the enum itself rather than an int cast.
                FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
                RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
                InsuranceCompany = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
                ServiceWriterWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ServiceWriterWorkerID);
                ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            }

            public override void WriteXml(XmlWriter xmlWriter)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, FileStatus);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, InsuranceCompany);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterWorkerID, ServiceWriterWorkerID);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            } 
        }

        /// <summary>
        /// Owner and vehicle details attached to a task. Every element is read and written as
        /// optional.
        /// </summary>
        public class ExtendedDetails : XmlConvertableBase
        {
            private static class XmlTag
            {
                public const string Root = "workerTask_extendedDetails";
                public const string CustomerVisitStage = "customerVisitStage";
                public const string OwnerFirstName = "ownerFirstName";
                public const string OwnerLastName = "ownerLastName";
                public const string OwnerCompanyName = "ownerCompanyName";
                public const string VehicleYear = "vehicleYear";
                public const string VehicleMake = "vehicleMake";
                public const string VehicleModel = "vehicleModel";
                public const string VehicleVin = "vehicleVin";
                public const string VehicleLicense = "vehicleLicense";
                public const string VehicleColor = "vehicleColor";
                public const string HatNumber = "hatNumber";
            }
            public CustomerVisitStage? Stage { get; set; }
            public string OwnerFirstName { get; set; }
            public string OwnerLastName { get; set; }
            public string OwnerCompanyName { get; set; }
            public short? VehicleYear { get; set; }
            public string VehicleMake { get; set; }
            public string VehicleModel { get; set; }
            public string VehicleVin { get; set; }
            public string VehicleLicense { get; set; }
            public string VehicleColor { get; set; }
            public string HatNumber { get; set; }

            public override string XmlTagRoot { get { return XmlTag.Root; } }

            public override void ReadXml(XmlReader xmlReader)
            {
                // Stage is read by enum name, and the remaining fields follow the exact order that
                // WriteXml writes them.
                Stage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
                OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
                OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
                OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
                VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
                VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
                VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
                VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
                VehicleLicense = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicense);
                VehicleColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleColor);
                HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            }

            public override void WriteXml(XmlWriter xmlWriter)
            {
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitStage, Stage);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, OwnerFirstName);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, OwnerCompanyName);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicense, VehicleLicense);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleColor, VehicleColor);
                XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            } 
        }

        
    }
}
