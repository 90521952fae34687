namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents Search CreditMemo result containing information about CreditMemos
    /// found during a CreditMemo Search.
    /// </summary>
    public sealed class CreditMemoSearchResult
        : XmlVersionConvertableBase
    {
        /// <summary>
        /// Element names for a credit memo result row; they are the wire contract and must match
        /// what the reading side expects.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "creditMemoSearchResult";
            public const string CreditMemoID = "creditMemoID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string CreditMemoType = "creditMemoType";
            public const string CreditMemoStatus = "creditMemoStatus";
            public const string CreditMemoNumber = "creditMemoNumber";
            public const string CreditMemoTotalAmount = "creditMemoTotalAmount";
            public const string RepairOrderID = "repairOrderID";
            public const string FileStatus = "fileStatus";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string CreatedDateTime = "createdDateTime";
            public const string ReturnedDate = "returnedDate";
            public const string CreditedDate = "creditedDate";
            public const string InvoiceNumber = "invoiceNumber";
            public const string VendorCreditNumber = "vendorCreditNumber";
            public const string JobNumber = "jobNumber";
            public const string IsSplit = "isSplit";
            public const string HasMoreResults = "hasMoreResults";
        }

        /// <summary>
        /// Owner and Vehicle are created up front and never replaced, so ReadXml can fill them in
        /// place and WriteXml never meets a null here.
        /// </summary>
        public readonly ContactSimple Owner = new ContactSimple();
        public readonly VehicleSimple Vehicle = new VehicleSimple();

        /// <summary>
        /// Static copy of the root name so callers can find or start this element without creating
        /// an instance first.
        /// </summary>
        public static string XmlRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Gets or sets the Credit Memo ID.
        /// </summary>
        /// <value>The Credit Memo ID.</value>
        public long CreditMemoID { get; set; }

        /// <summary>
        /// Gets or sets the Repair Order ID.
        /// </summary>
        /// <value>The Repair Order ID.</value>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Gets or sets the Repair Facility name.
        /// </summary>
        /// <value>The Repair Facility name.</value>
        public string RepairFacilityName { get; set; }

        /// <summary>
        /// Gets or sets the Vendor.
        /// </summary>
        /// <value>The Vendor.</value>
        public Vendor Vendor { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Type.
        /// </summary>
        /// <value>The Credit Memo Type.</value>
        public CreditMemoType CreditMemoType { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Status.
        /// </summary>
        /// <value>The Credit Memo Status.</value>
        public CreditMemoStatus CreditMemoStatus { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo Number.
        /// </summary>
        /// <value>The Credit Memo Number.</value>
        public int CreditMemoNumber { get; set; }

        /// <summary>
        /// Gets or sets the Credit Memo total amount.
        /// </summary>
        /// <value>The Credit Memo total amount.</value>
        public decimal CreditMemoTotalAmount { get; set; }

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
        /// Gets or sets the create date time.
        /// </summary>
        /// <value>The create date time.</value>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the Returned Date.
        /// </summary>
        /// <value>The Returned Date.</value>
        public DateTime ReturnedDate { get; set; }

        /// <summary>
        /// Gets or sets the Credited Date.
        /// </summary>
        /// <value>The Credited Date.</value>
        public DateTime? CreditedDate { get; set; }

        /// <summary>
        /// Gets or sets the Invoice Number.
        /// </summary>
        /// <value>The Invoice Number.</value>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Vendor's Credit Number.
        /// </summary>
        /// <value>The Vendor's Credit Number.</value>
        public string VendorCreditNumber { get; set; }

        /// <summary>
        /// Gets or sets the Job Number.
        /// </summary>
        /// <value>The Job Number.</value>
        public string JobNumber { get; set; }

        /// <summary>
        /// Gets or sets whether Credit Memo is a Split Child.
        /// </summary>
        /// <value>Whether Credit Memo is a Split Child.</value>
        public bool IsSplit { get; set; }

        /// <summary>
        /// Gets or sets whether Query returned more search results then it my be displayed for the criteria supplied.
        /// </summary>
        /// <value>Query has More Search Results.</value>
        public bool? HasMoreResults { get; set; }

        /// <summary>
        /// Order matters: fields are read in the same sequence WriteXml emits them, followed by the
        /// nested vendor, owner and vehicle blocks and then the split and more-results flags.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.CreditMemoID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CreditMemoID);
            this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            // Read only from version 3 on, matching WriteXml, which leaves it out below version 3.
            if (versionNumber >= 3)
            {
                this.CreditMemoType = XmlUtility.ReadRequiredElementAsEnumName<CreditMemoType>(xmlReader, XmlTag.CreditMemoType);
            }
            this.CreditMemoStatus = XmlUtility.ReadRequiredElementAsEnumName<CreditMemoStatus>(xmlReader, XmlTag.CreditMemoStatus);
            this.CreditMemoNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CreditMemoNumber);
            this.CreditMemoTotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.CreditMemoTotalAmount);
            this.FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            this.RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.ReturnedDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ReturnedDate);
            this.CreditedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreditedDate);
            this.InvoiceNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InvoiceNumber);
            // Vendor credit number is required on both sides, while the invoice number before it
            // and the job number after it may be absent.
            this.VendorCreditNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorCreditNumber);
            this.JobNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.JobNumber);

            // A new Vendor is made on every read, so nothing from an earlier read carries over
            // into this result.
            this.Vendor = new Vendor();
            this.Vendor.ReadFullXml(xmlReader, versionNumber);
            this.Owner.ReadFullXml(xmlReader);
            this.Vehicle.ReadFullXml(xmlReader);
            // An absent isSplit element reads as false, which matches what a peer below version 21
            // would have sent.
            this.IsSplit = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsSplit) ?? false;
            // Left null when absent, so callers can tell a sender that reported nothing apart from
            // one that reported false.
            this.HasMoreResults = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.HasMoreResults);
        }

        /// <summary>
        /// Some fields are gated by protocol version: an element is written only when versionNumber
        /// is at least the number passed with it.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoID, this.CreditMemoID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, this.RepairFacilityName);
            // Credit memo type goes out only from version 3 on.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.CreditMemoType, versionNumber, 3, this.CreditMemoType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoStatus, this.CreditMemoStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoNumber, this.CreditMemoNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreditMemoTotalAmount, this.CreditMemoTotalAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, this.FileStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, this.RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            // ReturnedDate and CreditedDate are written with Unspecified mode, so no time zone
            // offset goes out with them; CreatedDateTime uses the helper's default mode.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReturnedDate, this.ReturnedDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreditedDate, this.CreditedDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InvoiceNumber, versionNumber, 3, this.InvoiceNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorCreditNumber, this.VendorCreditNumber);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.JobNumber, versionNumber, 3, this.JobNumber);
            // Vendor has no default, so this throws a NullReferenceException if the object was
            // built in code and Vendor was never set.
            this.Vendor.WriteFullXml(xmlWriter, versionNumber);
            this.Owner.WriteFullXml(xmlWriter);
            this.Vehicle.WriteFullXml(xmlWriter);
            // Split flag is written only from version 21 on; a reader that does not get it falls
            // back to false.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsSplit, versionNumber, 21, this.IsSplit);
            // The more-results flag goes out only from version 29 on, the same version that added
            // PageNumber to the criteria.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.HasMoreResults, versionNumber, 29, this.HasMoreResults);
        }
    }
}
