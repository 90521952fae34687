namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using FENSALIX.Common.DomainObjects;

    /// <summary>
    /// Represents the Part Order Search Result object
    /// </summary>
    public sealed class PartOrderSearchResult : XmlVersionConvertableBase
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
        /// Gets or sets whether the Estimate is linked
        /// </summary>
        public bool IsLinked { get; set; }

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
        public string VehicleMake { get; set; }

        /// <summary>
        /// Gets or sets the vehicle model
        /// </summary>
        public string VehicleModel { get; set; }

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
        /// Gets or sets the estimate's repair order quantity
        /// </summary>
        public int RepairOrderQuantity { get; set; }

        /// <summary>
        /// Gets or sets the estimate's received quantity
        /// </summary>
        public int ReceivedQuantity { get; set; }

        /// <summary>
        /// Gets or sets the estimate's remaining to order quantity (use in list panels only)
        /// </summary>
        public int RemainingToOrderQuantity { get; set; }

        /// <summary>
        /// Gets or sets the service writer display name
        /// </summary>
        public string ServiceWriterDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the EstimateSupplementNumber
        /// </summary>
        public string EstimateSupplementNumber { get; set; }

        /// <summary>
        /// Gets or sets whether the Estimate is locked.
        /// </summary>
        /// <value>
        /// The value null is allowed here for backward compatibility with databases that were not populated with this field.
        /// Applications will be expected to check for null as an indicator that this value is unknown.
        /// </value>
        public bool? IsEstimateLocked { get; set; }

        /// <summary>
        /// Gets or sets the IsNative.
        /// </summary>
        /// <value>
        /// The value null is allowed here for backward compatibility with databases that were not populated with this field.
        /// Applications will be expected to check for null as an indicator that this value is unknown.
        /// </value>
        public bool? IsNative { get; set; }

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
            // The read order must match WriteXml element for element, since each call takes the
            // next element in the sequence.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // IsLinked is read as required from format version 13 on, matching WriteXml.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            // Priority reads its own element at this position between IsLinked and the customer
            // name, and a new instance is built for each read.
            Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;
            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            // This record uses the tags vehicleMake and vehicleModel, while the other search
            // results use vehicleMakeName and vehicleModelName, so the names must not be made the
            // same across types.
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
            VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            // These three quantities are required elements; this record has no ordered quantity,
            // and it carries a remaining-to-order value instead of a remaining-to-receive value.
            RepairOrderQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairOrderQuantity);
            ReceivedQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceivedQuantity);
            // RemainingToOrderQuantity is read as a stored value and not worked out from the other
            // quantities.
            RemainingToOrderQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RemainingToOrderQuantity);
            // The fields from here on were added in later format versions and stay at the end so
            // earlier positions do not shift.
            EstimateSupplementNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSupplementNumber);
            IsEstimateLocked = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateLocked);
            // IsNative is the newest field; a missing element leaves it null, which callers treat
            // as unknown.
            IsNative = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsNative);
        }

        /// <summary>
        /// Writes xml
        /// </summary>
        /// <param name="xmlWriter">The xml writer</param>
        /// <param name="versionNumber">the version to serialize</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The identifying fields are written first for every version, matching the read order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // IsLinked is tied to format version 13, so output for an older version leaves it out.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);
            // Priority must be set before writing; it is called without a null check and writes
            // its own element here.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
            // The optional writer skips null values, so an unknown year or date produces no
            // element rather than a default.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            // Quantities are written as required elements in the order ReadXml expects: repair
            // order, received, remaining to order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderQuantity, RepairOrderQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceivedQuantity, ReceivedQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RemainingToOrderQuantity, RemainingToOrderQuantity);
            // The supplement number and locked flag are tied to format version 37, the same
            // threshold the invoice search result uses.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateSupplementNumber, versionNumber, 37, EstimateSupplementNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsEstimateLocked, versionNumber, 37, IsEstimateLocked);
            // IsNative is tied to format version 46 and is written last; a newer field belongs
            // after it, with its own threshold and a matching read at the end of ReadXml.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsNative, versionNumber, 46, IsNative);
        }

        /// <summary>
        /// The tag strings form the XML contract; vehicleMake and vehicleModel differ from the
        /// names used by the other search results.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partOrderSearchResult";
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
            public const string RepairOrderQuantity = "repairOrderQuantity";
            public const string ReceivedQuantity = "receivedQuantity";
            public const string RemainingToOrderQuantity = "remainingToOrderQuantity";
            public const string EstimateSupplementNumber = "estimateSupplementNumber";
            public const string IsEstimateLocked = "isEstimateLocked";
            public const string IsNative = "isNative";
        }
    }
}
