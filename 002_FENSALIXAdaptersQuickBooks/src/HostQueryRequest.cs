/*
 * Builds the qbXML for a host query: declaration, qbxml version instruction, QBXML and QBXMLMsgsRq
 * with onError from OnError. It then adds a HostQueryRq whose contents depend on the version
 * passed in. Replies map to QuickBooksHost through EntityType.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    public class HostQueryRequest: RequestBase
    {

        public override Type EntityType
        {
            get { return typeof(QuickBooksHost); }
        }

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument qBXMLDoc = new XmlDocument();
            qBXMLDoc.AppendChild(qBXMLDoc.CreateXmlDeclaration("1.0", null, null));

            qBXMLDoc.AppendChild(qBXMLDoc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""));

            XmlElement qBXMLElement = qBXMLDoc.CreateElement("QBXML");
            qBXMLDoc.AppendChild(qBXMLElement);

            XmlElement qBXMLMsgsRqElement = Utility.WriteQBXmlNode(qBXMLDoc, qBXMLElement, "QBXMLMsgsRq", string.Empty);
            qBXMLMsgsRqElement.SetAttribute("onError", this.OnError.ToString());

            XmlElement HostQueryRqElement = Utility.WriteQBXmlNode(qBXMLDoc, qBXMLMsgsRqElement, "HostQueryRq", string.Empty);
            
            // Below 6.0 the HostQueryRq is sent empty with no requestID. From 6.0 up it gains
            // requestID and an IncludeListMetaData element asking for IncludeMaxCapacity, so 5.0m
            // yields a bare element while 6.0m or 13.0m yields both.
            if (qbXmlVersion >= 6.0m)
            {
                HostQueryRqElement.SetAttribute("requestID", RequestID.ToString());
                XmlElement includeListMetadataElement = Utility.WriteQBXmlNode(qBXMLDoc, HostQueryRqElement, "IncludeListMetaData", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, includeListMetadataElement, "IncludeMaxCapacity", "true");
            }
            return qBXMLDoc.OuterXml;
        }
    }
}
