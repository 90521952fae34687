/*
 * Holds one invoice of a repair order transaction with its item list, converts it to and from
 * versioned XML, and builds a length-limited invoice number. The three GetFormattedInvoiceNumber
 * overloads chain down to one that shortens InvoiceNumber with Right. When RecognitionNumber is
 * above 1, it appends that number, optionally after a separator. ReadXml and WriteXml use the same
 * element order and end with the Items collection, which CollectionXmlConverter handles.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingRepairOrderInvoice : XmlVersionConvertableBase
    {
        #region Private constants

        /// <summary>
        /// Element names for the XML methods. IsDuplicate, LocationSegment and RepairOrderNumber
        /// have no tag here and are not serialized.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "accountingRepairOrderInvoice";

            public const string AccountingTransactionID = "accountingTransactionID";
            public const string AccountingTransactionRepairOrderID = "accountingTransactionRepairOrderID";
            public const string RecognitionNumber = "recognitionNumber";
            public const string RepairFacilityID = "repairFacilityID";
            public const string InvoiceNumber = "invoiceNumber";
            public const string InvoiceDate = "invoiceDate";
            public const string ExternalAccountingID = "externalAccountingID";
            public const string Items = "items";
        }
        #endregion

        /// <summary>
        /// AccountingTransactionID.
        /// </summary>
        public long AccountingTransactionID { get; set; }

        /// <summary>
        /// AccountingTransactionRepairOrderID.
        /// </summary>
        public long AccountingTransactionRepairOrderID { get; set; }

        /// <summary>
        /// RecognitionNumber.
        /// </summary>
        public byte? RecognitionNumber { get; set; }

        /// <summary>
        /// RepairFacilityID.
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// InvoiceNumber.
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// InvoiceDate.
        /// </summary>
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// ExternalAccountingID
        /// </summary>
        public string ExternalAccountingID { get; set; }

        /// <summary>
        /// IsDuplicate
        /// </summary>
        public bool IsDuplicate { get; set; }

        /// <summary>
        /// Location segment assigned to this activity based on best matching criteria.
        /// </summary>
        public string LocationSegment { get; set; }

        /// <summary>
        /// RepairOrderNumber - for validation
        /// </summary>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Gets the formatted invoice number.
        /// </summary>
        /// <param name="maxLength">The maximum length.</param>
        /// <returns>string</returns>
        public string GetFormattedInvoiceNumber(int maxLength)
        {
            // Defaults to including a separator.
            return this.GetFormattedInvoiceNumber(maxLength, true);
        }

        /// <summary>
        /// Gets the formatted invoice number.
        /// </summary>
        /// <param name="maxLength">The maximum length.</param>
        /// <param name="includeSeparator">if set to <c>true</c> [include separator].</param>
        /// <returns>string</returns>
        public string GetFormattedInvoiceNumber(int maxLength, bool includeSeparator)
        {
            // Defaults the separator to a hyphen.
            return this.GetFormattedInvoiceNumber(maxLength, includeSeparator, "-");
        }

        /// <summary>
        /// Gets the formatted invoice number.
        /// </summary>
        /// <param name="maxLength">The maximum length.</param>
        /// <param name="includeSeparator">if set to <c>true</c> [include separator].</param>
        /// <param name="separator">The separator.</param>
        /// <returns>string</returns>
        public string GetFormattedInvoiceNumber(int maxLength, bool includeSeparator, string separator)
        {
            // First pass uses the full maxLength. This result is returned as is when no
            // recognition suffix applies.
            string invoiceNumber = this.InvoiceNumber.Right(maxLength);

            // The suffix is added only when the first result is not null or empty and
            // RecognitionNumber has a value of 2 or more. A null, 0 or 1 leaves the plain
            // shortened number.
            if (!string.IsNullOrEmpty(invoiceNumber) && this.RecognitionNumber.HasValue && (RecognitionNumber.Value > 1))
            {
                // Room is reserved for the suffix: the digit count of RecognitionNumber (1 to 3
                // for a byte), plus one character for the separator when it is included.
                int recognitionNumberLength = this.RecognitionNumber.ToString().Length;
                if (includeSeparator)
                {
                    recognitionNumberLength += 1;
                }

                // Recomputed from InvoiceNumber rather than from the first result, with the
                // reserved room taken off. For example, maxLength 10 and RecognitionNumber 12 with
                // a separator reserve 3 characters, so Right(7) is taken before the separator and
                // 12 are appended.
                invoiceNumber = this.InvoiceNumber.Right(maxLength - recognitionNumberLength);

                if (includeSeparator)
                {
                    invoiceNumber += separator;
                }

                // Appending the nullable byte adds its digits, as counted in the length
                // calculation above.
                invoiceNumber = invoiceNumber + this.RecognitionNumber;
            }

            return invoiceNumber;
        }

        /// <summary>
        /// Gets the XML tag for the root of this object.
        /// </summary>
        /// <value></value>
        public override string XmlTagRoot
        {
            get { return AccountingRepairOrderInvoice.XmlTag.Root; }
        }

        /// <summary>
        /// Reads the Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in WriteXml's order. RecognitionNumber and InvoiceNumber are the
            // optional reads among the scalars, along with ExternalAccountingID.
            this.AccountingTransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingRepairOrderInvoice.XmlTag.AccountingTransactionID);
            this.AccountingTransactionRepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, AccountingRepairOrderInvoice.XmlTag.AccountingTransactionRepairOrderID);
            // Read without a version check, while WriteXml passes versionNumber and 12 to its
            // versioned helper for this element.
            this.RecognitionNumber = XmlUtility.ReadOptionalElementAsByte(xmlReader, AccountingRepairOrderInvoice.XmlTag.RecognitionNumber);
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingRepairOrderInvoice.XmlTag.RepairFacilityID);
            this.InvoiceNumber = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrderInvoice.XmlTag.InvoiceNumber);
            this.InvoiceDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, AccountingRepairOrderInvoice.XmlTag.InvoiceDate);
            this.ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, AccountingRepairOrderInvoice.XmlTag.ExternalAccountingID);

            // Items is a readonly list created with the object, so it is never null here. The
            // converter receives that list together with the caller's versionNumber.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Items, AccountingRepairOrderInvoice.XmlTag.Items);
        }

        /// <summary>
        /// Writes the Xml.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.AccountingTransactionID, AccountingTransactionID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.AccountingTransactionRepairOrderID, AccountingTransactionRepairOrderID);
            // RecognitionNumber goes through the versioned helper with threshold 12.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, AccountingRepairOrderInvoice.XmlTag.RecognitionNumber, versionNumber, 12, RecognitionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.InvoiceNumber, InvoiceNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.InvoiceDate, InvoiceDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingRepairOrderInvoice.XmlTag.ExternalAccountingID, ExternalAccountingID);

            // The item list is written last, after ExternalAccountingID, at the position ReadXml
            // expects. Only versionNumber is passed, with no separate threshold.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Items, AccountingRepairOrderInvoice.XmlTag.Items);
        }

        /// <summary>
        /// Items.
        /// </summary>
        public readonly List<AccountingRepairOrderInvoiceItem> Items = new List<AccountingRepairOrderInvoiceItem>();
    }
}
