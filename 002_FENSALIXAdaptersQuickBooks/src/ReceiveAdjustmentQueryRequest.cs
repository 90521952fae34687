/*
 * Writes the qbXML text for fetching a customer adjustment. It uses the same declaration, version
 * instruction and QBXMLMsgsRq wrapper as the other queries, holding a JournalEntryQueryRq filtered
 * by TxnID. EntityType points the response parsing at QuickBooksCustomerAdjustment.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Query for a customer adjustment, which is stored as a journal entry: by TxnID.
    /// </summary>
    internal class ReceiveAdjustmentQueryRequest : RequestBase
    {
        public string TxnID { get; set; }

        public override Type EntityType
        {
            get { return typeof(QuickBooksCustomerAdjustment); }
        }

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""));
            XmlElement root = doc.CreateElement("QBXML");
            doc.AppendChild(root);
            XmlElement messages = Utility.WriteQBXmlNode(doc, root, "QBXMLMsgsRq", string.Empty);
            messages.SetAttribute("onError", OnError.ToString());
            XmlElement request = Utility.WriteQBXmlNode(doc, messages, "JournalEntryQueryRq", string.Empty);
            request.SetAttribute("requestID", RequestID.ToString());
            // Written unconditionally, unlike the credit memo query, so there is no fallback
            // filter when TxnID is not set.
            Utility.WriteQBXmlNode(doc, request, "TxnID", TxnID);
            return doc.OuterXml;
        }
    }
}
