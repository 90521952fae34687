namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents a CreditMemo Search Criteria.
    /// </summary>
    public class CreditMemoSearchCriteria : XmlVersionConvertableBase
    {
        /// <summary>
        /// Element names for this object; these strings are the wire format, so renaming one breaks
        /// every reader and writer of the XML even though the C# compiles.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "creditMemoSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string FileStatus = "fileStatus";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string VendorName = "vendorName";
            public const string InvoiceNumber = "invoiceNumber";
            public const string VendorCreditNumber = "vendorCreditNumber";
            public const string CreditMemoType = "creditMemoType";
            public const string CreditMemoStatus = "creditMemoStatus";
            public const string CreditMemoNumber = "creditMemoNumber";
            public const string CreditMemoCreateBeginDate = "creditMemoCreateBeginDate";
            public const string CreditMemoCreateEndDate = "creditMemoCreateEndDate";
            public const string IsSplit = "isSplit";
            public const string PageNumber = "pageNumber";
        }

        /// <summary>
        /// Gets or sets the Repair Facility ID.
        /// </summary>
        /// <value>The Repair Facility ID.</value>
        public int? RepairFacilityID { get; set; }

        /// <summary>
        /// Gets or sets the File Status.
        /// </summary>
        /// <value>The File Status.</value>
        public FileStatus? FileStatus { get; set; }

        /// <summary>
        /// Gets or sets the Repair Order Number.
        /// </summary>
        /// <value>The Repair Order Number.</value>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Type.
        /// </summary>
        /// <value>The Credit Memo Type.</value>
        public CreditMemoType? CreditMemoType { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Status.
        /// </summary>
        /// <value>The Credit Memo Status.</value>
        public CreditMemoStatus? CreditMemoStatus { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Number.
        /// </summary>
        /// <value>The Credit Memo Number.</value>
        public string CreditMemoNumber { get; set; }

        /// <summary>
        /// Gets or sets the Vendor Name.
        /// </summary>
        /// <value>The Vendor Name.</value>
        public string VendorName { get; set; }

        /// <summary>
        /// Gets or sets the Invoice Number.
        /// </summary>
        /// <value>The Invoice Number.</value>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Vendor Credit Number.
        /// </summary>
        /// <value>The Vendor Credit Number.</value>
        public string VendorCreditNumber { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Create Begin Date.
        /// </summary>
        /// <value>The Credit Memo Create Begin Date.</value>
        public DateTime? CreditMemoCreateBeginDate { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Create End Date.
        /// </summary>
        /// <value>The Credit Memo Create End Date.</value>
        public DateTime? CreditMemoCreateEndDate { get; set; }

        /// <summary>
        /// Gets or sets whether search is for Split Parent.
        /// </summary>
        /// <value>Is Split.</value>
        public bool? IsSplit { get; set; }

        /// <summary>
        /// Gets or sets the Page Number.
        /// </summary>
        /// <value>The Page Number.</value>
        public int? PageNumber { get; set; }

        /// <summary>
        /// Name of the element that wraps these fields; the base class uses it to open and close
        /// the object around ReadXml and WriteXml.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads child elements in the same fixed order WriteXml emits them, so reordering either
        /// method alone puts the two out of step. Every field is optional, so an absent element
        /// leaves its property null and means no filter on that field.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // File status and the other enums travel as their member names, not numbers, so
            // renaming an enum member changes the XML.
            this.FileStatus = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            this.RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            this.CreditMemoType = XmlUtility.ReadOptionalElementAsEnumName<CreditMemoType>(xmlReader, XmlTag.CreditMemoType);
            this.CreditMemoStatus = XmlUtility.ReadOptionalElementAsEnumName<CreditMemoStatus>(xmlReader, XmlTag.CreditMemoStatus);
            this.CreditMemoNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CreditMemoNumber);
            this.VendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorName);
            this.InvoiceNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InvoiceNumber);
            this.VendorCreditNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorCreditNumber);
            // The begin and end dates are read independently; nothing here checks that begin is
            // not after end, or that both are given.
            this.CreditMemoCreateBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreditMemoCreateBeginDate);
            this.CreditMemoCreateEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreditMemoCreateEndDate);
            this.IsSplit = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsSplit);
            // A reader at a version below 29 never receives this element, so PageNumber stays null
            // for it.
            this.PageNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.PageNumber);
        }

        /// <summary>
        /// Every search filter is written only when it has a value, so a criteria object with
        /// nothing set produces just the empty root element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, this.FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoType, this.CreditMemoType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoStatus, this.CreditMemoStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoNumber, this.CreditMemoNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorName, this.VendorName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceNumber, this.InvoiceNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorCreditNumber, this.VendorCreditNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoCreateBeginDate, this.CreditMemoCreateBeginDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditMemoCreateEndDate, this.CreditMemoCreateEndDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsSplit, this.IsSplit);
            // Paging was added at protocol version 29; for a lower versionNumber the element is
            // left out even when PageNumber is set, so an older peer always gets its default page.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PageNumber, versionNumber, 29, this.PageNumber);
        }
    }
}
