/*
 * Builds a qbXML request that voids one transaction, identified by TxnID together with whether it
 * is an invoice or a credit memo. The envelope matches the one
 * QuickBooksEntityBase.ToQBXmlAddRequest builds. The difference is that TxnVoidType and TxnID go
 * directly into TxnVoidRq, with no inner entity element.
 */
using System;
using System.Globalization;
using System.Xml;
using Interop.QBXMLRP2;

namespace FENSALIX.Adapters.QuickBooks
{
    public class QuickBooksVoid
    {
        public enum VoidType
        {
            Invoice,
            CreditMemo
        }
        public string TxnID { get; set; }
        public int RequestID { get; set; }
        public VoidType TxnVoidType { get; set; }

        public string ToQBXmlRequest(decimal qbXmlVersion, OnError qbOnError)
        {
            XmlDocument doc = new XmlDocument();

            //  Write XML header
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            // The version text goes through the decimal's invariant-culture ToString, so the
            // separator is always a period.
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

            //  Create root element
            XmlElement root = doc.CreateElement("QBXML");
            doc.AppendChild(root);

            //  Create QBXMLMsgQb element
            XmlElement qbXmlMsgsRq = Utility.WriteQBXmlNode(doc, root, "QBXMLMsgsRq", string.Empty);
            qbXmlMsgsRq.SetAttribute("onError", qbOnError.ToString());

            //  Create Void request element
            XmlElement allAppMsgsRq = Utility.WriteQBXmlNode(doc, qbXmlMsgsRq, "TxnVoidRq", string.Empty);
            allAppMsgsRq.SetAttribute("requestID", RequestID.ToString());

            // The enum member's name is written as text, so Invoice and CreditMemo become
            // "Invoice" and "CreditMemo", and renaming a member changes the request.
            Utility.WriteQBXmlNode(doc, allAppMsgsRq, "TxnVoidType", TxnVoidType.ToString());
            // TxnID is written as given, with no truncation.
            Utility.WriteQBXmlNode(doc, allAppMsgsRq, "TxnID", TxnID);

            return doc.OuterXml;
        }
    }
}
