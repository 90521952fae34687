/*
 * Builds the qbXML text for an invoice query that always asks for line items. The request element
 * carries the base RequestID, and at most one selector becomes the filter, taken in the order
 * TxnID, RefNumber, RefNumberCaseSensitive, CustomerListID, CustomerKey. With none set, only
 * IncludeLineItems follows.
 */
namespace FENSALIX.Adapters.QuickBooks
{
    using System;
    using System.Xml;

    public class InvoiceQueryRequest : RequestBase
    {
        /// <summary>
        /// Sent as the customer's FullName inside EntityFilter, and only when every other selector
        /// is null.
        /// </summary>
        public string CustomerKey { get; set; }
        public string CustomerListID { get; set; }
        public string TxnID { get; set; }
        public string RefNumber { get; set; }
        public string RefNumberCaseSensitive { get; set; }

        public override System.Type EntityType
        {
            get { return typeof(QuickBooksCustomerInvoice); }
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
            XmlElement qbXmlMsgRsElement = doc.CreateElement("QBXMLMsgsRq");
            parentElm.AppendChild(qbXmlMsgRsElement);
            // onError is fixed to stopOnError here instead of being taken from the base OnError
            // value.
            qbXmlMsgRsElement.SetAttribute("onError", "stopOnError");

            //wrap with InvoiceQueryRq
            XmlElement invoiceQueryRq = doc.CreateElement("InvoiceQueryRq");
            qbXmlMsgRsElement.AppendChild(invoiceQueryRq);
            invoiceQueryRq.SetAttribute("requestID", base.RequestID.ToString());

            //TxnID
            if (TxnID != null)
            {
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "TxnID", TxnID);
            }
            else if (RefNumber != null)
            {
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "RefNumber", RefNumber);
            }
            else if (RefNumberCaseSensitive != null)
            {
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "RefNumberCaseSensitive", RefNumberCaseSensitive);
            }
            else if (CustomerListID != null)
            {
                // Customer selection goes inside EntityFilter, by ListID when CustomerListID is
                // set and otherwise by FullName from CustomerKey. With TxnID and CustomerKey both
                // set, only TxnID is written.
                XmlElement entityFilter = Utility.WriteQBXmlNode(doc, invoiceQueryRq, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, entityFilter, "ListID", CustomerListID);
            }
            else if (CustomerKey != null)
            {
                XmlElement entityFilter = Utility.WriteQBXmlNode(doc, invoiceQueryRq, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, entityFilter, "FullName", CustomerKey);
            }

			// IncludeLineItems is appended after whatever filter was written, so it is always the
			// last child of InvoiceQueryRq.
			Utility.WriteQBXmlNode(doc, invoiceQueryRq, "IncludeLineItems", "true");
			
			//Write xml document
            return doc.OuterXml;
        }
    }
}
