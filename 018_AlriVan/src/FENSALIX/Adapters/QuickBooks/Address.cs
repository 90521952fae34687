using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	/// <summary>
	/// Representation of a QuickBooks QBXML &lt;Address&gt; Aggregate
	/// </summary>
	/// <remarks>This class only defines properties for the most common 
	/// fields of the &lt;Address&gt; aggregate.  Additional fields can be 
	/// stored if needed in the Note field</remarks>
	public class Address
	{
		/// <summary>
		/// QBXML &lt;Addr1&gt; field
		/// </summary>
		/// <value>Address value</value>
		public string Addr1 { get; set; }

		/// <summary>
		/// QBXML &lt;Addr2&gt; field
		/// </summary>
		/// <value>Address continuation</value>
		public string Addr2 { get; set; }

		/// <summary>
		/// QBXML &lt;Addr3&gt; field
		/// </summary>
		/// <value>Address continuation</value>
		public string Addr3 { get; set; }

		/// <summary>
		/// QBXML &lt;Addr4&gt; field
		/// </summary>
		/// <value>Address continuation</value>
		public string Addr4 { get; set; }

		/// <summary>
		/// QBXML &lt;Addr5&gt; field
		/// </summary>
		/// <value>Address continuation</value>
		public string Addr5 { get; set; }

		/// <summary>
		/// QBXML &lt;City&gt; field
		/// </summary>
		/// <value>City value</value>
		public string City { get; set; }

		/// <summary>
		/// QBXML &lt;State&gt; field
		/// </summary>
		/// <value>State value</value>
		public string State { get; set; }

		/// <summary>
		/// QBXML &lt;PostalCode&gt; field
		/// </summary>
		/// <value>Postal code value</value>
		public string PostalCode { get; set; }

		/// <summary>
		/// QBXML &lt;Country&gt; field
		/// </summary>
		/// <value>Country value</value>
		public string Country { get; set; }

		/// <summary>
		/// QBXML &lt;Note&gt; field
		/// </summary>
		/// <value>Optional note field for storing addtional address info</value>
		public string Note { get; set; }


		/// <summary>
		/// Construct Address instance from XML node values
		/// </summary>
		/// <param name="doc">XmlElement instance</param>
		/// <param name="nodeName">nodeName (typically &lt;Address&gt;)</param>
		/// <param name="qbXmlVersion">Version of QBXML currently being processed</param>
		/// <param name="isOnlineEdition">True if QBXML belongs to a request destined for QBOE</param>
		public void ReadXml(XmlElement doc, string nodeName, decimal qbXmlVersion, bool isOnlineEdition)
		{
			// GetElementsByTagName searches all descendants, so the first match in document order
			// is used. If there is none, every property keeps its previous value and nothing is
			// cleared.
			if (doc.GetElementsByTagName(nodeName).Count > 0)
			{
				// doc is rebound to the matched element so the field reads below look only inside
				// it.
				doc = (XmlElement)doc.GetElementsByTagName(nodeName)[0];
				this.Addr1 = Utility.ReadQBXmlNode(doc, "Addr1");
				this.Addr2 = Utility.ReadQBXmlNode(doc, "Addr2");
				this.Addr3 = Utility.ReadQBXmlNode(doc, "Addr3");
				this.Addr4 = Utility.ReadQBXmlNode(doc, "Addr4");
				// Addr5 is read only for QBXML 6.0 or later on desktop. Otherwise it keeps
				// whatever value it already had.
				if (qbXmlVersion >= 6.0m && !isOnlineEdition)
				{
					this.Addr5 = Utility.ReadQBXmlNode(doc, "Addr5");
				}
				this.City = Utility.ReadQBXmlNode(doc, "City");
				this.State = Utility.ReadQBXmlNode(doc, "State");
				this.PostalCode = Utility.ReadQBXmlNode(doc, "PostalCode");
				this.Country = Utility.ReadQBXmlNode(doc, "Country");
				if (qbXmlVersion >= 6.0m && !isOnlineEdition)
				{
					this.Note = Utility.ReadQBXmlNode(doc, "Note");
				}
			}
		}

		/// <summary>
		/// Write Address instance to QBXML
		/// </summary>
		/// <param name="doc">XmlDocument instance</param>
		/// <param name="parentNode">XmlElement to append node to</param>
		/// <param name="nodeName">nodeName (typically &lt;Address&gt;)</param>
		/// <param name="qbXmlVersion">Version of QBXML currently being processed</param>
		/// <param name="isOnlineEdition">True if QBXML belongs to a request destined for QBOE</param>
		public void WriteXml(XmlDocument doc, XmlElement parentNode, string nodeName, decimal qbXmlVersion, bool isOnlineEdition)
		{
			// The container element is always written, even when every property is null.
			XmlElement addressNode = Utility.WriteQBXmlNode(doc, parentNode, nodeName, string.Empty);
			// Length limits depend on the edition: 500 characters per address line online, 41 on
			// desktop. A 60-character Addr1 is therefore passed on with a limit of 41 for desktop.
			Utility.WriteQBXmlNode(doc, addressNode, "Addr1", Utility.TruncateString(this.Addr1, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr2", Utility.TruncateString(this.Addr2, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr3", Utility.TruncateString(this.Addr3, isOnlineEdition ? 500 : 41));
			Utility.WriteQBXmlNode(doc, addressNode, "Addr4", Utility.TruncateString(this.Addr4, isOnlineEdition ? 500 : 41));
			// This uses the same condition as ReadXml, so Addr5 and Note are written only where
			// they are also read.
			if (qbXmlVersion >= 6.0m && !isOnlineEdition)
			{
				Utility.WriteQBXmlNode(doc, addressNode, "Addr5", Utility.TruncateString(this.Addr5, 41));
			}
			// City and Country use 255 online and 31 on desktop. State uses 255 and 21, and
			// PostalCode uses 30 and 13.
			Utility.WriteQBXmlNode(doc, addressNode, "City", Utility.TruncateString(this.City, isOnlineEdition ? 255 : 31));
			Utility.WriteQBXmlNode(doc, addressNode, "State", Utility.TruncateString(this.State, isOnlineEdition ? 255 : 21));
			Utility.WriteQBXmlNode(doc, addressNode, "PostalCode", Utility.TruncateString(this.PostalCode, isOnlineEdition ? 30 : 13));
			Utility.WriteQBXmlNode(doc, addressNode, "Country", Utility.TruncateString(this.Country, isOnlineEdition ? 255 : 31));
			if (qbXmlVersion >= 6.0m && !isOnlineEdition)
			{
				Utility.WriteQBXmlNode(doc, addressNode, "Note", Utility.TruncateString(this.Note, 41));
			}
		}
	}
}
