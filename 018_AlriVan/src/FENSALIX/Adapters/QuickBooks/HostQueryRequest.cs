/*
 * Builds the qbXML text for a host query: a declaration, a qbxml version instruction, and a QBXML
 * root and QBXMLMsgsRq with the base OnError setting, wrapped around one HostQueryRq.
 */
namespace FENSALIX.Adapters.QuickBooks
{
    using System;
    using System.Xml;

    public class HostQueryRequest : RequestBase
    {
        /// <summary>
        /// Reports QuickBooksHost as the entity type tied to this request.
        /// </summary>
        public override System.Type EntityType
        {
            get { return typeof(QuickBooksHost); }
        }

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString() + "\""));

            //root
            XmlElement parentElm = doc.CreateElement("QBXML");
            doc.AppendChild(parentElm);

            //Wrap with QBXMLMsgsRq
            XmlElement qbXmlMsgRsElement = Utility.WriteQBXmlNode(doc, parentElm, "QBXMLMsgsRq", string.Empty);
            qbXmlMsgRsElement.SetAttribute("onError", base.OnError.ToString());

            //wrap with HostQueryRq
            XmlElement customerQueryRq = Utility.WriteQBXmlNode(doc, qbXmlMsgRsElement, "HostQueryRq", string.Empty);

            // The requestID attribute and the IncludeListMetaData block are added only for version
            // 6.0 and up. For example, 7.0M gets requestID plus IncludeMaxCapacity set to true,
            // while 5.0M sends an empty HostQueryRq.
            if (qbXmlVersion >= 6.0M)
            {
                customerQueryRq.SetAttribute("requestID", base.RequestID.ToString());

                XmlElement includeListMetaData = Utility.WriteQBXmlNode(doc, customerQueryRq, "IncludeListMetaData", string.Empty);
                Utility.WriteQBXmlNode(doc, includeListMetaData, "IncludeMaxCapacity", "true");
            }


            return doc.OuterXml;
        }
    }
}
