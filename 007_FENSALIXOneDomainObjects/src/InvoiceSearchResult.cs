namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;


    /// <summary>
    /// Represents available Invoice.
    /// </summary>
    public sealed class InvoiceSearchResult
        : XmlVersionConvertableBase
    {
        #region Xml members
        /// <summary>
        /// Element names for an invoice result row. Repair order status and number use the shorter
        /// names "status" and "number", not the property names; changing them breaks the wire
        /// format.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "invoiceSearchResult";
            public const string InvoiceID = "invoiceID";
            public const string InvoiceStatus = "invoiceStatus";
            public const string PaymentType = "paymentType";
            public const string RepairFacilityName = "repairFacilityName";
            public const string InvoiceNumber = "invoiceNumber";
            public const string InvoiceTotalAmount = "invoiceTotalAmount";
            public const string RepairOrderID = "repairOrderID";
            public const string FileStatus = "status";
            public const string CustomerVisitStage = "customerVisitStage";
            public const string RepairOrderNumber = "number";
            public const string CreatedDateTime = "createdDateTime";
            public const string IsPostedToAccounting = "isPostedToAccounting";
            public const string ReceivedItems = "receivedItems";
            public const string InvoiceDateTime = "invoiceDateTime";
            public const string SourceType = "sourceType";
            public const string CheckNumber = "checkNumber";
            public const string JobNumber = "jobNumber";
        }
        #endregion

        /// <summary>
        /// Owner and Vehicle are created once and only filled in by ReadXml, so they are never
        /// null.
        /// </summary>
        public readonly ContactSimple Owner = new ContactSimple();
        public readonly VehicleSimple Vehicle = new VehicleSimple();

        #region Public properties

        /// <summary>
        /// Gets or sets the Invoice ID.
        /// </summary>
        /// <value>
        /// The Invoice ID.
        /// </value>
        public long InvoiceID { get; set; }

        public long RepairOrderID { get; set; }

        /// <summary>
        /// Gets or sets the Vendor.
        /// </summary>
        /// <value>The Vendor.</value>
        public Vendor Vendor { get; set; }
        
        /// <summary>
        /// Gets or sets the Invoice Status.
        /// </summary>
        /// <value>The Invoice Status.</value>
        public InvoiceStatus InvoiceStatus { get; set; }

        /// <summary>
        /// Gets or sets the Payment Type.
        /// </summary>
        /// <value>The Payment Type.</value>
        public InvoicePaymentType PaymentType { get; set; }

        /// <summary>
        /// Gets or sets the Repair Facility name.
        /// </summary>
        /// <value>The Repair Facility name.</value>
        public string RepairFacilityName { get; set; }

        /// <summary>
        /// Gets or sets the Invoice Number.
        /// </summary>
        /// <value>The Invoice Number.</value>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Invoice total amount.
        /// </summary>
        /// <value>
        /// The Invoice total amount.
        /// </value>
        public decimal InvoiceTotalAmount { get; set; }

        /// <summary>
        /// Gets or sets the Repair Order Number.
        /// </summary>
        /// <value>The Repair Order Number.</value>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the File Status.
        /// </summary>
        /// <value>The File Status.</value>
        public FileStatus FileStatus { get; set; }

        /// <summary>
        /// Gets or sets the Customer visit stage.
        /// </summary>
        /// <value>
        /// The  Customer visit stage.
        /// </value>
        public CustomerVisitStage CustomerVisitStage { get; set; }

        /// <summary>
        /// Gets or sets the create date time.
        /// </summary>
        /// <value>The create date time.</value>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the Is Posted to Accounting.
        /// </summary>
        /// <value>
        /// The Is Posted to Accounting.
        /// </value>
        public bool IsPostedToAccounting { get;set; }

        /// <summary>
        /// Gets or sets the Number of Received Items.
        /// </summary>
        /// <value>
        /// The Number of Received Items.
        /// </value>
        public int ReceivedItems { get; set; }

        /// <summary>
        /// Gets or sets the Invoice Date.
        /// </summary>
        /// <value>The Invoice Date.</value>
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Gets or sets the Source Type.
        /// </summary>
        /// <value>
        /// The Source Type.
        /// </value>
        public InvoiceSource? SourceType { get; set; }

        /// <summary>
        /// Gets or sets the Check Number.
        /// </summary>
        /// <value>
        /// The Check Number.
        /// </value>
        public string CheckNumber { get; set;}

        /// <summary>
        /// Gets or sets the Job Number.
        /// </summary>
        /// <value>The Job Number.</value>
        public string JobNumber { get; set;}

        /// <summary>
        /// Gets Is File Closed.
        /// </summary>
        /// <value>
        /// The Is File Closed.
        /// </value>
        public bool IsFileClosed
        {
            // Every status other than Open counts as closed, so any FileStatus member added later
            // also counts as closed.
            get { return this.FileStatus != FileStatus.Open; }
        }

        #endregion

        #region XmlConvertableBase overrides

        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        
        /// <summary>
        /// Reads elements in the same order WriteXml emits them, followed by the vendor, owner and
        /// vehicle blocks.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.InvoiceID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.InvoiceID);
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.InvoiceStatus = XmlUtility.ReadRequiredElementAsEnumName<InvoiceStatus>(xmlReader, XmlTag.InvoiceStatus);
            this.PaymentType = XmlUtility.ReadRequiredElementAsEnumName<InvoicePaymentType>(xmlReader, XmlTag.PaymentType);
            this.RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            this.InvoiceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InvoiceNumber);
            this.InvoiceTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.InvoiceTotalAmount);
            this.FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            this.CustomerVisitStage = XmlUtility.ReadRequiredElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            this.RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.IsPostedToAccounting = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPostedToAccounting);
            this.ReceivedItems = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ReceivedItems);
            // The property is InvoiceDate but the element is invoiceDateTime; only the tag name
            // matters on the wire.
            this.InvoiceDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.InvoiceDateTime);
            // Source type travels as a byte and is cast straight to InvoiceSource, so a byte value
            // with no matching member is still stored, just without a name; an absent element
            // leaves it null.
            byte? sourceType = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.SourceType);
            this.SourceType = sourceType == null ? default(InvoiceSource?) : (InvoiceSource)sourceType.Value;
            // Check and job numbers are optional here because writers below version 3 leave them
            // out.
            this.CheckNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CheckNumber);
            this.JobNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobNumber);
            
            // A new Vendor is made on every read, so nothing from an earlier read carries over
            // into this result.
            this.Vendor = new Vendor();
            this.Vendor.ReadFullXml(xmlReader, versionNumber);
            this.Owner.ReadFullXml(xmlReader);
            this.Vehicle.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Version-gated elements appear only when versionNumber is at least the number passed with
        /// them; all other fields are always written.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceID, this.InvoiceID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceStatus, this.InvoiceStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PaymentType, this.PaymentType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, this.RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceNumber, this.InvoiceNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceTotalAmount, this.InvoiceTotalAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, this.FileStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, this.CustomerVisitStage);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPostedToAccounting, this.IsPostedToAccounting);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceivedItems, this.ReceivedItems);
            // Written with Unspecified mode, so no time zone offset goes out with the invoice
            // date.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceDateTime, this.InvoiceDate, XmlDateTimeSerializationMode.Unspecified);
            // Source type goes out as its underlying byte and only from version 37 on, so it
            // reaches peers at that version or later.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SourceType, versionNumber, 37, this.SourceType == null ? default(byte?) : (byte)this.SourceType.Value);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CheckNumber, versionNumber, 3, this.CheckNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.JobNumber, versionNumber, 3, this.JobNumber);
            
            // Vendor has no default, so this throws a NullReferenceException unless Vendor was set
            // or read first.
            this.Vendor.WriteFullXml(xmlWriter, versionNumber);
            this.Owner.WriteFullXml(xmlWriter);
            this.Vehicle.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
