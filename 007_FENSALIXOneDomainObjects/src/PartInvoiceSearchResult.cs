namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using FENSALIX.Common.DomainObjects;

    /// <summary>
    /// Represents the Part Invoice Search Result object
    /// </summary>
    public sealed class PartInvoiceSearchResult : XmlVersionConvertableBase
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
        /// Gets or sets the estimate's repair order quantity
        /// </summary>
        public int RepairOrderQuantity { get; set; }

        /// <summary>
        /// Gets or sets the estimate's ordered quantity
        /// </summary>
        public int OrderedQuantity { get; set; }

        /// <summary>
        /// Gets or sets the estimate's received quantity
        /// </summary>
        public int ReceivedQuantity { get; set; }

        /// <summary>
        /// Gets or sets the estimate's remaining to receive quantity (use in list panels only)
        /// </summary>
        public int RemainingToReceiveQuantity { get; set; }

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
            // The read order mirrors WriteXml exactly; a field added in a later format version
            // belongs at the end of both methods so older documents still line up.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // IsLinked is read as required from format version 13 on, matching WriteXml.
            IsLinked = versionNumber >= 13 ? XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked) : false;
            // Priority reads its own element in place, at this exact position between IsLinked and
            // the customer name; a new instance is built each time, so nothing from an earlier
            // value carries over.
            Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;
            // Optional elements may be absent from the document; a missing element leaves the
            // string property null rather than empty.
            CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
            CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
            CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
            // The year is nullable because the element is optional, so an unknown year stays null
            // instead of becoming zero.
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
            VehicleModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelName);
            // Both vehicle dates are nullable for the same reason, so a vehicle that has not left
            // yet has no VehicleOut value at all.
            VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
            VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            // The four quantities are required elements, so each must be present even when its
            // value is zero.
            RepairOrderQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairOrderQuantity);
            OrderedQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.OrderedQuantity);
            ReceivedQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceivedQuantity);
            // RemainingToReceiveQuantity is carried as its own stored value and is not worked out
            // here from the other quantities, so it is whatever the sender put in.
            RemainingToReceiveQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RemainingToReceiveQuantity);
            // The last two fields belong to format version 37, which is why they sit at the end of
            // the element order.
            EstimateSupplementNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateSupplementNumber);
            // A missing element leaves IsEstimateLocked null, which callers treat as unknown, as
            // the property documentation says.
            IsEstimateLocked = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsEstimateLocked);
        }

        /// <summary>
        /// Writes xml
        /// </summary>
        /// <param name="xmlWriter">The xml writer</param>
        /// <param name="versionNumber">the version to serialize</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // RepairOrderID and RepairOrderNumber are written for every version and always come
            // first, matching the read order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            // IsLinked is tied to format version 13, so output for an older version leaves this
            // element out.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);
            // Priority must be set before writing; it is called directly with no null check, and
            // it writes its own element at this position.
            Priority.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
            // Nullable values go through the optional writer, so a null year or date is not
            // written as a zero or default value.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, VehicleMakeName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModelName, VehicleModelName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            // Quantities are written as required elements in the same order ReadXml expects:
            // repair order, ordered, received, remaining.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderQuantity, RepairOrderQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OrderedQuantity, OrderedQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceivedQuantity, ReceivedQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RemainingToReceiveQuantity, RemainingToReceiveQuantity);
            // Both fields are tied to format version 37 and stay last, so every element earlier in
            // the sequence keeps its position for older versions.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateSupplementNumber, versionNumber, 37, EstimateSupplementNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsEstimateLocked, versionNumber, 37, IsEstimateLocked);
        }

        /// <summary>
        /// These names are shared with other search result records, so a tag used in several of
        /// them should keep the same spelling in each.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partInvoiceSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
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
            public const string RepairOrderQuantity = "repairOrderQuantity";
            public const string OrderedQuantity = "orderedQuantity";
            public const string ReceivedQuantity = "receivedQuantity";
            public const string RemainingToReceiveQuantity = "remainingToReceiveQuantity";
            public const string EstimateSupplementNumber = "estimateSupplementNumber";
            public const string IsEstimateLocked = "isEstimateLocked";
        }
    }
}
