/*
 * Holds one row of a purchase order search result and serializes it with a version number, which
 * XmlVersionConvertableBase passes into ReadXml and WriteXml. Most scalar fields are required
 * elements, written and read in a fixed order. After them come the optional job number and the
 * nested Vendor, Owner and Vehicle objects, each of which reads and writes its own XML. The
 * optional procurement status comes last. Only Vendor and the two version-aware writes receive
 * versionNumber; Owner and Vehicle are handled without it.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Purchase Order Search result data.
    /// </summary>
    public sealed class PurchaseOrderSearchResult : XmlVersionConvertableBase
    {
        #region Nested Classes
        /// <summary>
        /// Several constants differ from their property names: FileStatus uses the element status
        /// and RepairOrderNumber uses number. When tracing a field, search by constant rather than
        /// by element text.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "purchaseOrderSearchResult";
            #region Purchase Order
            public const string PurchaseOrderID = "purchaseOrderID";
            #endregion
            #region Repair Order
            public const string PurchaseOrderStatus = "purchaseOrderStatus";
            public const string RepairFacilityName = "repairFacilityName";
            public const string PurchaseOrderNumber = "purchaseOrderNumber";
            #endregion
            public const string RepairOrderID = "repairOrderID";
            public const string FileStatus = "status";
            public const string CustomerVisitStage = "customerVisitStage";
            public const string RepairOrderNumber = "number";
            public const string CreatedDateTime = "createdDateTime";
            public const string TotalOrderQuantity = "totalOrderQuantity";
            public const string TotalCost = "totalCost";
            public const string JobNumber = "jobNumber";
            public const string ProcurementStatus = "procurementStatus";
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Both IDs are 64-bit and are read with the Int64 helper.
        /// </summary>
        public long PurchaseOrderID { get; set; }
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Has no initializer, unlike Owner and Vehicle. ReadXml replaces it with a new Vendor on
        /// each call, and WriteXml calls WriteFullXml on it, so it must be assigned before writing.
        /// </summary>
        public Vendor Vendor { get; set; }
        #region Repair Order
        public PurchaseOrderStatus PurchaseOrderStatus { get; set; }
        public string RepairFacilityName { get; set; }

        /// <summary>
        /// An int here, although the search criteria carry the purchase order number as a string.
        /// </summary>
        public int PurchaseOrderNumber { get; set; }
        #endregion

        public string RepairOrderNumber { get; set; }
        public FileStatus FileStatus { get; set; }

        public CustomerVisitStage CustomerVisitStage { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int TotalOrderQuantity { get; set; }
        public decimal TotalCost { get; set; }
        /// <summary>
        /// Owner and Vehicle are readonly and created with the instance. ReadXml fills these same
        /// objects in place instead of replacing them, so a caller holding a reference to either
        /// sees the new values.
        /// </summary>
        public readonly ContactSimple Owner = new ContactSimple();
        public readonly VehicleSimple Vehicle = new VehicleSimple();
        public string JobNumber { get; set; }
        public ProcurementStatus? ProcurementStatus { get; set; }
        #endregion
        /// <summary>
        /// Gives the root element name without an instance; it returns the same constant as
        /// XmlTagRoot.
        /// </summary>
        public static string XmlRoot { get { return XmlTag.Root; } }     

        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in the order WriteXml uses: the required scalars, then the optional job number,
        /// then the three nested objects, then the optional procurement status. Vendor is rebuilt
        /// on each call and given versionNumber. Owner and Vehicle read into their existing
        /// instances with no version.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            PurchaseOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PurchaseOrderID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            PurchaseOrderStatus = XmlUtility.ReadRequiredElementAsEnumName<PurchaseOrderStatus>(xmlReader, XmlTag.PurchaseOrderStatus);
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            PurchaseOrderNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PurchaseOrderNumber);
            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            CustomerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            TotalOrderQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TotalOrderQuantity);
            TotalCost = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalCost);
            JobNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobNumber);
            Vendor = new Vendor();
            Vendor.ReadFullXml(xmlReader, versionNumber);
            Owner.ReadFullXml(xmlReader);
            Vehicle.ReadFullXml(xmlReader);
            ProcurementStatus = XmlUtility.ReadOptionalElementAsEnumName<ProcurementStatus>(xmlReader, XmlTag.ProcurementStatus);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderID, PurchaseOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderStatus, PurchaseOrderStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderNumber, PurchaseOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, FileStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, CustomerVisitStage);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalOrderQuantity, TotalOrderQuantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalCost, TotalCost);
            // JobNumber and ProcurementStatus go through the version-aware writer, which receives
            // the caller's versionNumber together with a fixed constant for each element (3 here,
            // 31 below). ReadXml reads both elements with the plain optional reader and applies no
            // version check.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.JobNumber, versionNumber, 3, JobNumber);
            Vendor.WriteFullXml(xmlWriter, versionNumber);
            Owner.WriteFullXml(xmlWriter);
            Vehicle.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.ProcurementStatus, versionNumber, 31, ProcurementStatus);
        }
        #endregion
    }
}
