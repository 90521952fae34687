/*
 * Reads and writes a transaction's identity fields (TxnID, EditSequence and the two timestamps) as
 * child elements of a given qbXML element, through the Utility helpers.
 */
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    internal class TransactionKey : Key
    {
        /// <summary>
        /// Nothing is written unless QuickBooksID is set. A null EditSequence is left out, because
        /// WriteQBXmlNode skips null text.
        /// </summary>
        public override void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "TxnID", QuickBooksID);
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", EditSequence);
            }
        }

        public override void WriteXml(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "TxnID", QuickBooksID);
                // ToQBDate keeps only the date, so the time of day is not written, and a null
                // timestamp omits its element.
                Utility.WriteQBXmlNode(doc, parentElement, "TimeCreated", Utility.ToQBDate(TimeCreated));
                Utility.WriteQBXmlNode(doc, parentElement, "TimeModified", Utility.ToQBDate(TimeModified));
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", EditSequence);
            }
        }
        public override void ReadXml(XmlElement parentElement)
        {
            // Lookups search all descendants of parentElement, so the first TxnID anywhere below
            // it is taken; absent elements become null.
            QuickBooksID = Utility.ReadQBXmlNode(parentElement, "TxnID");
            TimeCreated = Utility.TextToDateTime
                (Utility.ReadQBXmlNode(parentElement, "TimeCreated"));
            TimeModified = Utility.TextToDateTime
                (Utility.ReadQBXmlNode(parentElement, "TimeModified"));
            EditSequence = Utility.ReadQBXmlNode(parentElement, "EditSequence");
        }
    }
}
