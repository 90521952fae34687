/*
 * Carries a request to update a repair order's visit stage, close date, visit timestamps,
 * cancellation, reviewed exception hashes and changed worker tasks, and converts it to and from
 * versioned XML. Callers build it with one of the two parameterized constructors, while the
 * parameterless one leaves every property at its default for ReadXml to fill. ReadXml and WriteXml
 * walk the same fixed element order, so the two must change together. Only the worker-task list
 * passes the version number on to nested objects. The export and supplement values are plain
 * settable properties that travel in the same XML.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT0420Request : XmlVersionConvertableBase
    {
        public MT0420Request()
        {
        }

        /// <summary>
        /// Shorter form: both visit timestamps are set to null and the repair start and completion
        /// times stay null. The reviewed hash list starts empty rather than null. IsExportNecessary
        /// stays false, unlike the full constructor, which sets it true.
        /// </summary>
        public MT0420Request(long repairOrderID,
                             CustomerVisitStage customerVisitStage,
                             DateTime closeDate,
                             RepairOrderCancelReason cancelReason,
                             List<WorkerTask> updatedTasks)
        {
            RepairOrderID = repairOrderID;
            CustomerVisitStage = customerVisitStage;
            CloseDate = closeDate;
            VehicleInDateTime = null;
            VehicleOutDateTime = null;
            CancelReason = cancelReason;
            ReviewedExceptionHashes = new List<int>();
            UpdatedTasks = updatedTasks;
        }

        /// <summary>
        /// Full form: stores every argument as given, including the list references without copying
        /// them, so later changes to the caller's lists show through this request.
        /// </summary>
        public MT0420Request(long repairOrderID,
                             CustomerVisitStage customerVisitStage,
                             DateTime closeDate,
                             DateTime? vehicleInDateTime,
                             DateTime? repairStartedDateTime,
                             DateTime? repairCompletedDateTime,
                             DateTime? vehicleOutDateTime,
                             RepairOrderCancelReason cancelReason,
                             List<int> reviewedExceptionHashes,
                             List<WorkerTask> updatedTasks)
        {
            RepairOrderID = repairOrderID;
            CustomerVisitStage = customerVisitStage;
            CloseDate = closeDate;
            VehicleInDateTime = vehicleInDateTime;
            RepairStartedDateTime = repairStartedDateTime;
            RepairCompletedDateTime = repairCompletedDateTime;
            VehicleOutDateTime = vehicleOutDateTime;
            CancelReason = cancelReason;
            ReviewedExceptionHashes = reviewedExceptionHashes;
            UpdatedTasks = updatedTasks;
            // Marks the request for export; callers can still clear it afterwards through the
            // public setter.
            IsExportNecessary = true;
        }

        public long RepairOrderID { get; private set; }
        public CustomerVisitStage CustomerVisitStage { get; private set; }
        public DateTime CloseDate { get; private set; }
        public DateTime? VehicleInDateTime { get; private set; }
        public DateTime? RepairStartedDateTime { get; private set; }
        public DateTime? RepairCompletedDateTime { get; private set; }
        public DateTime? VehicleOutDateTime { get; private set; }
        public RepairOrderCancelReason CancelReason { get; private set; }
        public List<int> ReviewedExceptionHashes { get; private set; }
        public List<WorkerTask> UpdatedTasks { get; private set; }
        public bool IsExportNecessary { get; set; }
        public bool IsSupplementExportOnly { get; set; }
        public DateTime? SupplementPostDate { get; set; }
        public decimal? SupplementSalesAmount { get; set; }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads elements in the same order WriteXml writes them, so the two methods must be kept
        /// in step when a field is added or moved.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {

            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            this.CustomerVisitStage = xmlReader.ReadRequiredElementAsEnumName<CustomerVisitStage>(XmlTag.CustomerVisitStage);
            CloseDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CloseDate);
            VehicleInDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleInDateTime);
            RepairStartedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.RepairStartedDateTime);
            RepairCompletedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.RepairCompletedDateTime);
            VehicleOutDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleOutDateTime);
            // When the optional read yields null, export defaults to true and supplement-only
            // defaults to false.
            IsExportNecessary = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsExportNecessary) ?? true;
            IsSupplementExportOnly = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsSupplementExportOnly) ?? false;
            SupplementPostDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.SupplementPostDate);
            SupplementSalesAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.SupplementSalesAmount);

            // The cancel reason is optional and is detected by checking whether the reader sits on
            // its root tag. When it does not, CancelReason keeps the value it had, which is null
            // on an instance from the parameterless constructor.
            if (xmlReader.Name == RepairOrderCancelReason.XmlRootTag)
            {
                CancelReason = new RepairOrderCancelReason();
                CancelReason.ReadFullXml(xmlReader);
            }

            // Both lists are replaced with new empty lists before filling, so ReadXml never
            // appends to lists left by a constructor or an earlier read.
            ReviewedExceptionHashes = new List<int>();
            CollectionXmlConverter.ReadFullXml(xmlReader,
                                               ReviewedExceptionHashes,
                                               XmlTag.ReviewedExceptionHashes,
                                               XmlTag.ListItem);

            UpdatedTasks = new List<WorkerTask>();
            // Only the worker tasks receive versionNumber; every other element in this method is
            // read the same way at every version.
            CollectionXmlConverter.ReadFullVersionXml<WorkerTask>(xmlReader,
                                                          versionNumber,
                                                          UpdatedTasks,
                                                          XmlTag.UpdatedTasks);
        }

        /// <summary>
        /// Both flags are written as required elements even when false, so a round trip reproduces
        /// them rather than falling back on ReadXml's defaults.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.CustomerVisitStage, CustomerVisitStage);
            // CloseDate and SupplementPostDate pass an explicit Unspecified serialization mode,
            // while the four visit timestamps use the overload without a mode.
            xmlWriter.WriteRequiredElement(XmlTag.CloseDate, CloseDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleInDateTime, VehicleInDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.RepairStartedDateTime, RepairStartedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.RepairCompletedDateTime, RepairCompletedDateTime);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleOutDateTime, VehicleOutDateTime);
            xmlWriter.WriteRequiredElement(XmlTag.IsExportNecessary, IsExportNecessary);
            xmlWriter.WriteRequiredElement(XmlTag.IsSupplementExportOnly, IsSupplementExportOnly);
            xmlWriter.WriteOptionalElement(XmlTag.SupplementPostDate, SupplementPostDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.SupplementSalesAmount, SupplementSalesAmount);

            // Skipped when null, which matches the tag check that ReadXml uses to detect the
            // cancel reason.
            if (CancelReason != null)
            {
                CancelReason.WriteFullXml(xmlWriter);
            }

            // The short constructor and ReadXml both leave a non-null list here, but the full
            // constructor stores whatever list the caller passed.
            CollectionXmlConverter.WriteFullXml(xmlWriter,
                                                ReviewedExceptionHashes,
                                                XmlTag.ReviewedExceptionHashes,
                                                XmlTag.ListItem);

            CollectionXmlConverter.WriteFullVersionXml<WorkerTask>(xmlWriter,
                                                           versionNumber,
                                                           UpdatedTasks,
                                                           XmlTag.UpdatedTasks);
        }

        /// <summary>
        /// Element names shared by ReadXml and WriteXml. XML names are case-sensitive, so each
        /// string is part of the message format, and changing one stops XML written with the old
        /// name from being read.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt0420Request";
            public const string RepairOrderID = "repairOrderID";
            public const string CustomerVisitStage = "customerVisitStage";
            public const string CloseDate = "closeDate";
            public const string VehicleInDateTime = "vehicleInDateTime";
            public const string RepairStartedDateTime = "repairStartedDateTime";
            public const string RepairCompletedDateTime = "repairCompletedDateTime";
            public const string VehicleOutDateTime = "vehicleOutDateTime";
            public const string UpdatedTasks = "updatedTasks";
            public const string IsExportNecessary = "isExportNecessary";
            public const string IsSupplementExportOnly = "isSupplementExportOnly";
            public const string SupplementPostDate = "supplementPostDate";
            public const string SupplementSalesAmount = "supplementSalesAmount";
            public const string ReviewedExceptionHashes = "reviewedExceptionHashes";
            public const string ListItem = "item";
        }
    }
}
