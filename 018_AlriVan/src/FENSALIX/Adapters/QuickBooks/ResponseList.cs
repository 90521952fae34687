/*
 * Converts a QuickBooks response carrying any number of entities to and from qbXML. ToQBXml writes
 * the message response with its status attributes, then one <Tag> element per List item, each
 * filled by the item itself. FromQBXml reads the first message response under the root and copies
 * each status attribute that is present. It then turns every child element into a new T appended
 * to List.
 */
using System.Collections.Generic;

using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class ResponseList<T> : ResponseBase where T : QuickBooksEntityBase, new()
	{
		#region Public Properties

		/// <summary>
		/// Starts empty, and FromQBXml only appends, so reading twice into one instance accumulates
		/// entities from both responses.
		/// </summary>
		public List<T> List { get; set; } = new List<T>();
		#endregion

		#region methods
		public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
            XmlDocument doc = new XmlDocument();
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

            // An empty List yields just the message response element with its attributes.
            if (List.Count > 0)
            {
                foreach (T data in List)
                {
                    XmlElement payloadElement = Utility.WriteQBXmlNode(doc, msgRsNode, Tag, string.Empty);
                    data.SerializeQBPayload(doc, payloadElement, qbXmlVersion, isOnlineEdition);
                }
            }
            return doc.OuterXml;
		}

		public override void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition)
		{
		    XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            
            // Requires the root and its first child to have children; otherwise FirstChild is null
            // and the next member access throws.
            XmlNode responseData = doc.DocumentElement.FirstChild.FirstChild;
            ResponseTag = responseData.Name;

            // Set the Subtag in the Message Response
            // We need to know since multipe objects can be returned depending on the setting of onError attibute
            if (responseData.HasChildNodes)
            {
                Tag = responseData.FirstChild.Name;
            }

            if (responseData.Attributes["requestID"] != null)
            {
                RequestID = int.Parse(responseData.Attributes["requestID"].Value);
            }
            // Each attribute is read on its own, so a missing one leaves only that property
            // unchanged.
            if (responseData.Attributes["statusCode"] != null)
            {
                StatusCode = int.Parse(responseData.Attributes["statusCode"].Value);
            }
            if (responseData.Attributes["statusSeverity"] != null)
            {
                StatusSeverity = responseData.Attributes["statusSeverity"].Value;
            }
            if (responseData.Attributes["statusMessage"] != null)
            {
                StatusMessage = responseData.Attributes["statusMessage"].Value;
            }

            // loop through any returned payloads i.e. CustomerRet, ...
            foreach (XmlElement myDataRes in responseData.ChildNodes)
            {
                // The foreach casts each child to XmlElement, so the message must hold only
                // element children. Tag is overwritten per child and ends as the name of the last
                // one.
                Tag = myDataRes.Name;

                // Unlike Response<T>, entities are built whatever the statusCode is; each reads
                // its own fields from its child element.
                T sample = new T();

                sample.DeserializeQBPayload(myDataRes, qbXmlVersion, isOnlineEdition);
                List.Add(sample);
            }
		}
		#endregion
	}
}
