using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Usefull base class to derive from in order to create new transactions.
    /// All fields a required.
    /// From the xml definitions of IDKeyList and IDKeyGroup you can deduct the accompanied TxnID, TimeCreated, TimeModified and EditSequence fields.
    /// </summary>
    internal class TransactionKey : Key
    {
        /// <summary>
        /// Writes TxnID and EditSequence only when an ID is set; with no ID nothing is written.
        /// </summary>
        public override void WriteXmlNoTimestamps(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "TxnID", QuickBooksID);
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", EditSequence);
            }
        }

        /// <summary>
        /// Timestamps are written as date only, so the time of day is dropped.
        /// </summary>
        public override void WriteXml(XmlDocument doc, XmlElement parentElement, decimal qbXmlVersion)
        {
            if (QuickBooksID != null)
            {
                Utility.WriteQBXmlNode(doc, parentElement, "TxnID", QuickBooksID);
                Utility.WriteQBXmlNode(doc, parentElement, "TimeCreated", Utility.ToQBDate(TimeCreated));
                Utility.WriteQBXmlNode(doc, parentElement, "TimeModified", Utility.ToQBDate(TimeModified));
                Utility.WriteQBXmlNode(doc, parentElement, "EditSequence", EditSequence);
            }
        }

        public override void ReadXml(XmlElement parentElement)
        {
            QuickBooksID = Utility.ReadQBXmlNode(parentElement, "TxnID");
            TimeCreated = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeCreated"));
            TimeModified = Utility.TextToDateTime(Utility.ReadQBXmlNode(parentElement, "TimeModified"));
            EditSequence = Utility.ReadQBXmlNode(parentElement, "EditSequence");
        }
    }
}
