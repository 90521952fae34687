/*
 * Builds the qbXML text for a credit memo query: an XML declaration, the qbxml version processing
 * instruction, and a QBXML/QBXMLMsgsRq/CreditMemoQueryRq element stamped with the onError mode and
 * request ID.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Credit memo query: by TxnID, or else by the customer job's ListID; lines are included.
    /// </summary>
    internal class CreditMemoQueryRequest : RequestBase
    {
        public string TxnID { get; set; }

        public string CustomerListID { get; set; }

        public override Type EntityType
        {
            get { return typeof(QuickBooksCreditMemo); }
        }

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            // Formatted with the invariant culture, so 13.0 is always written with a dot and never
            // as 13,0.
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""));
            XmlElement root = doc.CreateElement("QBXML");
            doc.AppendChild(root);
            XmlElement messages = Utility.WriteQBXmlNode(doc, root, "QBXMLMsgsRq", string.Empty);
            messages.SetAttribute("onError", OnError.ToString());
            XmlElement request = Utility.WriteQBXmlNode(doc, messages, "CreditMemoQueryRq", string.Empty);
            request.SetAttribute("requestID", RequestID.ToString());
            // TxnID wins when both are set; when neither is set, no filter element is written and
            // only IncludeLineItems follows the request element.
            if (TxnID != null)
            {
                Utility.WriteQBXmlNode(doc, request, "TxnID", TxnID);
            }
            else if (CustomerListID != null)
            {
                XmlElement entityFilter = Utility.WriteQBXmlNode(doc, request, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, entityFilter, "ListID", CustomerListID);
            }
            Utility.WriteQBXmlNode(doc, request, "IncludeLineItems", "true");
            return doc.OuterXml;
        }
    }
}
