/*
 * Converts a QuickBooks response carrying a single entity to and from qbXML text. ToQBXml builds
 * QBXML/QBXMLMsgsRs/<ResponseTag> with the four status attributes. When both Payload and Tag are
 * set, it adds one <Tag> child that the payload fills itself. FromQBXml walks the same shape by
 * position and copies the tags and status attributes into the inherited properties. It then
 * creates a new T and lets it read its own fields.
 */
using System;
using System.Linq;

using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class Response<T> : ResponseBase where T : QuickBooksEntityBase, new()
	{
		public T Payload { get; set; }

		#region methods
		public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
            XmlDocument doc = new XmlDocument();
            // No qbxml processing instruction is written here, unlike
            // Utility.WriteQBXmlResponseHeader.
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            
            XmlElement rootElement = doc.CreateElement("QBXML");
            doc.AppendChild(rootElement);

            XmlElement QBXMLMsgsRs = Utility.WriteQBXmlNode(doc, rootElement, "QBXMLMsgsRs", string.Empty);
            
            // Write Message Response Node
            XmlElement msgRsNode = Utility.WriteQBXmlNode(doc, QBXMLMsgsRs, ResponseTag, string.Empty);
            msgRsNode.SetAttribute("requestID", RequestID.ToString());
            msgRsNode.SetAttribute("statusCode", StatusCode.ToString());
            msgRsNode.SetAttribute("statusSeverity", StatusSeverity);
            msgRsNode.SetAttribute("statusMessage", StatusMessage);

            if (Payload != null && Tag != null)
            {
                XmlElement payloadElement = Utility.WriteQBXmlNode(doc, msgRsNode, Tag, string.Empty);
                Payload.SerializeQBPayload(doc, payloadElement, qbXmlVersion, isOnlineEdition);
            }
            
            return doc.OuterXml;
		}

		public override void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition)
		{
		    XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // Get Root Element
            XmlElement rootElement = doc.DocumentElement;

            // Root element always has QBXMLMsgsRs child node
            if (rootElement == null)
            {
                throw new ApplicationException("No root element found.");
            }
            // Elements are taken by position, not by name: the first child of the root, then its
            // first child, so a leading comment node would be picked instead of the message
            // element.
            XmlNodeList rootChildNodes = rootElement.ChildNodes;
            if (rootChildNodes.Count <= 0)
            {
                throw new ApplicationException("No XMLMsgsRs node found.");
            }

            // Message Response child
            XmlNodeList childNodes = rootChildNodes[0].ChildNodes;
            if (childNodes.Count <= 0)
            {
                throw new ApplicationException("No Message Payload Node found.");
            }

            XmlNode responseData = childNodes[0];
            ResponseTag = responseData.Name;

            if (responseData == null)
            {
                return;
            }

            XmlElement msgRsEle = responseData as XmlElement;
            if (msgRsEle != null)
            {
                // Get Payload Node Name
                if (msgRsEle.HasChildNodes)
                {
                    Tag = msgRsEle.FirstChild.Name;
                }

                if (msgRsEle.Attributes["requestID"] != null)
                {
                    // int.Parse throws FormatException when requestID is not an integer.
                    RequestID = int.Parse(msgRsEle.Attributes["requestID"].Value);
                }

                if (msgRsEle.Attributes["statusCode"] != null)
                {
                    // statusSeverity and statusMessage are read only when statusCode is present,
                    // and they are then expected too. Without statusCode, all three keep their
                    // previous values.
                    StatusCode = int.Parse(msgRsEle.Attributes["statusCode"].Value);
                    StatusSeverity = msgRsEle.Attributes["statusSeverity"].Value;
                    StatusMessage = msgRsEle.Attributes["statusMessage"].Value;
                }
            }

		    // Qbxml processed successfully
		    // Deserialize payload
		    if (StatusCode < 1000)
		    {
		        // Only codes below 1000 lead to deserialization: 0 or 999 fill Payload, while 1000
		        // leaves it as it was. T reads from the whole message response element, not from
		        // the <Tag> child.
		        T sample = new T();
		        Payload = sample;
                // Payload is assigned before DeserializeQBPayload runs, so an exception while
                // reading leaves a partly filled payload in place.
                sample.DeserializeQBPayload(msgRsEle, qbXmlVersion, isOnlineEdition);
		    }
		}
		#endregion
	}
}
