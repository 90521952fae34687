/*
 * Holds one receipt line of a deposit and converts it to and from XML. AccountingDeposit keeps a
 * list of these, and when writing for versions below 29 it sums their Amount values into its own
 * total. The Amount setter rounds every value to two decimal places, including values read from
 * XML.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Actual transactions, payments in and out that compose a Deposit. 
    /// </summary>
    public sealed class AccountingDepositItem : XmlVersionConvertableBase
    {
        #region Private constants

        private static class XmlTag
        {
            public const string Root = "accountingDepositItem";

            public const string ReceiptNumber = "receiptNumber";
            public const string ReceiptTypeName = "receiptTypeName";
            public const string SourceName = "sourceName";
            public const string ReceiptDate = "receiptDate";
            public const string Amount = "amount";
        }
        #endregion

        /// <summary>
        /// Only the Amount setter writes this field, so it always holds a value already rounded to
        /// two places.
        /// </summary>
        private decimal _amount;

        public int ReceiptNumber { get; set; }
        
        public string ReceiptTypeName { get; set; }
        public string SourceName { get; set; }

        public DateTime ReceiptDate { get; set; }

        public decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                // Multiplying by 1.00m gives the decimal at least two places of scale, so 5
                // becomes 5.00. Rounding away from zero pushes midpoints outward: 2.345 becomes
                // 2.35 and -2.345 becomes -2.35, where banker's rounding would give 2.34.
                _amount = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Gets the XML tag for the root of this object.
        /// </summary>
        /// <value></value>
        public override string XmlTagRoot
        {
            get { return AccountingDepositItem.XmlTag.Root; }
        }

        /// <summary>
        /// Reads the Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the order WriteXml writes them. versionNumber is accepted but
            // does not change which elements are read.
            ReceiptNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDepositItem.XmlTag.ReceiptNumber);
            ReceiptTypeName = XmlUtility.ReadRequiredElement(xmlReader, AccountingDepositItem.XmlTag.ReceiptTypeName);
            SourceName = XmlUtility.ReadRequiredElement(xmlReader, AccountingDepositItem.XmlTag.SourceName);
            ReceiptDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, AccountingDepositItem.XmlTag.ReceiptDate);
            // Assigning through Amount applies the two-place rounding to the value from XML.
            Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, AccountingDepositItem.XmlTag.Amount);
        }

        /// <summary>
        /// Writes the Xml.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writes the same five elements in the same order as ReadXml, for every versionNumber.
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDepositItem.XmlTag.ReceiptNumber, ReceiptNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDepositItem.XmlTag.ReceiptTypeName, ReceiptTypeName);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDepositItem.XmlTag.SourceName, SourceName);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDepositItem.XmlTag.ReceiptDate, ReceiptDate);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDepositItem.XmlTag.Amount, Amount);
        }
    }
}
