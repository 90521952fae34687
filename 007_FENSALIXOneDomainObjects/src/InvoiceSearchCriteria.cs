namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents an Invoice Search Criteria.
    /// </summary>
    public class InvoiceSearchCriteria
        : XmlConvertableBase
    {
        #region Xml members
        
        /// <summary>
        /// Element names for the invoice search filters; these strings are the wire contract.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "invoiceSearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
            public const string FileStatus = "fileStatus";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string VendorName = "vendorName";
            public const string InvoiceStatus = "invoiceStatus";
            public const string InvoiceNumber = "invoiceNumber";
            public const string InvoiceCreateBeginDate = "invoiceCreateBeginDate";
            public const string InvoiceCreateEndDate = "invoiceCreateEndDate";
            public const string InvoiceDateBeginDate = "invoiceDateBeginDate";
            public const string InvoiceDateEndDate = "invoiceDateEndDate";
        }
        
        #endregion

        #region Fields

        /// <summary>
        /// Backing fields for the properties below; a null value in any of them means that filter
        /// is not applied.
        /// </summary>
        private int? _repairFacilityID;
        private FileStatus? _fileStatus;
        private string _repairOrderNumber;
        private string _vendorName;
        private InvoiceStatus? _invoiceStatus;
        private string _invoiceNumber;
        private DateTime? _invoiceCreateBeginDate;
        private DateTime? _invoiceCreateEndDate;
        private DateTime? _invoiceDateBeginDate;
        private DateTime? _invoiceDateEndDate;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the Repair Facility ID.
        /// </summary>
        /// <value>The Repair Facility ID.</value>
        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        /// <summary>
        /// Gets or sets the File Status.
        /// </summary>
        /// <value>The File Status.</value>
        public FileStatus? FileStatus
        {
            get { return _fileStatus; }
            set { _fileStatus = value; }
        }

        /// <summary>
        /// Gets or sets the Repair Order Number.
        /// </summary>
        /// <value>The Repair Order Number.</value>
        public string RepairOrderNumber
        {
            get { return _repairOrderNumber; }
            set { _repairOrderNumber = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Status.
        /// </summary>
        /// <value>The Invoice Status.</value>
        public InvoiceStatus? InvoiceStatus
        {
            get { return _invoiceStatus; }
            set { _invoiceStatus = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Number.
        /// </summary>
        /// <value>The Invoice Number.</value>
        public string InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { _invoiceNumber = value; }
        }

        /// <summary>
        /// Gets or sets the Vendor Name.
        /// </summary>
        /// <value>The Vendor Name.</value>
        public string VendorName
        {
            get { return _vendorName; }
            set { _vendorName = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Create Begin Date.
        /// </summary>
        /// <value>The Invoice Create Begin Date.</value>
        public DateTime? InvoiceCreateBeginDate
        {
            get { return _invoiceCreateBeginDate; }
            set { _invoiceCreateBeginDate = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Create End Date.
        /// </summary>
        /// <value>The Invoice Create End Date.</value>
        public DateTime? InvoiceCreateEndDate
        {
            get { return _invoiceCreateEndDate; }
            set { _invoiceCreateEndDate = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Date Begin Date.
        /// </summary>
        /// <value>The Invoice Date Begin Date.</value>
        public DateTime? InvoiceDateBeginDate
        {
            get { return _invoiceDateBeginDate; }
            set { _invoiceDateBeginDate = value; }
        }

        /// <summary>
        /// Gets or sets the Invoice Date End Date.
        /// </summary>
        /// <value>The Invoice Date End Date.</value>
        public DateTime? InvoiceDateEndDate
        {
            get { return _invoiceDateEndDate; }
            set { _invoiceDateEndDate = value; }
        } 
               
        #endregion

        #region XmlConvertableBase overrides

        /// <summary>
        /// Root element name the base class writes around these fields and expects when reading
        /// them.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>Read Xml into an Object.</summary>
        /// <param name="xmlReader">XmlReader positioned on the root element for this Object on entry.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Every filter is optional, and elements are read in the order WriteXml writes them;
            // this type has no version number, so the same set of fields goes both ways.
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // Enum filters travel as member names, so renaming an InvoiceStatus or FileStatus
            // member changes what goes over the wire.
            this.FileStatus = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            this.RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            this.InvoiceStatus = XmlUtility.ReadOptionalElementAsEnumName<InvoiceStatus>(xmlReader, XmlTag.InvoiceStatus);
            this.InvoiceNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InvoiceNumber);
            this.VendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorName);
            // There are two independent date ranges, one on when the record was created and one on
            // the invoice date; each end may be given without the other.
            this.InvoiceCreateBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.InvoiceCreateBeginDate);
            this.InvoiceCreateEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.InvoiceCreateEndDate);
            this.InvoiceDateBeginDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.InvoiceDateBeginDate);
            this.InvoiceDateEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.InvoiceDateEndDate);
        }

        /// <summary>Write Object as Xml using supplied XmlWriter.</summary>
        /// <param name="xmlWriter">XmlWriter to write data to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Null filters are left out entirely instead of being written as empty elements.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, this.FileStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceStatus, this.InvoiceStatus);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceNumber, this.InvoiceNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VendorName, this.VendorName);
            // All four range dates are written with Unspecified mode, so no time zone offset goes
            // out with them and the reader takes them as local calendar values.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceCreateBeginDate, this.InvoiceCreateBeginDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceCreateEndDate, this.InvoiceCreateEndDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceDateBeginDate, this.InvoiceDateBeginDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceDateEndDate, this.InvoiceDateEndDate, XmlDateTimeSerializationMode.Unspecified);
        }
        
        #endregion
    }
}
