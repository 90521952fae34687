/*
 * Builds the QBXML text of a company query, which carries an empty CompanyQueryRq and no filters.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// A QuickBooks CompanyQueryRequest message
	/// </summary>
	internal class CompanyQueryRequest : RequestBase
	{
		public override Type EntityType
		{
			get { return typeof(QuickBooksCompany); }
		}

		public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString() + "\""));
			XmlElement qbXmlNode = doc.CreateElement("QBXML");
			doc.AppendChild(qbXmlNode);
			XmlElement msgsRqNode = Utility.WriteQBXmlNode(doc, qbXmlNode, "QBXMLMsgsRq", string.Empty);
			// The error mode comes from the base class's OnError value, written as its ToString
			// name.
			msgsRqNode.SetAttribute("onError", this.OnError.ToString());
			// The request element is written empty and without a requestID attribute.
			Utility.WriteQBXmlNode(doc, msgsRqNode, "CompanyQueryRq", string.Empty);

			return doc.OuterXml;
		}
	}
}
