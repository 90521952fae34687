using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A domain object that contains all information about a specific Credit Memo.
    /// </summary>
    public sealed class CreditMemo : XmlVersionConvertableBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CreditMemo"/> class.
        /// </summary>
        public CreditMemo()
        {
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// The unique ID of the credit memo.
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// The unique ID of the repair order that the credit memo is linked to.
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// The type of the credit memo.
        /// </summary>
        public CreditMemoType Type { get; set; }

        /// <summary>
        /// The status of the credit memo.
        /// </summary>
        public CreditMemoStatus Status { get; set; }

        /// <summary>
        /// A number that is unique for all the credit memo's the repair facility generates.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Determines if the credit memo has been posted to accounting. This means that
        /// values for the fields that start with "final" are no longer estimates but are
        /// now the actual amount.
        /// </summary>
        public bool IsPostedToAccounting { get; set; }

        /// <summary>
        /// The vendor to whom the credit memo will be sent.
        /// </summary>
        public Vendor Vendor { get; set; }

        private string _vendorCreditNumber;
        /// <summary>
        /// The credit number (invoice number) that the vendor assigns to the credit memo.
        /// </summary>
        public string VendorCreditNumber
        {
            get { return _vendorCreditNumber; }
            set
            {
                Asserter.AssertIsValidString("VendorCreditNumber", value, 0, 50, true);
                _vendorCreditNumber = value;
            }
        }

        private decimal _vendorRestockChargePercent;
        /// <summary>
        /// The percentage that will be charged by the vendor if the credit memo's items are returned.
        /// </summary>
        public decimal VendorRestockChargePercent
        {
            get
            {
                return _vendorRestockChargePercent;
            }

            set
            {
                // Stored amounts keep two decimal places, rounding halves away from zero, so
                // 12.345 becomes 12.35 and -12.345 becomes -12.35. The multiply by 1.00m gives the
                // value at least two decimal places, so 5 is held as 5.00.
                _vendorRestockChargePercent = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _vendorRestockFlatFee;
        /// <summary>
        /// The flat fee amount that will be charged by the vendor if the credit memo's items are returned.
        /// </summary>
        public decimal VendorRestockFlatFee
        {
            get
            {
                return _vendorRestockFlatFee;
            }

            set
            {
                // Same two-place rounding as the restock percent, so the amount written back to
                // XML can differ from the one that was set, for example 3.005 comes back as 3.01.
                _vendorRestockFlatFee = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _estimatedSubtotalAmount;
        /// <summary>
        /// An estimate of the subtotal amount that the vendor will credit to the repair facility.
        /// </summary>
        public decimal EstimatedSubtotalAmount
        {
            get
            {
                return _estimatedSubtotalAmount;
            }

            set
            {
                // Every estimated amount is rounded on set, including during ReadXml, so a value
                // read from XML with more places is changed before it is stored.
                _estimatedSubtotalAmount = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _estimatedFreightAmount;
        /// <summary>
        /// An estimate of the freight amount that the vendor will credit to the repair facility.
        /// </summary>
        public decimal EstimatedFreightAmount
        {
            get
            {
                return _estimatedFreightAmount;
            }

            set
            {
                _estimatedFreightAmount = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _estimatedRestockChargeAmount;
        /// <summary>
        /// An estimate of the restock charge amount that the vendor will charge the repair facility.
        /// </summary>
        public decimal EstimatedRestockChargeAmount
        {
            get
            {
                return _estimatedRestockChargeAmount;
            }

            set
            {
                _estimatedRestockChargeAmount = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal _estimatedTotalAmount;
        /// <summary>
        /// An estimate of the total amount that the vendor will credit to the repair facility.
        /// </summary>
        public decimal EstimatedTotalAmount
        {
            get
            {
                return _estimatedTotalAmount;
            }

            set
            {
                // The total is rounded on its own and is not derived from the other estimates, so
                // any rule that it equals subtotal plus freight minus restock is not enforced
                // here.
                _estimatedTotalAmount = decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        private decimal? _finalSubtotalAmount;
        /// <summary>
        /// Once the credit memo has been posted to accounting, this is the actual amount the vendor has credited for the subtotal.
        /// </summary>
        public decimal? FinalSubtotalAmount
        {
            get
            {
                return _finalSubtotalAmount;
            }

            set
            {
                // Null is stored as given and means the final amount is not known. Only a non-null
                // value is rounded to two places, the same way as the estimated amounts.
                _finalSubtotalAmount = value;
                if (value != null)
                {
                    _finalSubtotalAmount = decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        private decimal? _finalFreightAmount;
        /// <summary>
        /// Once the credit memo has been posted to accounting, this is the actual amount the vendor has credited for the freight.
        /// </summary>
        public decimal? FinalFreightAmount
        {
            get
            {
                return _finalFreightAmount;
            }

            set
            {
                _finalFreightAmount = value;
                if (value != null)
                {
                    _finalFreightAmount = decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        private decimal? _finalRestockChargeAmount;
        /// <summary>
        /// Once the credit memo has been posted to accounting, this is the actual amount the vendor has charged for the restock charge.
        /// </summary>
        public decimal? FinalRestockChargeAmount
        {
            get
            {
                return _finalRestockChargeAmount;
            }

            set
            {
                _finalRestockChargeAmount = value;
                if (value != null)
                {
                    _finalRestockChargeAmount = decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        private decimal? _finalTotalAmount;
        /// <summary>
        /// Once the credit memo has been posted to accounting, this is the actual amount the vendor has credited for the total.
        /// </summary>
        public decimal? FinalTotalAmount
        {
            get
            {
                return _finalTotalAmount;
            }

            set
            {
                _finalTotalAmount = value;
                if (value != null)
                {
                    _finalTotalAmount = decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// The date and time the credit memo was created.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// The date that the parts for this credit memo were returned by the customer.
        /// </summary>
        public DateTime ReturnedDate { get; set; }

        /// <summary>
        /// Once the credit memo has been posted to accounting, the date that the vendor actually credited
        /// the repair facility.
        /// </summary>
        public DateTime? CreditedDate { get; set; }

        /// <summary>
        /// Once the credit memo has been posted to accounting, the unique ID of the invoice item that this credit memo was generated from.
        /// </summary>
        public long? InvoiceItemID { get; set; }

        private string _commentsToVendor;
        /// <summary>
        /// Comments that the user wishes to share with the Vendor.
        /// </summary>
        public string CommentsToVendor
        {
            get { return _commentsToVendor; }
            // The value is trimmed before the length check, so the 500-character limit applies to
            // the text without leading or trailing whitespace. The limit of 500 matches Comments.
            set { string trimmedString = value.GetTrimmedString(); Asserter.AssertIsValidString("CommentsToVendor", trimmedString, 0, 500, true); _commentsToVendor = trimmedString; }
        }

        private string _comments;
        /// <summary>
        /// Comments that only the repair facility will see.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            // Same trim-then-check rule as CommentsToVendor, with a 500-character limit after
            // trimming.
            set { string trimmedString = value.GetTrimmedString(); Asserter.AssertIsValidString("Comments", trimmedString, 0, 500, true); _comments = trimmedString; }
        }

        /// <summary>
        /// A flag for the back end that indicates that the credit memo was created by finalizing the part selection.
        /// </summary>
        public bool IsSplit { get; set; }
        #endregion //Public Properties

        #region Child Objects

        /// <summary>
        /// Credit memo items associated with this credit memo.
        /// </summary>
        public readonly System.Collections.Generic.List<CreditMemoItem> Items = new System.Collections.Generic.List<CreditMemoItem>();

        /// <summary>
        /// Attachments associated with this credit memo.
        /// </summary>
        public readonly System.Collections.Generic.List<AttachmentHeader> Attachments = new System.Collections.Generic.List<AttachmentHeader>();

        #endregion //Child Objects

        #region Xml Serialization

        /// <summary>
        /// The root Xml tag of this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the entire state of the object from Xml using the XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        /// <param name="versionNumber">Controls which properties of this object will be included in the Xml.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader, System.Int32 versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);

            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            // A missing type element falls back to PartsReturn. The writer only emits this element
            // from version 3, so XML written for older versions reads back with that default.
            Type = xmlReader.ReadOptionalElementAsEnumName<CreditMemoType>(XmlTag.CreditMemoType) ?? CreditMemoType.PartsReturn;
            Status = xmlReader.ReadRequiredElementAsEnumName<CreditMemoStatus>(XmlTag.CreditMemoStatus);
            Number = xmlReader.ReadRequiredElementAsInt32(XmlTag.Number);
            IsPostedToAccounting = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsPostedToAccounting);
            // Assigning through the property runs the length assertion, so an over-long value in
            // the XML throws during read.
            VendorCreditNumber = xmlReader.ReadOptionalElement(XmlTag.VendorCreditNumber);
            VendorRestockChargePercent = xmlReader.ReadRequiredElementAsDecimal(XmlTag.VendorRestockChargePercent);
            VendorRestockFlatFee = xmlReader.ReadRequiredElementAsDecimal(XmlTag.VendorRestockFlatFee);

            EstimatedSubtotalAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimatedSubtotalAmount);
            EstimatedFreightAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimatedFreightAmount);
            EstimatedRestockChargeAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimatedRestockChargeAmount);
            EstimatedTotalAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.EstimatedTotalAmount);

            FinalSubtotalAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.FinalSubtotalAmount);
            FinalFreightAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.FinalFreightAmount);
            FinalRestockChargeAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.FinalRestockChargeAmount);
            FinalTotalAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.FinalTotalAmount);

            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);
            ReturnedDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.ReturnedDate);
            CreditedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreditedDate);

            InvoiceItemID = xmlReader.ReadOptionalElementAsInt64(XmlTag.InvoiceItemID);

            // The comment setters call GetTrimmedString on the value, and ReadOptionalElement can
            // yield an absent value. Both fields are therefore trimmed and length-checked on read
            // as well as on set.
            CommentsToVendor = xmlReader.ReadOptionalElement(XmlTag.CommentsToVendor);
            Comments = xmlReader.ReadOptionalElement(XmlTag.Comments);

            // A fresh Vendor is created on every read, replacing any Vendor that was set before.
            // Its elements must follow the comments in the XML, because the reader consumes
            // elements in this fixed order.
            Vendor = new Vendor();
            Vendor.ReadFullXml(xmlReader, versionNumber);

            // Items are added to the existing list and the list is not cleared first. Reading
            // twice into the same object could therefore duplicate items, unless the converter
            // guards against it.
            CollectionXmlConverter.ReadFullXml(xmlReader, Items, XmlTag.CreditMemoItems);

            // Attachments are written only for version 3 and later, so the reader checks whether
            // the attachments element is present before trying to read it.
            if (xmlReader.Name == XmlTag.Attachments)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, Attachments, XmlTag.Attachments);
            }

            // IsSplit is written only from version 21, so older XML reads it as false.
            IsSplit = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsSplit) ?? false;
        }

        /// <summary>
        /// Writes the entire state of the object to Xml using the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        /// <param name="versionNumber">Controls which properties of this object will be included in the Xml.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, System.Int32 versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);

            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            // The version threshold must stay in step with the optional read of the type element
            // in ReadXml.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.CreditMemoType, versionNumber, 3, Type);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoStatus, Status);
            xmlWriter.WriteRequiredElement(XmlTag.Number, Number);
            xmlWriter.WriteRequiredElement(XmlTag.IsPostedToAccounting, IsPostedToAccounting);
            xmlWriter.WriteOptionalElement(XmlTag.VendorCreditNumber, VendorCreditNumber);
            xmlWriter.WriteRequiredElement(XmlTag.VendorRestockChargePercent, VendorRestockChargePercent);
            xmlWriter.WriteRequiredElement(XmlTag.VendorRestockFlatFee, VendorRestockFlatFee);

            xmlWriter.WriteRequiredElement(XmlTag.EstimatedSubtotalAmount, EstimatedSubtotalAmount);
            xmlWriter.WriteRequiredElement(XmlTag.EstimatedFreightAmount, EstimatedFreightAmount);
            xmlWriter.WriteRequiredElement(XmlTag.EstimatedRestockChargeAmount, EstimatedRestockChargeAmount);
            xmlWriter.WriteRequiredElement(XmlTag.EstimatedTotalAmount, EstimatedTotalAmount);

            xmlWriter.WriteOptionalElement(XmlTag.FinalSubtotalAmount, FinalSubtotalAmount);
            xmlWriter.WriteOptionalElement(XmlTag.FinalFreightAmount, FinalFreightAmount);
            xmlWriter.WriteOptionalElement(XmlTag.FinalRestockChargeAmount, FinalRestockChargeAmount);
            xmlWriter.WriteOptionalElement(XmlTag.FinalTotalAmount, FinalTotalAmount);

            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);
            xmlWriter.WriteRequiredElement(XmlTag.ReturnedDate, ReturnedDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);
            xmlWriter.WriteOptionalElement(XmlTag.CreditedDate, CreditedDate, System.Xml.XmlDateTimeSerializationMode.Unspecified);

            xmlWriter.WriteOptionalElementVersionXml(XmlTag.InvoiceItemID, versionNumber, 3, InvoiceItemID);

            xmlWriter.WriteOptionalElement(XmlTag.CommentsToVendor, CommentsToVendor);
            xmlWriter.WriteOptionalElement(XmlTag.Comments, Comments);

            // Vendor is required on write even though ReadXml always creates one. An object that
            // was built in code without a Vendor throws here.
            Asserter.AssertIsNotNull("Vendor", Vendor);
            Vendor.WriteFullXml(xmlWriter, versionNumber);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Items, XmlTag.CreditMemoItems);
            // Written only from version 3. This write order must match the read order in ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 3, Attachments, XmlTag.Attachments);
            // Written only from version 21. It must be the last element, because ReadXml reads it
            // last.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsSplit, versionNumber, 21, IsSplit);
        }

        /// <summary>
        /// XML tag names for <see cref="CreditMemo"/> class.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The root XML tag for this class.
            /// </summary>
            public const string Root = "creditMemo";

            /// <summary>
            /// The XML tag for the ID property of this object.
            /// </summary>
            public const string ID = "id";

            /// <summary>
            /// The XML tag for the RepairOrderID property of this object.
            /// </summary>
            public const string RepairOrderID = "repairOrderID";

            /// <summary>
            /// The XML tag for the Type property of this object.
            /// </summary>
            public const string CreditMemoType = "type";

            /// <summary>
            /// The XML tag for the Status property of this object.
            /// </summary>
            public const string CreditMemoStatus = "status";

            /// <summary>
            /// The XML tag for the Number property of this object.
            /// </summary>
            public const string Number = "number";

            /// <summary>
            /// The XML tag for the IsPostedToAccounting property of this object.
            /// </summary>
            public const string IsPostedToAccounting = "isPosted";

            /// <summary>
            /// The XML tag for the VendorCreditNumber property of this object.
            /// </summary>
            public const string VendorCreditNumber = "vendorCreditNumber";

            /// <summary>
            /// The XML tag for the VendorRestockChargePercent property of this object.
            /// </summary>
            public const string VendorRestockChargePercent = "vendorRestockChargePercent";

            /// <summary>
            /// The XML tag for the VendorRestockFlatFee property of this object.
            /// </summary>
            public const string VendorRestockFlatFee = "vendorRestockFlatFee";

            /// <summary>
            /// The XML tag for the InvoiceItemID property of this object.
            /// </summary>
            public const string InvoiceItemID = "invoiceItemID";

            /// <summary>
            /// The XML tag for the EstimatedSubtotalAmount property of this object.
            /// </summary>
            public const string EstimatedSubtotalAmount = "estimatedSubtotalAmount";

            /// <summary>
            /// The XML tag for the EstimatedFreightAmount property of this object.
            /// </summary>
            public const string EstimatedFreightAmount = "estimatedFreightAmount";

            /// <summary>
            /// The XML tag for the EstimatedRestockChargeAmount property of this object.
            /// </summary>
            public const string EstimatedRestockChargeAmount = "estimatedRestockChargeAmount";

            /// <summary>
            /// The XML tag for the EstimatedTotalAmount property of this object.
            /// </summary>
            public const string EstimatedTotalAmount = "estimatedTotalAmount";

            /// <summary>
            /// The XML tag for the FinalSubtotalAmount property of this object.
            /// </summary>
            public const string FinalSubtotalAmount = "finalSubtotalAmount";

            /// <summary>
            /// The XML tag for the FinalFreightAmount property of this object.
            /// </summary>
            public const string FinalFreightAmount = "finalFreightAmount";

            /// <summary>
            /// The XML tag for the FinalRestockChargeAmount property of this object.
            /// </summary>
            public const string FinalRestockChargeAmount = "finalRestockChargeAmount";

            /// <summary>
            /// The XML tag for the FinalTotalAmount property of this object.
            /// </summary>
            public const string FinalTotalAmount = "finalTotalAmount";

            /// <summary>
            /// The XML tag for the CreatedDateTime property of this object.
            /// </summary>
            public const string CreatedDateTime = "createdDateTime";

            /// <summary>
            /// The XML tag for the ReturnedDate property of this object.
            /// </summary>
            public const string ReturnedDate = "returnedDate";

            /// <summary>
            /// The XML tag for the CreditedDate property of this object.
            /// </summary>
            public const string CreditedDate = "creditedDate";

            /// <summary>
            /// The XML tag for the CommentsToVendor property of this object.
            /// </summary>
            public const string CommentsToVendor = "commentsToVendor";

            /// <summary>
            /// The XML tag for the Comments property of this object.
            /// </summary>
            public const string Comments = "comments";

            /// <summary>
            /// The XmlTag for the CreditMemoItems collection.
            /// </summary>
            public const string CreditMemoItems = "creditMemoItems";

            /// <summary>
            /// The XmlTag for the Attachments collection.
            /// </summary>
            public const string Attachments = "attachments";

            /// <summary>
            /// The XML tag for the IsSplit property of this object.
            /// </summary>
            public const string IsSplit = "isSplit";
        }
        #endregion //Xml Serialization
    }
}
