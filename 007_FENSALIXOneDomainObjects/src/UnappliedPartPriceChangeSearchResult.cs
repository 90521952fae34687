/*
 * Holds one search-result row that ties a repair order to a part price change item, with part,
 * price, customer, vehicle and staff fields, and converts it to and from versioned XML. ReadXml
 * consumes elements in the same sequence WriteXml produces them, so the two methods must change
 * together. Several elements depend on the version number: PartPriceChangeItemID and IsNative from
 * 2 and IsLinked from 13, while the writer passes threshold 20 for the item source. Priority is
 * nested as its own XML element.
 */
using System;
using System.Linq;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// The versioned base supplies the version number passed into ReadXml and WriteXml, which
    /// decides which gated elements appear.
    /// </summary>
    public sealed class UnappliedPartPriceChangeSearchResult : XmlVersionConvertableBase
    {
        #region Constants

        /// <summary>
        /// Names of the XML elements used when converting to/from XML.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "unappliedPartPriceChangeSearchResult";
            public const string RepairOrderID = "repairOrderID";
            public const string PartPriceChangeItemID = "partPriceChangeItemID";
            public const string PartPriceChangeItemSource = "partPriceChangeItemSource";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
            public const string IsNative = "isNative";
            public const string PartType = "partType";
            /// <summary>
            /// Serialized as "oemPartNumber", not as the property name; only this string decides
            /// the element name, so renaming the property leaves the XML unchanged.
            /// </summary>
            public const string PartNumber = "oemPartNumber";
            public const string ItemDescription = "itemDescription";
            /// <summary>
            /// UnitListPrice likewise travels under "unitListCost"; changing the string would stop
            /// ReadXml finding elements written under the old name.
            /// </summary>
            public const string UnitListPrice = "unitListCost";
            public const string UnitInvoicePrice = "unitInvoicePrice";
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
        }

        #endregion Constants

        #region Properties

        public long RepairOrderID { get; set; }
        public long PartPriceChangeItemID { get; set; }
        /// <summary>
        /// Nullable, so the item source can stay unset; WriteXml hands it to an optional element
        /// writer.
        /// </summary>
        public PartPriceChangeItemSource? PartPriceChangeItemSource { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
        public bool IsNative { get; set; }
        public PartType PartType { get; set; }
        public string PartNumber { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Prices are plain decimals with no rounding in this class, so the stored value is exactly
        /// what was assigned or parsed.
        /// </summary>
        public decimal UnitListPrice { get; set; }
        public decimal UnitInvoicePrice { get; set; }
        public RepairOrderPriority Priority { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerCompanyName { get; set; }
        public Int16? VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public DateTime? VehicleIn { get; set; }
        public DateTime? VehicleOut { get; set; }
        public string HatNumber { get; set; }
        public string ServiceWriterDisplayName { get; set; }

        #endregion Properties

        #region IXmlConvertable Members

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in WriteXml's order; gated fields keep their defaults when the version is below
        /// their threshold, e.g. at version 1 PartPriceChangeItemID stays 0 and IsNative stays
        /// false.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            if (versionNumber >= 2)
                PartPriceChangeItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PartPriceChangeItemID);
            // The item source is read by enum name as an optional element with no version check,
            // whereas WriteXml passes it with threshold 20.
            PartPriceChangeItemSource = XmlUtility.ReadOptionalElementAsEnumName<FENSALIX.Common.DomainObjects.PartPriceChangeItemSource>(xmlReader, XmlTag.PartPriceChangeItemSource);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            if (versionNumber >= 2)
                IsNative = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsNative);
            // PartType is read as a numeric enum ID, matching the int cast in WriteXml, so the
            // enum's numbering is part of the format.
            PartType = XmlUtility.ReadRequiredElementAsEnumID<PartType>(xmlReader, XmlTag.PartType);
            PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
            ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
            UnitListPrice = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.UnitListPrice);
            UnitInvoicePrice = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.UnitInvoicePrice);
            // A new RepairOrderPriority reads its own nested element, and the returned object is
            // cast back to that type.
            Priority = (FENSALIX.Common.DomainObjects.RepairOrderPriority)(new FENSALIX.Common.DomainObjects.RepairOrderPriority().ReadFullXml(xmlReader));
            // From here every field is optional and mirrors a WriteOptionalElement call in the
            // same order.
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
        }

        /// <summary>
        /// Emits elements in the order ReadXml consumes them; the thresholds here are 2, 20, 13 and
        /// 2, and ReadXml gates on the same values except for the item source.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.PartPriceChangeItemID, versionNumber, 2, PartPriceChangeItemID);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.PartPriceChangeItemSource, versionNumber, 20, PartPriceChangeItemSource);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsLinked, versionNumber, 13, IsLinked);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsNative, versionNumber, 2, IsNative);
            // The int cast lets PartType round-trip through ReadRequiredElementAsEnumID.
            xmlWriter.WriteRequiredElement(XmlTag.PartType, (int)PartType);
            xmlWriter.WriteRequiredElement(XmlTag.PartNumber, PartNumber);
            xmlWriter.WriteRequiredElement(XmlTag.ItemDescription, ItemDescription);
            xmlWriter.WriteRequiredElement(XmlTag.UnitListPrice, UnitListPrice);
            xmlWriter.WriteRequiredElement(XmlTag.UnitInvoicePrice, UnitInvoicePrice);
            // Priority is written without a null check, so it must be assigned before WriteXml is
            // called.
            Priority.WriteFullXml(xmlWriter);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerFirstName, CustomerFirstName);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerLastName, CustomerLastName);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerCompanyName, CustomerCompanyName);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleYear, VehicleYear);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleMake, VehicleMake);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleModel, VehicleModel);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleIn, VehicleIn);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleOut, VehicleOut);
            xmlWriter.WriteOptionalElement(XmlTag.HatNumber, HatNumber);
            xmlWriter.WriteOptionalElement(XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
        }

        #endregion IXmlConvertable Members
    } //End of class UnappliedPartPriceChangeSearchResult

} //End of namespace FENSALIX.One.DomainObjects
