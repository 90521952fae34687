/*
 * Carries one search row that ties a repair order and a labor assignment to the worker, the labor
 * account, the priority, customer and vehicle details, and four hour totals, and converts the row
 * to and from versioned XML. ReadXml and WriteXml walk the same sequence of elements, so the calls
 * inside each must stay in matching order. The isLinked element takes part only from Version13 on.
 * The labor account is read and written with the version number, while the worker and the priority
 * are not. The over-allocated total is carried under the totalAvailableHours element name.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Labor Over Allocation object.
    /// </summary>
    public sealed class OverAllocatedLaborSearchResult : XmlVersionConvertableBase
    {
        public long RepairOrderID { get; set; }
        public long LaborAssignmentID { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
        public AbstractWorker AbstractWorker { get; set; }
        public LaborAccount LaborAccount { get; set; }
        public RepairOrderPriority Priority { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerCompanyName { get; set; }
        public short? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public DateTime? VehicleIn { get; set; }
        public DateTime? VehicleOut { get; set; }
        public string HatNumber { get; set; }
        public string ServiceWriterDisplayName { get; set; }
        /// <summary>
        /// The four hour totals are required decimals, stored exactly as given with no rounding.
        /// </summary>
        public decimal TotalRepairOrderHours { get; set; }
        public decimal TotalAssignedHours { get; set; }
        public decimal WorkerAssignedHours { get; set; }
        public decimal TotalOverAllocatedHours { get; set; }

        #region Serialization-related

        /// <summary>
        /// Static form of the root element name, which XmlTagRoot also returns.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlRootTag; }
        }

        /// <summary>
        /// Reads the fields in the same order that WriteXml writes them. The three nested objects
        /// are each built from a fresh instance by ReadFullXml, and only LaborAccount receives
        /// versionNumber, which matches how WriteXml writes it.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            LaborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Below Version13 no isLinked element is read, and IsLinked keeps its current value,
            // which is false on a new instance. The reader then moves from repairOrderNumber
            // straight on to the worker.
            if (versionNumber >= (short)SoftwareComponentVersion.Version13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            AbstractWorker = (AbstractWorker)new AbstractWorker().ReadFullXml(xmlReader);
            LaborAccount = (LaborAccount)new LaborAccount().ReadFullXml(xmlReader, versionNumber);
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            // The customer, vehicle, hat and service writer fields use the optional readers. The
            // year and the two dates are stored in nullable properties.
            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
            VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            TotalRepairOrderHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalRepairOrderHours);
            TotalAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAssignedHours);
            WorkerAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.WorkerAssignedHours);
            // Fills TotalOverAllocatedHours from the totalAvailableHours element, the same tag
            // that WriteXml uses for this property, so the value round-trips.
            TotalOverAllocatedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAvailableHours);
        }

        /// <summary>
        /// AbstractWorker, LaborAccount and Priority are dereferenced without null checks, so all
        /// three must be set before this is called.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, LaborAssignmentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // IsLinked is written through the versioned helper with Version13 as its threshold, so
            // output for other versions can differ here, and ReadXml applies the same threshold.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);
            // Each nested object writes its own elements, in the same worker, labor account,
            // priority order that ReadXml reads them.
            AbstractWorker.WriteFullXml(xmlWriter);
            LaborAccount.WriteFullXml(xmlWriter, versionNumber);
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalRepairOrderHours, TotalRepairOrderHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAssignedHours, TotalAssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerAssignedHours, WorkerAssignedHours);
            // Written under totalAvailableHours so that ReadXml, which reads that tag into
            // TotalOverAllocatedHours, gets the value back.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAvailableHours, TotalOverAllocatedHours);
        }

        /// <summary>
        /// Element names shared by ReadXml and WriteXml, so changing one changes the XML in both
        /// directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "overAllocatedLaborSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
            public const string CustomerFirstName = "customerFirstName";
            public const string CustomerLastName = "customerLastName";
            public const string CustomerCompanyName = "customerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string VehicleIn = "vehicleIn";
            public const string VehicleOut = "vehicleOut";
            public const string HatNumber = "hatNumber";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string TotalRepairOrderHours = "totalRepairOrderHours";
            public const string TotalAssignedHours = "totalAssignedHours";
            public const string WorkerAssignedHours = "workerAssignedHours";
            public const string TotalAvailableHours = "totalAvailableHours";
        }
        #endregion
    }
}
