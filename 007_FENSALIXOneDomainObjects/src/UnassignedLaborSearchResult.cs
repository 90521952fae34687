/*
 * Carries one row for a repair order whose labor is not yet assigned, and converts it to and from
 * versioned XML. The row holds the order's ID and number, its priority, customer and vehicle
 * details, and totals of repair order, assigned and available hours. ReadXml and WriteXml walk the
 * same sequence of elements, and isLinked takes part only from Version13 on. Unlike the recently
 * clocked-in result, the repair order ID, the number and the priority are all required here, and
 * there is no worker or labor account.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Labor Unassigned Result object.
    /// </summary>
    public sealed class UnassignedLaborSearchResult : XmlVersionConvertableBase
    {
        /// <summary>
        /// Read from a required element as a 64-bit value, so it is never null, unlike the nullable
        /// ID in the clocked-in result.
        /// </summary>
        public long RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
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
        /// The three hour totals are stored as read or set. This class does no rounding and does
        /// not compute TotalAvailableHours from the other two.
        /// </summary>
        public decimal TotalRepairOrderHours { get; set; }
        public decimal TotalAssignedHours { get; set; }
        public decimal TotalAvailableHours { get; set; }

        #region Serialization-related

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlRootTag; }
        }

        /// <summary>
        /// Reads in the order WriteXml writes: ID, number, isLinked and priority, then the optional
        /// customer, vehicle, hat and service writer fields, then the three required totals.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Below Version13 no isLinked element is read, so a new instance keeps IsLinked false.
            // From Version13 on the element is required.
            if (versionNumber >= (short)SoftwareComponentVersion.Version13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            // Priority is read every time, into a fresh instance through ReadFullXml, so every row
            // must carry it.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
            // VehicleYear is read as a 16-bit value into a nullable property, as are the two
            // vehicle dates.
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
            VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);            
            // The totals are required decimals and come after all the optional fields.
            TotalRepairOrderHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalRepairOrderHours);
            TotalAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAssignedHours);
            TotalAvailableHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAvailableHours);
        }

        /// <summary>
        /// Priority is dereferenced without a null check, so it must be set before writing. The
        /// other fields go through the XmlUtility writers.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // IsLinked goes through the versioned helper with Version13 as its threshold, and
            // ReadXml reads it only from that version on. Output for other versions can therefore differ.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);
            // Priority writes its own elements after isLinked, where ReadXml expects them.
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
            // Each total is written under its own matching tag, in the order ReadXml reads them.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalRepairOrderHours, TotalRepairOrderHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAssignedHours, TotalAssignedHours);            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAvailableHours, TotalAvailableHours);
        }

        /// <summary>
        /// Element names shared by ReadXml and WriteXml, so renaming one changes the XML in both
        /// directions.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "unassignedLaborSearchResult";
            public const string RepairOrderID = "repairOrderID";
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
            public const string TotalAvailableHours = "totalAvailableHours";
        }
        #endregion
    }
}
