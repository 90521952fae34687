/*
 * Builds the qbXML for an invoice query, writing at most one filter from TxnID, RefNumber,
 * RefNumberCaseSensitive, CustomerListID or CustomerKey, and always asking for line items. ToQBXml
 * creates the QBXML and QBXMLMsgsRq wrappers directly with CreateElement and adds InvoiceQueryRq
 * carrying RequestID. It then writes the filter and appends IncludeLineItems. EntityType ties the
 * result to QuickBooksCustomerInvoice.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class InvoiceQueryRequest : RequestBase
	{
		#region Fields (5) 

		private string _txnID;
		private string _refNumber;
		private string _refNumberCaseSensitive = null;
		/// <summary>
		/// Holds a customer full name, which is sent as FullName inside EntityFilter.
		/// </summary>
		private string _customerKey;
		private string _customerListID;

		#endregion Fields 

        #region Properties (6) 

        public string CustomerKey
        {
            get { return _customerKey; }
            set { _customerKey = value; }
        }

        public string CustomerListID
        {
            get { return _customerListID; }
            set { _customerListID = value; }
        }

		public string TxnID
		{
			get { return _txnID; }
			set { _txnID = value; }
		}

		public string RefNumber
		{
			get { return _refNumber; }
			set { _refNumber = value; }
		}
		public string RefNumberCaseSensitive
		{
			get { return _refNumberCaseSensitive; }
			set { _refNumberCaseSensitive = value; }
		}

		public override Type EntityType
		{
			get { return typeof( QuickBooksCustomerInvoice ); }
		}
        #endregion Properties 

        #region Methods (1) 

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
		{
			XmlDocument qBXMLDoc = new XmlDocument();
			qBXMLDoc.AppendChild( qBXMLDoc.CreateXmlDeclaration( "1.0", null, null ) );

			qBXMLDoc.AppendChild( qBXMLDoc.CreateProcessingInstruction( "qbxml", "version=\"" + qbXmlVersion.ToString( System.Globalization.CultureInfo.InvariantCulture ) + "\"" ) );

			XmlElement qBXMLElement = qBXMLDoc.CreateElement( "QBXML" );
			qBXMLDoc.AppendChild( qBXMLElement );

			XmlElement qBXMLMsgsRqElement = qBXMLDoc.CreateElement( "QBXMLMsgsRq" );
			qBXMLElement.AppendChild( qBXMLMsgsRqElement );

			// onError is the literal stopOnError here, so the inherited OnError setting has no
			// effect on this request, unlike the customer and vendor queries.
			qBXMLMsgsRqElement.SetAttribute( "onError", "stopOnError" );

			XmlElement InvoiceQueryRqElement = qBXMLDoc.CreateElement( "InvoiceQueryRq" );
			qBXMLMsgsRqElement.AppendChild( InvoiceQueryRqElement );

			// Filters are tried in the order TxnID, RefNumber, RefNumberCaseSensitive,
			// CustomerListID, CustomerKey, and only the first non-null one is written; an empty
			// string counts as set. If none is set, only IncludeLineItems follows the requestID.
			InvoiceQueryRqElement.SetAttribute( "requestID", RequestID.ToString() );

			// filter
			if (this.TxnID != null)
				Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "TxnID", this.TxnID);
			else if (this.RefNumber != null)
				Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "RefNumber", this.RefNumber);
            else if (this.RefNumberCaseSensitive != null)
				Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "RefNumberCaseSensitive", this.RefNumberCaseSensitive);
            else if (this.CustomerListID != null)
            {
                // Customer filters nest inside EntityFilter, and CustomerListID takes precedence
                // over CustomerKey when both are given.
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "ListID", this.CustomerListID);
            }
            else if (this.CustomerKey != null)
            {
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "FullName", this.CustomerKey);
            }

			// additional results
			Utility.WriteQBXmlNode(qBXMLDoc, InvoiceQueryRqElement, "IncludeLineItems", "true");

			return qBXMLDoc.OuterXml;
		}

        #endregion Methods 
    }
}
