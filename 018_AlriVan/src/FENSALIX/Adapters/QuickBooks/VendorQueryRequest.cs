/*
 * Builds a VendorQueryRq qbXML request that looks up vendors by list ID or by full name. The
 * caller's version goes in the processing instruction, and the inherited OnError and RequestID go
 * in the attributes.
 */
using System;

using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    public class VendorQueryRequest : RequestBase
    {
        #region Public Properties
        public string ListID { get; set; }

        public string Name { get; set; }

        public override Type EntityType
        {
            get { return typeof(QuickBooksVendor); }
        }
        #endregion

        #region Public Methods
        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString() + "\""));
            
            XmlElement rootElement = doc.CreateElement("QBXML");
            doc.AppendChild(rootElement);

            XmlElement QBXMLMsgsRq = Utility.WriteQBXmlNode(doc, rootElement, "QBXMLMsgsRq", string.Empty);
            QBXMLMsgsRq.SetAttribute("onError", this.OnError.ToString());

            XmlElement msgRqNode = Utility.WriteQBXmlNode(doc, QBXMLMsgsRq, "VendorQueryRq", string.Empty);
            msgRqNode.SetAttribute("requestID", RequestID.ToString());

            // ListID takes precedence: when both are set, Name is not sent, and when neither is
            // set, the request has no filter element.
            if (ListID != null)
            {
                Utility.WriteQBXmlNode(doc, msgRqNode, "ListID", ListID);
            }
            else if (Name != null)
            {
                // Name is sent as a FullName element.
                Utility.WriteQBXmlNode(doc, msgRqNode, "FullName", Name);
            }

            return doc.OuterXml;
        }
        #endregion
    }
}
