/*
 * Builds the qbXML text for a company query: an XML declaration, a qbxml version processing
 * instruction, then QBXML holding QBXMLMsgsRq with one empty CompanyQueryRq. The onError attribute
 * comes from the inherited OnError value, and EntityType ties the reply to QuickBooksCompany.
 */
using System;
using System.Globalization;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    class CompanyQueryRequest : RequestBase
    {

        public override Type EntityType
        {
            get { return typeof(QuickBooksCompany);}
        }
  
        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument qBXMLDoc = new XmlDocument();
            qBXMLDoc.AppendChild(qBXMLDoc.CreateXmlDeclaration("1.0", null, null));

            // The version goes in the processing instruction, and it follows decimal.ToString
            // under the invariant culture, so 13.0m gives version="13.0".
            qBXMLDoc.AppendChild(qBXMLDoc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

            XmlElement qBXMLElement = qBXMLDoc.CreateElement("QBXML");
            qBXMLDoc.AppendChild(qBXMLElement);

            // Each WriteQBXmlNode call returns the element it wrote, and that element becomes the
            // parent for the next level down.
            XmlElement qBXMLMsgsRqElement = Utility.WriteQBXmlNode(qBXMLDoc, qBXMLElement, "QBXMLMsgsRq", string.Empty);
            qBXMLMsgsRqElement.SetAttribute("onError", this.OnError.ToString());

            XmlElement CompanyQueryRqElement = Utility.WriteQBXmlNode(qBXMLDoc, qBXMLMsgsRqElement, "CompanyQueryRq", string.Empty);

            return qBXMLDoc.OuterXml;
        }

    }
}
