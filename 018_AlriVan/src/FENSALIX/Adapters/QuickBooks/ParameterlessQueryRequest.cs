/*
 * Builds a qbXML query with no filters for any list whose request name is MessagePrefix followed
 * by QueryRq; the message set carries the base OnError setting.
 */
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    public class ParameterlessQueryRequest : RequestBase
    {
        public string MessagePrefix { get; set; }

        public ParameterlessQueryRequest(string messagePrefix)
        {
            MessagePrefix = messagePrefix;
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

            //wrap with eg EmployeeQueryRq
            Utility.WriteQBXmlNode(doc, qbXmlMsgRsElement, MessagePrefix+"QueryRq", string.Empty);


            return doc.OuterXml;
        }
    }
}
