/*
 * Builds the QBXML text of a bill query, using one filter taken from its properties and always
 * asking for line items.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class BillQueryRequest : RequestBase
	{
		public string VendorKey { get; set; }
		public string VendorListID { get; set; }

		public string TxnID { get; set; }
		public string RefNumber { get; set; }
		public string RefNumberCaseSensitive { get; set; }

		public override Type EntityType
		{
			get { return typeof(QuickBooksVendorBill); }
		}

		/// <summary>
		/// Only the first non-null of TxnID, RefNumber, RefNumberCaseSensitive, VendorListID and
		/// VendorKey becomes a filter; when all are null the query has no filter at all.
		/// </summary>
		public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
			// Invariant culture keeps the version's decimal point a period, so 13.0 is written as
			// version="13.0" under any locale.
			doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""));
			XmlElement qbXmlNode = doc.CreateElement("QBXML");
			doc.AppendChild(qbXmlNode);
			XmlElement msgsRqNode = doc.CreateElement("QBXMLMsgsRq");
			qbXmlNode.AppendChild(msgsRqNode);
			// The error mode is fixed to stopOnError for this request rather than read from a
			// property.
			msgsRqNode.SetAttribute("onError", "stopOnError");
			XmlElement reqNode = doc.CreateElement("BillQueryRq");
			msgsRqNode.AppendChild(reqNode);
			reqNode.SetAttribute("requestID", RequestID.ToString());

			if (this.TxnID != null)
			{
				Utility.WriteQBXmlNode(doc, reqNode, "TxnID", this.TxnID);
			}
			else if (this.RefNumber != null)
			{
				Utility.WriteQBXmlNode(doc, reqNode, "RefNumber", this.RefNumber);
			}
			else if (this.RefNumberCaseSensitive != null)
			{
				Utility.WriteQBXmlNode(doc, reqNode, "RefNumberCaseSensitive", this.RefNumberCaseSensitive);
			}
			else if (this.VendorListID != null)
			{
				// The vendor's ListID goes inside an EntityFilter element; the VendorKey branch
				// below uses the same wrapper with FullName instead.
				XmlElement criteriaNode = Utility.WriteQBXmlNode(doc, reqNode, "EntityFilter", string.Empty);
				Utility.WriteQBXmlNode(doc, criteriaNode, "ListID", this.VendorListID);
			}
			else if (this.VendorKey != null)
			{
				XmlElement criteriaNode = Utility.WriteQBXmlNode(doc, reqNode, "EntityFilter", string.Empty);
				Utility.WriteQBXmlNode(doc, criteriaNode, "FullName", this.VendorKey);
			}
			Utility.WriteQBXmlNode(doc, reqNode, "IncludeLineItems", "true");

			return doc.OuterXml;
		}
	}
}
