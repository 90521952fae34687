/*
 * Reads and writes one postal address block in qbXML, the XML format QuickBooks exchanges. ReadXml
 * finds the first element with the given name and fills each property from the first matching
 * descendant's text, leaving unmatched fields null. WriteXml does the reverse: it creates that
 * element and appends one child per non-null property, trimmed to the length limit for the edition
 * and cleaned by Utility.TruncateString. Addr5 and Note are read and written only for qbXML
 * version 6.0 or later on the desktop edition.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using Microsoft.Win32;
using FENSALIX.One.DomainObjects;

namespace FENSALIX.Adapters.QuickBooks
{
	public class Address
	{
		public string Addr1 { get; set; }
		public string Addr2 { get; set; }
		public string Addr3 { get; set; }
		public string Addr4 { get; set; }
		public string Addr5 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string PostalCode { get; set; }
		public string Country { get; set; }
		public string Note { get; set; }
		/// <summary>
		/// Reads fields only when a nodeName element exists somewhere under doc, and takes
		/// each field from inside the first such element.
		/// </summary>
		public void ReadXml(XmlElement doc, string nodeName, decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlNodeList elemList = doc.GetElementsByTagName(nodeName);
			if (elemList.Count > 0)
			{
				XmlElement addressElem = (XmlElement)elemList[0];
				Addr1 = Utility.ReadQBXmlNode(addressElem, "Addr1");
				Addr2 = Utility.ReadQBXmlNode(addressElem, "Addr2");
				Addr3 = Utility.ReadQBXmlNode(addressElem, "Addr3");
				Addr4 = Utility.ReadQBXmlNode(addressElem, "Addr4");
				// For older versions or the online edition, Addr5 is neither read nor cleared, so
				// any earlier value stays.
				if (qbXmlVersion >= 6.0m && !isOnlineEdition)
				{
					Addr5 = Utility.ReadQBXmlNode(addressElem, "Addr5");
				}
				City = Utility.ReadQBXmlNode(addressElem, "City");
				State = Utility.ReadQBXmlNode(addressElem, "State");
				PostalCode = Utility.ReadQBXmlNode(addressElem, "PostalCode");
				Country = Utility.ReadQBXmlNode(addressElem, "Country");
				if (qbXmlVersion >= 6.0m && !isOnlineEdition)
				{
					Note = Utility.ReadQBXmlNode(addressElem, "Note");
				}
			}
		}

		public void WriteXml(XmlDocument doc, XmlElement parentNode, string nodeName, decimal qbXmlVersion,
		                     bool isOnlineEdition)
		{
			// Passing an empty string rather than null makes WriteQBXmlNode create the element, so
			// the address element is written even when every property is null.
			XmlElement addressNode = Utility.WriteQBXmlNode(doc, parentNode, nodeName, string.Empty);
			// Limits are 500 characters online and 41 on desktop. For example, a 50-character
			// Addr1 on desktop keeps its first 41 characters, and the character-set filter can
			// then shorten it further. A null property writes no child element.
			Utility.WriteQBXmlNode(doc, addressNode, "Addr1", Utility.TruncateString(Addr1, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr2", Utility.TruncateString(Addr2, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr3", Utility.TruncateString(Addr3, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr4", Utility.TruncateString(Addr4, isOnlineEdition ? 500 : 41));
			if (qbXmlVersion >= 6.0m && !isOnlineEdition)
			{
				Utility.WriteQBXmlNode(doc, addressNode, "Addr5", Utility.TruncateString(Addr5, 41));
			}
			Utility.WriteQBXmlNode(doc, addressNode, "City", Utility.TruncateString(City, isOnlineEdition ? 255 : 31));
			Utility.WriteQBXmlNode(doc, addressNode, "State", Utility.TruncateString(State, isOnlineEdition ? 255 : 21));
			Utility.WriteQBXmlNode(doc, addressNode, "PostalCode", Utility.TruncateString(PostalCode, isOnlineEdition ? 30 : 13));
			Utility.WriteQBXmlNode(doc, addressNode, "Country", Utility.TruncateString(Country, isOnlineEdition ? 255 : 31));
			if (qbXmlVersion >= 6.0m && !isOnlineEdition)
			{
				Utility.WriteQBXmlNode(doc, addressNode, "Note", Utility.TruncateString(Note, 41));
			}
		}
	}
}
