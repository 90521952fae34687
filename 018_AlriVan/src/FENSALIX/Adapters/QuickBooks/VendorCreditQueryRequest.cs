/*
 * Builds a VendorCreditQueryRq qbXML request that selects vendor credits by at most one criterion
 * and always asks for line items. The processing instruction carries the caller's version. The
 * onError attribute is always stopOnError, and the request ID comes from the inherited RequestID.
 */
using System;

using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    public class VendorCreditQueryRequest : RequestBase
    {
        #region Public Properties
        public string VendorKey { get; set; }

        public string VendorListID { get; set; }

        public string TxnID { get; set; }

        public string RefNumber { get; set; }

        public string RefNumberCaseSensitive { get; set; }

        public override Type EntityType
        {
            get { return typeof(QuickBooksVendorCredit); }
        }
        #endregion

        #region Public Methods
        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString() + "\""));
            
            XmlElement rootElement = doc.CreateElement("QBXML");
            doc.AppendChild(rootElement);

            XmlElement QBXMLMsgsRq = doc.CreateElement("QBXMLMsgsRq");
            rootElement.AppendChild(QBXMLMsgsRq);

            // Fixed here, not taken from an OnError property as in VendorQueryRequest.
            QBXMLMsgsRq.SetAttribute("onError", "stopOnError");
            XmlElement msgRqNode = doc.CreateElement("VendorCreditQueryRq");
            QBXMLMsgsRq.AppendChild(msgRqNode);

            msgRqNode.SetAttribute("requestID", RequestID.ToString());

            // Criteria are checked in the order TxnID, RefNumber, RefNumberCaseSensitive,
            // VendorListID, VendorKey. The first non-null one is sent and the rest are ignored.
            // With TxnID and VendorListID both set, only TxnID goes out; with none set, the query
            // carries no filter.
            if (TxnID != null)
            {
                Utility.WriteQBXmlNode(doc, msgRqNode, "TxnID", TxnID);
            }
            else if (RefNumber != null)
            {
                Utility.WriteQBXmlNode(doc, msgRqNode, "RefNumber", RefNumber);
            }
            else if (RefNumberCaseSensitive != null)
            {
                Utility.WriteQBXmlNode(doc, msgRqNode, "RefNumberCaseSensitive", RefNumberCaseSensitive);
            }
            else if (VendorListID != null)
            {
                // Vendor criteria are nested in an EntityFilter element: by ListID here, and by
                // FullName for VendorKey below.
                var filter = Utility.WriteQBXmlNode(doc, msgRqNode, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, filter, "ListID", VendorListID);
            }
            else if (VendorKey != null)
            {
                var filter = Utility.WriteQBXmlNode(doc, msgRqNode, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, filter, "FullName", VendorKey);
            }

			// Written after any filter, on every request.
			Utility.WriteQBXmlNode(doc, msgRqNode, "IncludeLineItems", "true");

            return doc.OuterXml;
        }
        #endregion
    }
}
