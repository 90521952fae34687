/*
 * Carries one row about a worker's clock-in and converts it to and from versioned XML. The row
 * holds the worker, an optional repair order and labor account, the team, customer and vehicle
 * details, the clock-in and clock-out times, and the clocked hours. Unlike the other search
 * results, the repair order part can be absent: Priority is carried only when RepairOrderID has a
 * value, and the labor account only when one is present. ReadXml detects a labor account by
 * checking the current element name, while WriteXml checks LaborAccount for null. The isLinked
 * element takes part only from Version13 on.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// A Recently Clocked In Person object.
    /// </summary>
    public sealed class RecentlyClockedInSearchResult : XmlVersionConvertableBase
    {
        public AbstractWorker AbstractWorker { get; set; }
        public LaborAccount LaborAccount { get; set; }
        public int? TeamID { get; set; }
        public string TeamDisplayName { get; set; }
        /// <summary>
        /// Null when the clock-in has no repair order. This also decides whether Priority is read
        /// and written.
        /// </summary>
        public long? RepairOrderID { get; set; }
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
        /// Both clock times are required and not nullable. ClockedHours is stored as given, with no
        /// rounding.
        /// </summary>
        public DateTime ClockInDateTime { get; set; }
        public DateTime ClockOutDateTime { get; set; }
        public decimal ClockedHours { get; set; }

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
        /// Reads in the same order that WriteXml writes: worker, repair order ID and number,
        /// isLinked, priority, labor account, then the team, customer, vehicle and clock fields.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            AbstractWorker = (AbstractWorker)new AbstractWorker().ReadFullXml(xmlReader);
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            // Below Version13 the isLinked element is not read, and IsLinked keeps its value,
            // which is false on a new instance.
            if (versionNumber >= (short)SoftwareComponentVersion.Version13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);

            // If we don't read these in SQL we are not going to write them in XML
            if (RepairOrderID.HasValue)
            {
                // Priority is read only for a row that has a repair order. Without one it stays
                // null, and WriteXml writes it under the same condition.
                Priority = (RepairOrderPriority) new RepairOrderPriority().ReadFullXml(xmlReader);
            }

            // Looks at the reader's current element name, and reads the labor account only when
            // that name is the account's root tag. When WriteXml skipped a null account, this
            // check fails, LaborAccount stays null, and reading moves on to the team elements.
            if (xmlReader.Name == LaborAccount.XmlRootTag)
            {
                LaborAccount = (LaborAccount)new LaborAccount().ReadFullXml(xmlReader, versionNumber);
            }
            // TeamID is an optional 32-bit value. The team fields follow the labor account in both
            // directions.
            TeamID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.TeamID);
            TeamDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TeamDisplayName);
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
            ClockInDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
            ClockOutDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
            ClockedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ClockedHours);
        }

        /// <summary>
        /// AbstractWorker must be set, and Priority must be set whenever RepairOrderID has a value,
        /// because both are dereferenced without a null check.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            AbstractWorker.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // Uses the same Version13 threshold that ReadXml applies to isLinked.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);

            // If we don't read these in SQL we are not going to write them in XML
            if (RepairOrderID.HasValue)
            {
                Priority.WriteFullXml(xmlWriter);
            }
            // A null account writes nothing. ReadXml detects this from the element name, not from
            // a flag.
            if (LaborAccount != null)
            {
                LaborAccount.WriteFullXml(xmlWriter, versionNumber);
            }

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamID, TeamID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamDisplayName, TeamDisplayName);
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
            // The clock times and the clocked hours are the last required elements, closing the
            // row in the order ReadXml expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, ClockInDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockOutDateTime, ClockOutDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockedHours, ClockedHours);
        }

        /// <summary>
        /// Element names shared by ReadXml and WriteXml. The labor account's root tag comes from
        /// LaborAccount.XmlRootTag, not from this class.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "recentlyClockedInSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
            public const string TeamID = "teamID";
            public const string TeamDisplayName = "teamDisplayName";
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
            public const string ClockInDateTime = "clockInDateTime";
            public const string ClockOutDateTime = "clockOutDateTime";
            public const string ClockedHours = "clockedHours";
        }
        #endregion
    }
}
