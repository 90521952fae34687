/*
 * Carries one row of a labor assignment status search: repair order identity, priority, customer
 * and vehicle text, the service writer name and three quantity totals. XML read and write use one
 * fixed element order. The three quantities are rounded to one decimal place as they are set, and
 * ReadXml assigns through the properties, so values read from XML are rounded too. Priority is
 * stored as its own nested XML element rather than a simple tag. VehicleModel has no XML tag and
 * is not part of either XML method.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Represents summary data associated to a RO including vehicle information and
    /// labor assignment totals.
    /// </summary>
    public sealed class LaborAssignmentStatusSearchResult : XmlConvertableBase
    {
        #region Public Constants

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "laborAssignmentStatusSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string CustomerFirstName = "customerFirstName";
            public const string CustomerLastName = "customerLastName";
            public const string VehicleDescription = "vehicleDescription";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string RepairOrderQuantity = "repairOrderQuantity";
            public const string AssignedQuantity = "assignedQuantity";
            public const string AvailableQuantity = "availableQuantity";
        }
        #endregion


        #region Private fields
        /// <summary>
        /// These backing fields exist so the setters can round. Nothing else in this class writes
        /// them directly.
        /// </summary>
        private decimal _repairOrderQuantity;
        private decimal _assignedQuantity;
        private decimal _availableQuantity;
        #endregion

        #region Public properties
        public long RepairOrderID { get; set; }

        public string RepairOrderNumber { get; set; }

        public RepairOrderPriority Priority { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string VehicleDescription { get; set; }

        /// <summary>
        /// This is a combination of Year, Make and Model for the vehicle on the RO.
        /// This is denormalized for UI purposes.  This value may be null if vehicle data
        /// is not found for the vehicle since some MSO implementations do not have
        /// Vehicle information.
        /// </summary>
        public string VehicleModel { get; set; }

        /// <summary>
        /// This is the union of First and Last names stored in the Employee table (not AdvisorEmployee like other classes)
        /// </summary>
        public string ServiceWriterDisplayName { get; set; }


        /// <summary>
        /// Multiplying by 1.0M raises the decimal's scale to at least one, so a whole number keeps
        /// a tenth digit: 3 becomes 3.0 instead of staying 3. Rounding away from zero then sends
        /// 2.25 to 2.3, -2.25 to -2.3 and 2.24 to 2.2. AssignedQuantity and AvailableQuantity
        /// follow the same rule.
        /// </summary>
        public decimal RepairOrderQuantity
        {
            get { return _repairOrderQuantity; }
            set { _repairOrderQuantity = decimal.Round(value * 1.0M, 1, System.MidpointRounding.AwayFromZero); }
        }

        public decimal AssignedQuantity
        {
            get { return _assignedQuantity; }
            set { _assignedQuantity = decimal.Round(value * 1.0M, 1, System.MidpointRounding.AwayFromZero); }
        }

        public decimal AvailableQuantity
        {
            get { return _availableQuantity; }
            set { _availableQuantity = decimal.Round(value * 1.0M, 1, System.MidpointRounding.AwayFromZero); }
        }
        #endregion

        #region XML Serialization methods

        /// <summary>
        /// Static form of the root tag, usable when no instance exists yet. It returns the same
        /// value as XmlTagRoot.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);

            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);

            // A fresh instance reads Priority as a whole nested element, and the ReadFullXml
            // result is cast back to RepairOrderPriority. The element sits between the order
            // number and the customer names, and WriteXml writes it at the same point.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);

            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);

            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);

            VehicleDescription = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleDescription);

            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);

            // Assigning through the property rather than the field gives quantities read from XML
            // the same one-decimal rounding as those set in code.
            RepairOrderQuantity = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.RepairOrderQuantity);

            AssignedQuantity = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedQuantity);

            AvailableQuantity = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AvailableQuantity);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);

            // Priority is dereferenced here without a null check, so it must be set before
            // writing. An instance fresh from the default constructor has it null.
            Priority.WriteFullXml(xmlWriter);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleDescription, VehicleDescription);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderQuantity, RepairOrderQuantity);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedQuantity, AssignedQuantity);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AvailableQuantity, AvailableQuantity);
        }

        #endregion
    }
}
