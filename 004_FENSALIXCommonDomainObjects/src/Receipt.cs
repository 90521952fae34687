using System;
using System.Collections.Generic;

using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Receipt are Payments/Charges by Customers or Third Parties
    /// </summary>
    public class Receipt : XmlVersionConvertableBase
    {
        /// <summary>
        /// Defaults for a new receipt: customer source, complete status and no receipt type.
        /// </summary>
        public Receipt()
        {
            // setup some Defaults
            Type = null;
            Source = ReceiptSource.Customer;
            Status = ReceiptStatus.Complete;
        }
        #region    Properties

        /// <summary>
        /// ID this represents
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// the Repair Order Id being paid / charged 
        /// </summary>
        public long RepairOrderID { get; set; }

        /// <summary>
        /// Status of the Receipt
        /// </summary>
        public ReceiptStatus Status { get; set; }

        /// <summary>
        /// Who made the payment
        /// </summary>
        public ReceiptSource Source { get; set; }

        /// <summary>
        /// What type of transaction was done
        /// </summary>
        public ReceiptType Type { get; set; }

        /// <summary>
        /// The value that will be added (positive) or subtracted (negative) from the Repair Order Open Amount
        /// </summary>
        private decimal _payAmount;
        
        /// <summary>
        /// Whether the Receipt has been sent to the Posting Queue
        /// </summary>
        public bool IsPostedToAccounting { get; set; }

        /// <summary>
        /// Which # customer payment this represents based on all who have paid
        /// </summary>
        public int CustomerPaymentNumber { get; set; }

        /// <summary>
        /// The value that will be added (positive) or subtracted (negative) from the Repair Order Open Amount
        /// </summary>
        public decimal PayAmount
        {
            get
            {
                return _payAmount;
            }
            set
            {
                // Multiplying by 1.00m gives the value at least two decimal places of scale, and
                // rounding caps it at two. For example, 12 becomes 12.00. Math.Round on decimal
                // rounds midpoints to even, so 12.345 becomes 12.34 and 12.355 becomes 12.36.
                _payAmount = Math.Round(value * 1.00m, 2);
            }
        }
        /// <summary>
        /// Who paid the submitted amount, only used for non-Customer sources
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// Who form the Adjudication Shop received the Receipt
        /// </summary>
        public string ReceivedBy { get; set; }

        /// <summary>
        /// Date the Receipt was Received
        /// </summary>
        public DateTime ReceiptDate { get; set; }
        
        /// <summary>
        /// Reference number for the Submitted Amount
        /// </summary>
        private string _checkNumber;
        
        /// <summary>
        /// Description of the Receipt
        /// </summary>
        private string _memo;

        /// <summary>
        /// Readonly list of attachments related to this receipt.
        /// (add items via any of the ICollection methods)
        /// </summary>
        public readonly List<AttachmentHeader> Attachments = new List<AttachmentHeader>();

        /// <summary>
        /// The check number, if the receipt type requires it (may be blank otherwise)
        /// Max length is 20.
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="ArgumentOutOfRangeException">value to long</exception>        
        public string CheckNumber
        {
            set
            {
                // The value is trimmed before the length check, so surrounding spaces do not count
                // toward the 20-character limit.
                string checkValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("CheckNumber", checkValue, 0, 20, true);
                _checkNumber = checkValue;
            }
            get
            {
                return _checkNumber;
            }
        }

        /// <summary>
        /// The reason the receipt against the Repair Order, used for printing
        /// Max length is 1000.
        /// </summary>
        /// <value>may be null</value>
        public string Memo
        {
            set
            {
                // The value is trimmed before the 1000-character limit is checked.
                string description = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Memo", description, 0, 1000, true);
                _memo = description;
            }
            get
            {
                return _memo;
            }
        }

        /// <summary>
        /// Gets or sets whether this receipt should be excluded from exports and reporting.
        /// This is an administrative receipt used to align another receipt which has an incorrect value.
        /// </summary>
        public bool IsAdjustment { get; set; }
        
        /// <summary>
        /// Id of the receipt's depost
        /// </summary>
        public long? DepositID { get; set; }

        /// <summary>
        /// Gets the current deposit status of this receipt.
        /// </summary>
        /// <value>status</value>
        public ReceiptDepositStatus ReceiptDepositStatus
        {
            get
            {
                // A receipt with a deposit ID counts as deposited regardless of its type. Only
                // undeposited receipts reach the type check.
                if (DepositID.HasValue)
                {
                    return ReceiptDepositStatus.Deposited;
                }
                // This check dereferences Type, so it needs a receipt type once DepositID is
                // empty.
                if (!Type.IsDepositable)
                {
                    return ReceiptDepositStatus.DoNotDeposit;
                }
                return ReceiptDepositStatus.NotDeposited;
            }
        }

        #endregion

        #region    XML Read / Write

        /// <summary>
        /// Xml tags will be stores in this class so they will be blatantly visible as
        /// part of the whole
        /// </summary>
        static class XmlTag
        {
            public const string Root = "receipt";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string Status = "status";
            public const string Source = "source";
            public const string IsPostedToAccounting = "isPostedToAccounting";
            public const string CustomerPaymentNumber = "customerPaymentNumber";
            public const string PayAmount = "payAmount";
            public const string SourceName = "sourceName";
            public const string ReceivedBy = "receivedBy";
            public const string ReceiptDate = "receiptDate";
            public const string CheckNumber = "checkNumber";
            public const string Memo = "memo";
            public const string DepositId = "depositID";
            public const string Attachments = "attachments";
            public const string IsAdjustment  = "isAdjustment";
        }

        /// <summary>
        /// The xml tag for the root node that needs to be parsed for this domain
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// populates from 'done xml' format.
        /// </summary>
        /// <param name="xmlReader">The xml reader positioned at a 'XmlRoot' start tag</param>
        /// <param name="versionNumber">version number</param>
        /// <exception cref="ArgumentNullException">xmlReader is null.</exception>
		/// <exception cref="XmlReadException">Error reading xml.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads follow the same element order as WriteXml. Optional parts are detected by the
            // current element name, so they must stay in the same relative positions.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            Status = XmlUtility.ReadRequiredElementAsEnumName<ReceiptStatus>(xmlReader, XmlTag.Status);
            Source = XmlUtility.ReadRequiredElementAsEnumName<ReceiptSource>(xmlReader, XmlTag.Source);
            // The receipt type is optional. It is recognised only when the reader sits on its root
            // tag, which WriteXml emits only for a non-null Type.
            if (xmlReader.Name == ReceiptType.XmlRootTag)
            {
                Type = new ReceiptType();
                ((XmlConvertableBase)Type).ReadFullXml(xmlReader);
            }
            else
            {
                Type = null;
            }
            IsPostedToAccounting = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPostedToAccounting);
            CustomerPaymentNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CustomerPaymentNumber);
            // The field is set directly, so the value from XML keeps its scale and is not rounded
            // by the PayAmount setter.
            _payAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayAmount);
            SourceName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SourceName);
            ReceivedBy = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReceivedBy);
            ReceiptDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ReceiptDate);
            // The check number and memo are stored as read, without the trimming and length checks
            // their setters apply.
            _checkNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CheckNumber);
            _memo = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Memo);
            DepositID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.DepositId);

            // A missing element means false. WriteXml writes isAdjustment only from version 19
            // onward.
            var isAdjustment = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAdjustment);
            IsAdjustment = isAdjustment.HasValue? isAdjustment.Value : false;

            // Attachments are read only when present. WriteXml emits them only from version 14
            // onward; otherwise the list stays as it was.
            if(xmlReader.Name == XmlTag.Attachments)
            {
                CollectionXmlConverter.ReadFullXml(xmlReader, Attachments, XmlTag.Attachments);
            } 
        }

        /// <summary>
        /// writes to 'done xml' format.
        /// </summary>
        /// <param name="xmlWriter">The xml writer. It must be in a state for writing an element.</param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, Status);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Source, Source);
            if(Type != null)
            {
                Type.WriteFullXml(xmlWriter, versionNumber);
            }
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPostedToAccounting, IsPostedToAccounting);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerPaymentNumber, CustomerPaymentNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayAmount, _payAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SourceName, SourceName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceivedBy, ReceivedBy);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReceiptDate, ReceiptDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CheckNumber, _checkNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Memo, _memo);
            // The deposit ID is written only for versions 13 and later, and only when it has a
            // value.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DepositId, versionNumber, 13, DepositID);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAdjustment, versionNumber, 19, IsAdjustment);
            // Attachments come last and only for versions 14 and later, matching the optional read
            // at the end of ReadXml.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 14, Attachments, XmlTag.Attachments);
        }
    
        #endregion XML Read / Write
    }
}
