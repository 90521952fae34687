/*
 * Holds the filters for a purchase order search and maps them to and from XML. ReadXml and
 * WriteXml walk the same nine elements in the same order. Unlike the production schedule criteria,
 * every value here is optional, including the facility ID, which is an int? handled by the
 * optional Int32 read and the optional write. The three status filters are nullable enums read
 * with the generic enum helper. The two create dates are separate nullable DateTime values, so
 * either can be given without the other.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public class PurchaseOrderSearchCriteria : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "purchaseOrderSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            /// <summary>
            /// The FileStatus property is carried under this constant, and its element name is
            /// fileStatus. The constant's name and the property's name differ, so match them by
            /// their use in ReadXml and WriteXml, not by name.
            /// </summary>
            public const string RepairOrderStatus = "fileStatus";
            public const string RepairOrderNumber = "repairOrderNumber";            
            public const string VendorName = "vendorName";
            public const string PurchaseOrderStatus = "purchaseOrderStatus";            
            public const string PurchaseOrderNumber = "purchaseOrderNumber";
            public const string PurchaseOrderCreateBeginDate = "purchaseOrderCreateBeginDate";
            public const string PurchaseOrderCreateEndDate = "purchaseOrderCreateEndDate";
            public const string ProcurementStatus = "procurementStatus";
        }

        /// <summary>
        /// Nullable, so the criteria can be built and serialized without a facility.
        /// </summary>
        public int? RepairFacilityID { get; set; }
        /// <summary>
        /// The property and its enum type share the name FileStatus. In ReadXml, the type argument
        /// names the enum and the assignment target is this property.
        /// </summary>
        public FileStatus? FileStatus { get; set; }
        public string RepairOrderNumber { get; set; }
        public PurchaseOrderStatus? PurchaseOrderStatus { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string VendorName { get; set; }
        public DateTime? PurchaseOrderCreateBeginDate { get; set; }
        public DateTime? PurchaseOrderCreateEndDate { get; set; }
        public ProcurementStatus? ProcurementStatus { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The element tagged through RepairOrderStatus fills FileStatus. The type argument
            // picks which enum the element's text is converted into.
            FileStatus = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.RepairOrderStatus);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            PurchaseOrderStatus = XmlUtility.ReadOptionalElementAsEnumName<PurchaseOrderStatus>(xmlReader, XmlTag.PurchaseOrderStatus);
            PurchaseOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PurchaseOrderNumber);
            VendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorName);
            PurchaseOrderCreateBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.PurchaseOrderCreateBeginDate);
            PurchaseOrderCreateEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.PurchaseOrderCreateEndDate);
            ProcurementStatus = XmlUtility.ReadOptionalElementAsEnumName<ProcurementStatus>(xmlReader, XmlTag.ProcurementStatus);
        }

        /// <summary>
        /// Every element goes through WriteOptionalElement, in the order ReadXml reads them, so
        /// nullable and reference values reach the helper with their null state intact.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderStatus, FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PurchaseOrderStatus, PurchaseOrderStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PurchaseOrderNumber, PurchaseOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorName, VendorName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PurchaseOrderCreateBeginDate, PurchaseOrderCreateBeginDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PurchaseOrderCreateEndDate, PurchaseOrderCreateEndDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ProcurementStatus, ProcurementStatus);
        }
    }
}
