using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A Concrete SupplierCompany
    /// </summary>
    public class SupplierRepairFacility : SupplierIconItem
    {
        /// <summary>
        /// Gets or sets the export interval.
        /// </summary>
        /// <value>The export interval.</value>
        public int ExportInterval { get; set; }
        /// <summary>
        /// Gets or sets the export directory.
        /// </summary>
        /// <value>The export directory.</value>
        public string ExportDirectory { get; set; }
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
        public int LocationID { get; set; }
        /// <summary>
        /// Gets or sets the last run date time.
        /// </summary>
        /// <value>The last run date time.</value>
        public DateTime? LastRunDateTime { get; set; }

        /// <summary>Initializes a new instance of the <see cref="SupplierRepairFacility"/> class.</summary>
        public SupplierRepairFacility()
        {
        }

        /// <summary>Xml tag root name.</summary>
        public override string XmlTagRoot
        {
            // The root name comes from XmlTag.Root below, "supplierCompany", not from the class
            // name.
            get { return XmlTag.Root; }
        }

        /// <summary>Reads the XML.</summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The order is the supplier elements, then imageData, then the four fields below. This
            // matches WriteXml exactly.
            base.ReadXml(xmlReader, versionNumber);

            // ExportInterval and LocationID are required integers, so a document missing either
            // cannot be read.
            ExportInterval = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ExportInterval);
            ExportDirectory = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ExportDirectory);
            LocationID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LocationID);
            // Nullable, so a missing lastRunDateTime element reads as no run yet rather than a
            // default date.
            LastRunDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastRunDateTime);
        }

        /// <summary>Writes the XML.</summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // The base elements must be written first to keep the same order that ReadXml expects.
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExportInterval, ExportInterval);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExportDirectory, ExportDirectory);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LocationID, LocationID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastRunDateTime, LastRunDateTime);
        }

        /// <summary>Xml tag struct.</summary>
        private struct XmlTag
        {
            /// <summary>
            /// The root tag does not follow the class name. Documents and readers use
            /// "supplierCompany".
            /// </summary>
            public const string Root = "supplierCompany";
            public const string ExportInterval = "exportInterval";
            public const string ExportDirectory = "exportDirectory";
            public const string LocationID = "locationID";
            public const string LastRunDateTime = "lastRunDateTime";
        }
    }
}
