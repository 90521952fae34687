/*
 * Gathers a repair order's summary for a timeline view: identifiers, owner and vehicle details,
 * estimate, parts and labor figures, and status flags. It also holds lists of technicians, repair
 * phases and worker tasks. ReadXml and WriteXml move all of these through XmlUtility and
 * CollectionXmlConverter in one fixed element order, so any change must be mirrored in both
 * methods. WriteXml drops elements that are newer than the requested versionNumber. ReadXml checks
 * the version only for FileStatus and IsCancelled and reads the other later elements as optional.
 */
using System;
using System.Xml;

using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkFileRepairTimeline : XmlVersionConvertableBase 
    {
        #region Xml Tags
        /// <summary>
        /// Element names for the XML form. Priority has no entry here because it is written and
        /// read by its own WriteFullXml and ReadFullXml.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "workFileRepairTimeline";
            public const string RepairOrderID = "repairOrderID";
            public const string CustomerVisitID = "customerVisitID";
            public const string RecommendedEstimateID = "recommendedEstimateID";
            public const string IsLinked = "isLinked";
            public const string IsTotalLoss = "isTotalLoss";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string InsuranceCompany = "insuranceCompany";
            public const string OwnerFirstName = "ownerFirstName";
            public const string OwnerLastName = "ownerLastName";
            public const string OwnerCompanyName = "ownerCompanyName";
            public const string HatNumber = "hatNumber";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string VehicleColor = "vehicleColor";
            public const string VehicleVin = "vehicleVin";
            public const string VehicleLicenseNumber = "vehicleLicenseNumber";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string EstimateAmount = "estimateAmount";
            public const string EstimateSourceVendorCode = "estimateSourceVendorCode";
            public const string PartsReceivedPercent = "partsReceivedPercent";
            public const string PartsExistOnRepairOrder = "partsExistOnRepairOrder";
            public const string LaborHours = "laborHours";
            public const string LaborAssignedPercent = "laborAssignedPercent";
            public const string LaborExistsOnRepairOrder = "laborExistsOnRepairOrder";
            public const string Comments = "comments";
            public const string Technicians = "technicians";
            public const string RepairPhases = "repairPhases";
            public const string Tasks = "tasks";
            public const string VisualWorkflowItemID = "visualWorkflowItemID";
            public const string SubletAmount = "subletAmount";
            public const string FileStatus = "fileStatus";
            public const string IsCancelled = "isCancelled";
            public const string IsEstimateLocked = "isEstimateLocked";
            public const string EstimateID = "estimateID";
            public const string IsExternal = "isExternal";
            public const string LinesExist = "linesExist";
            public const string AssignmentType = "assignmentType";
        }
        #endregion

        #region Static Properties

        /// <summary>
        /// Static copy of the root name, so the element can be named without an instance;
        /// XmlTagRoot below returns the same value.
        /// </summary>
        public static string XmlRoot 
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// RepairOrderID and CustomerVisitID are non-nullable and written as required elements;
        /// GetTimeline takes both from the repair order.
        /// </summary>
        public long RepairOrderID { get; set; }

        public long CustomerVisitID { get; set; }

        public long? RecommendedEstimateID { get; set; }

        public bool IsLinked { get; set; }

        public bool IsTotalLoss { get; set; }

        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// WriteXml calls WriteFullXml on this directly with no null check, so it must hold a value
        /// before writing.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }

        public string InsuranceCompany { get; set; }

        public string OwnerFirstName { get; set; }

        public string OwnerLastName { get; set; }

        public string OwnerCompanyName { get; set; }

        public string HatNumber { get; set; }

        public short? VehicleYear { get; set; }

        public string VehicleMake { get; set; }

        public string VehicleModel { get; set; }

        public string VehicleColor { get; set; }

        public string VehicleVin { get; set; }

        public string VehicleLicenseNumber { get; set; }

        public string ServiceWriterDisplayName { get; set; }

        public decimal? EstimateAmount { get; set; }

        public string EstimateSourceVendorCode { get; set; }

        public int? VisualWorkflowItemID { get; set; }

        /// <summary>
        /// A whole-number percent; nothing in this class limits it to 0 through 100, and
        /// LaborAssignedPercent is the same.
        /// </summary>
        public int PartsReceivedPercent { get; set; }

        public bool PartsExistOnRepairOrder { get; set; }

        public decimal LaborHours { get; set; }

        public int LaborAssignedPercent { get; set; }

        public bool LaborExistsOnRepairOrder { get; set; }

        public string Comments { get; set; }

        public decimal? SubletAmount { get; set; }

        /// <summary>
        /// FileStatus travels by enum name, so renaming a member stops earlier output from reading
        /// back; AssignmentType, by contrast, travels as its byte value.
        /// </summary>
        public FileStatus FileStatus { get; set; }
        public bool IsCancelled { get; set; }

        public bool? IsEstimateLocked { get; set; }

        public long? EstimateID { get; set; }

        /// <summary>
        /// IsExternal and LinesExist are plain bools but are read as optional elements, with a null
        /// result mapped to false; on write they are required from version 44.
        /// </summary>
        public bool IsExternal { get; set; }
        
        public bool LinesExist { get; set; }

        /// <summary>
        /// Serialized as its underlying byte rather than its name, so the numeric values of
        /// AssignmentType members are part of the XML format.
        /// </summary>
        public AssignmentType? AssignmentType { get; set; }

        #endregion

        /// <summary>
        /// Readonly collections: ReadXml reads into these instances and GetTimeline adds to them,
        /// so they are never reassigned.
        /// </summary>
        public readonly List<TechnicianRepairInfo> Technicians = new List<TechnicianRepairInfo>();

        public readonly List<CustomerVisitRepairPhase> RepairPhases =
            new List<CustomerVisitRepairPhase>();

        public readonly WorkerTasks Tasks =
            new WorkerTasks();

        public override string XmlTagRoot 
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in WriteXml's order: the scalars, then Priority, then the technician, phase and
        /// task collections, then the later additions. versionNumber is forwarded to the phase and
        /// task collections and checked directly only for FileStatus and IsCancelled.
        /// </summary>
        public override void ReadXml(
            XmlReader xmlReader,
            int versionNumber)
        {
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.CustomerVisitID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
            this.RecommendedEstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RecommendedEstimateID);

            this.IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            this.IsTotalLoss = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTotalLoss);

            // RepairOrderNumber is the one string read as required; the owner, vehicle and
            // estimate strings that follow are all optional.
            this.RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            this.InsuranceCompany = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompany);
            this.OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            this.OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            this.OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            this.HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            this.VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            this.VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            this.VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            this.VehicleColor = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleColor);
            this.VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            this.VehicleLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleLicenseNumber);
            this.ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            this.EstimateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateAmount);
            this.EstimateSourceVendorCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSourceVendorCode);
            // The next five elements, from PartsReceivedPercent through LaborExistsOnRepairOrder,
            // are required, so even an order without parts or labor must carry all five.
            this.PartsReceivedPercent = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PartsReceivedPercent);
            this.PartsExistOnRepairOrder = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.PartsExistOnRepairOrder);
            this.LaborHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LaborHours);
            this.LaborAssignedPercent = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LaborAssignedPercent);
            this.LaborExistsOnRepairOrder = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.LaborExistsOnRepairOrder);
            this.Comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);
            this.VisualWorkflowItemID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.VisualWorkflowItemID);

            // The result of ReadFullXml on a new RepairOrderPriority is cast back to that type and
            // stored; Priority takes no versionNumber.
            this.Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);

            // Technicians use the non-versioned converter, which matches TechnicianRepairInfo's
            // version-free format.
            CollectionXmlConverter.ReadFullXml(xmlReader, this.Technicians, XmlTag.Technicians);

            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

            // The explicit type argument fixes the item type as WorkerTask when reading into
            // Tasks.
            CollectionXmlConverter.ReadFullVersionXml<WorkerTask>(xmlReader, versionNumber, this.Tasks, XmlTag.Tasks);

            // SubletAmount is written only from version 15 onward, but here it is read as optional
            // with no version check.
            this.SubletAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.SubletAmount);

            // The gate here is the versionNumber argument, not CurrentXmlVersion. Older documents
            // have no FileStatus or IsCancelled, so both keep their defaults.
            if (versionNumber >= 16)
            {
                this.FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
                this.IsCancelled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCancelled);
            }

            this.IsEstimateLocked = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateLocked);
            this.EstimateID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.EstimateID);

            // A null result from the optional read becomes false for these non-nullable flags.
            this.IsExternal = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsExternal) ?? false;
            this.LinesExist = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.LinesExist) ?? false;
            // Read as a nullable byte and cast to the enum. Null stays null, and the cast accepts
            // any byte value, even one no AssignmentType member has.
            var assignmentType = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.AssignmentType);
            this.AssignmentType = assignmentType == null
                ? (AssignmentType?)null
                : (AssignmentType)assignmentType;
        }

        /// <summary>
        /// Each VersionXml call is gated on versionNumber, so requesting an older version omits
        /// those elements. For example, versionNumber 15 writes SubletAmount but skips FileStatus,
        /// IsCancelled, IsEstimateLocked and the version-44 group.
        /// </summary>
        public override void WriteXml(
            XmlWriter xmlWriter,
            int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, this.CustomerVisitID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RecommendedEstimateID, this.RecommendedEstimateID);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLinked, this.IsLinked);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTotalLoss, this.IsTotalLoss);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompany, this.InsuranceCompany);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, this.OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, this.OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, this.OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, this.HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, this.VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, this.VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, this.VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleColor, this.VehicleColor);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, this.VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleLicenseNumber, this.VehicleLicenseNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, this.ServiceWriterDisplayName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateAmount, this.EstimateAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateSourceVendorCode, this.EstimateSourceVendorCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartsReceivedPercent, this.PartsReceivedPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartsExistOnRepairOrder, this.PartsExistOnRepairOrder);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborHours, this.LaborHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignedPercent, this.LaborAssignedPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborExistsOnRepairOrder, this.LaborExistsOnRepairOrder);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Comments, this.Comments);
            // This element is written only from version 13 onward, while ReadXml reads it at this
            // same position as optional for every version.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VisualWorkflowItemID, versionNumber, 13, this.VisualWorkflowItemID);

            // Priority comes after VisualWorkflowItemID and before the collections, the same slot
            // ReadXml reads it from.
            this.Priority.WriteFullXml(xmlWriter);

            CollectionXmlConverter.WriteFullXml(xmlWriter, this.Technicians, XmlTag.Technicians);

            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.RepairPhases, XmlTag.RepairPhases);

            CollectionXmlConverter.WriteFullVersionXml<WorkerTask>(xmlWriter, versionNumber, this.Tasks, XmlTag.Tasks);

            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SubletAmount, versionNumber, 15, this.SubletAmount);

            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.FileStatus, versionNumber, 16, this.FileStatus); // Added in Version 16
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsCancelled, versionNumber, 16, this.IsCancelled); // Added in Version 16

            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsEstimateLocked, versionNumber, 17, this.IsEstimateLocked); // Added in Version 17

            // The version-44 group: EstimateID and AssignmentType are optional, while IsExternal
            // and LinesExist are required. They follow IsEstimateLocked in the same order ReadXml
            // reads them.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateID, versionNumber, 44, this.EstimateID);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsExternal, versionNumber, 44, this.IsExternal);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.LinesExist, versionNumber, 44, this.LinesExist);
            // Converts the nullable enum to a nullable byte so an unset value stays null; the byte
            // form pairs with ReadOptionalElementAsByte in ReadXml.
            var assignmentType = this.AssignmentType == null
                ? (byte?)null
                : (byte)this.AssignmentType;
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AssignmentType, versionNumber, 44, assignmentType);
        }
    }
}
