namespace FENSALIX.One.DomainObjects
{
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System;
    using FENSALIX.Common.DomainObjects;

    /// <summary>
    /// The Part Not Received search result object
    /// </summary>
    public sealed class PartNotReceivedPartSearchResult : XmlVersionConvertableBase
    {
        /// <summary>
        /// Gets or sets the RepairOrderID
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Gets or sets the RepairOrderNumber
        /// </summary>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the Priority
        /// </summary>
        public RepairOrderPriority Priority { get; set; }

        /// <summary>
        /// Gets or sets the first name
        /// </summary>
        public string CustomerFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name
        /// </summary>
        public string CustomerLastName { get; set; }

        /// <summary>
        /// Gets or sets the customer company name
        /// </summary>
        public string CustomerCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the vehicle year
        /// </summary>
        public short? VehicleYear { get; set; }

        /// <summary>
        /// Gets or sets the vehicle make
        /// </summary>
        public string VehicleMakeName { get; set; }

        /// <summary>
        /// Gets or sets the vehicle model
        /// </summary>
        public string VehicleModelName { get; set; }

        /// <summary>
        /// Gets or sets the vehicle in date
        /// </summary>
        public DateTime? VehicleIn { get; set; }

        /// <summary>
        /// Gets or sets the vehicle out date
        /// </summary>
        public DateTime? VehicleOut { get; set; }

        /// <summary>
        /// Gets or sets the HatNumber
        /// </summary>
        public string HatNumber { get; set; }

        /// <summary>
        /// Gets or sets the service writer nam
        /// </summary>
        public string ServiceWriterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the part number
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the part description
        /// </summary>
        public string PartDescription { get; set; }

        /// <summary>
        /// Gets or sets the vendors ID
        /// </summary>
        public long VendorID { get; set; }

        /// <summary>
        /// Gets or sets the vendor name
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// Gets or sets the expected delivery date
        /// </summary>
        public DateTime ExpectedDeliveryDate { get; set; }

        /// <summary>
        /// Root tag version
        /// </summary>
        public static string XmlRootTag { get => XmlTag.Root; }

        /// <summary>
        /// Gets xml tag root
        /// </summary>
        public override string XmlTagRoot { get => XmlRootTag; }

        /// <summary>
        /// Reads xml
        /// </summary>
        /// <param name="xmlReader">The xml reader</param>
        /// <param name="versionNumber">The version number</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The read sequence must match WriteXml element for element; unlike the order and
            // invoice results, this record has no IsLinked field, so Priority follows the repair
            // order number directly.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Priority reads its own element at this position, and a new instance is created for
            // every read.
            Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;
            // The customer and vehicle fields are optional, so a missing element leaves a null
            // string or a null year or date.
            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
            // VehicleYear is a nullable short, so an absent year stays null rather than becoming
            // zero.
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
            VehicleModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelName);
            VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
            VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            // ServiceWriterDisplayName is the last optional field; everything after it is required
            // part and vendor data.
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            // Part number, description and vendor name are required elements, so each must be
            // present in the document even when the text is short.
            PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
            PartDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartDescription);
            // VendorID is required, so a result always names a vendor by ID as well as by name.
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            VendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorName);
            // ExpectedDeliveryDate is not nullable and is required, so every result must carry a
            // delivery date.
            ExpectedDeliveryDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ExpectedDeliveryDate);
        }

        /// <summary>
        /// Writes xml
        /// </summary>
        /// <param name="xmlWriter">The xml writer</param>
        /// <param name="versionNumber">the version to serialize</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // No field here passes a version threshold, so every element is written for every
            // format version.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);            
            // Priority is used without a null check, so it must be set before writing.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
            // Nullable year and dates go through the optional writer, so null values are not
            // written out as defaults.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, VehicleMakeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModelName, VehicleModelName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            // The required string fields are passed as they stand, so callers must set them before
            // writing.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartNumber, PartNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartDescription, PartDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorName, VendorName);
            // The delivery date is written with the Unspecified serialization mode, so no time
            // zone conversion is applied and the wall-clock value is kept as it is.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExpectedDeliveryDate, ExpectedDeliveryDate, XmlDateTimeSerializationMode.Unspecified);
        }

        /// <summary>
        /// Tag names here match those used by the other search result records for the shared
        /// customer and vehicle fields.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partNotReceivedPartSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string CustomerFirstName = "customerFirstName";
            public const string CustomerLastName = "customerLastName";
            public const string CustomerCompanyName = "customerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMakeName = "vehicleMakeName";
            public const string VehicleModelName = "vehicleModelName";
            public const string VehicleIn = "vehicleIn";
            public const string VehicleOut = "vehicleOut";
            public const string HatNumber = "hatNumber";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string PartNumber = "partNumber";
            public const string PartDescription = "partDescription";
            public const string VendorID = "vendorID";
            public const string VendorName = "vendorName";
            public const string ExpectedDeliveryDate = "expectedDeliveryDate";
        }
    }
}
