/*
 * Holds one search-result row of repair-order, credit-memo, customer, vehicle and staff fields,
 * and converts it to and from versioned XML. ReadXml and WriteXml walk the same elements in the
 * same order, so a field added to one must go in the same place in the other. Version gates let
 * older payloads leave out IsLinked and CreditMemoType. Priority is serialized as a nested element
 * by its own type rather than through a tag of this class.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Deriving from the versioned base means ReadXml and WriteXml receive the version number that
    /// drives the element gates below.
    /// </summary>
    public sealed class PendingCreditSearchResult : XmlVersionConvertableBase
    {
        #region Constants

        /// <summary>
        /// Element names for each serialized field; Priority has no entry here because it is
        /// written and read through its own WriteFullXml and ReadFullXml.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "pendingCreditSearchResult";

            public const string RepairOrderID = "repairOrderID";
            public const string FileStatus = "fileStatus";
            public const string CreditMemoID = "creditMemoID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string IsLinked = "isLinked";
            public const string CreditMemoType = "creditMemoType";
            public const string CreditMemoNumber = "creditMemoNumber";
            public const string VendorName = "vendorName";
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
        } //End of class XmlTag

        #endregion Constants

        #region Properties
        public long RepairOrderID { get; set; }
        public FileStatus FileStatus { get; set; }
        public long CreditMemoID { get; set; }
        public string RepairOrderNumber { get; set; }
        public bool IsLinked { get; set; }
        public CreditMemoType CreditMemoType { get; set; }
        public int CreditMemoNumber { get; set; }
        public string VendorName { get; set; }
        public Common.DomainObjects.RepairOrderPriority Priority { get; set; }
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
        /// Consumes child elements in the exact order WriteXml emits them, applying the same
        /// version thresholds.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // FileStatus travels as its numeric enum value, matching the int cast in WriteXml, so
            // renumbering the enum changes the meaning of stored data while renaming members does
            // not.
            FileStatus = XmlUtility.ReadRequiredElementAsEnumID<FileStatus>(xmlReader, XmlTag.FileStatus);
            CreditMemoID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CreditMemoID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // IsLinked exists only from version 13; below that the element is not read and the
            // property keeps its default false, e.g. version 12 goes straight on to
            // CreditMemoType.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            // CreditMemoType is read by enum name from version 3 on; for older versions it stays
            // at the enum's default value.
            if (versionNumber >= 3)
                CreditMemoType = XmlUtility.ReadRequiredElementAsEnumName<CreditMemoType>(xmlReader, XmlTag.CreditMemoType);
            CreditMemoNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CreditMemoNumber);
            VendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorName);
            // A fresh RepairOrderPriority parses its own nested element, and the object
            // ReadFullXml returns is cast back to that type before assignment.
            Priority = (FENSALIX.Common.DomainObjects.RepairOrderPriority)(new FENSALIX.Common.DomainObjects.RepairOrderPriority().ReadFullXml(xmlReader));
            // The remaining fields are optional elements, mirrored by WriteOptionalElement calls
            // in the same order, so customer, vehicle, hat and service writer data may be absent.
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
        /// Writes fields in the order ReadXml expects; any change here needs the matching change
        /// there.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.FileStatus, (int)FileStatus);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
            // Passes the same thresholds, 13 and 3, that ReadXml gates on, so the
            // version-dependent elements line up between writer and reader.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsLinked, versionNumber, 13, IsLinked);
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.CreditMemoType, versionNumber, 3, CreditMemoType);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoNumber, CreditMemoNumber);
            xmlWriter.WriteRequiredElement(XmlTag.VendorName, VendorName);
            // Priority is dereferenced without a null check and has no default in this class, so
            // it must be assigned before WriteXml is called.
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
    } //End of class PendingCreditSearchResult

} //End of namespace FENSALIX.One.DomainObjects
