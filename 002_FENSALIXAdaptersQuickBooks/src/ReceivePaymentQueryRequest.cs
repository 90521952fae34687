/*
 * Builds the qbXML for a received-payment query, writing at most one filter chosen from TxnID,
 * RefNumber, RefNumberCaseSensitive, CustomerListID or CustomerKey. ToQBXml creates the QBXML and
 * QBXMLMsgsRq wrappers with CreateElement, sets onError, and adds ReceivePaymentQueryRq carrying
 * RequestID and then the filter. Unlike the invoice query, it requests no line items. EntityType
 * ties the result to QuickBooksCustomerPayment.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class ReceivePaymentQueryRequest : RequestBase
	{
		#region Fields (5) 

		private string _txnID;
		private string _refNumber;
        private string _refNumberCaseSensitive = null;
		/// <summary>
		/// Customer full name, which is sent as FullName inside EntityFilter.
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
			get { return typeof( QuickBooksCustomerPayment ); }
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

			// The literal stopOnError is used, so the inherited OnError value is not consulted for
			// this request.
			qBXMLMsgsRqElement.SetAttribute( "onError", "stopOnError" );

			XmlElement ReceivePaymentQueryRqElement = qBXMLDoc.CreateElement( "ReceivePaymentQueryRq" );
			qBXMLMsgsRqElement.AppendChild( ReceivePaymentQueryRqElement );

			// Only the first non-null of TxnID, RefNumber, RefNumberCaseSensitive, CustomerListID
			// and CustomerKey is written, so a TxnID plus a CustomerKey sends only TxnID; an empty
			// string still counts as set. If all are null, the element holds nothing but its
			// requestID attribute.
			ReceivePaymentQueryRqElement.SetAttribute( "requestID", RequestID.ToString() );

			// filter
			if (this.TxnID != null)
				Utility.WriteQBXmlNode(qBXMLDoc, ReceivePaymentQueryRqElement, "TxnID", this.TxnID);
			else if (this.RefNumber != null)
				Utility.WriteQBXmlNode(qBXMLDoc, ReceivePaymentQueryRqElement, "RefNumber", this.RefNumber);
            else if (this.RefNumberCaseSensitive != null)
                Utility.WriteQBXmlNode(qBXMLDoc, ReceivePaymentQueryRqElement, "RefNumberCaseSensitive", this.RefNumberCaseSensitive);
            else if (this.CustomerListID != null)
            {
                // Each customer branch builds its own EntityFilter. Its child is ListID when
                // CustomerListID is set, and otherwise FullName taken from CustomerKey.
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, ReceivePaymentQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "ListID", this.CustomerListID);
            }
            else if (this.CustomerKey != null)
            {
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, ReceivePaymentQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "FullName", this.CustomerKey);
            }

			return qBXMLDoc.OuterXml;
		}

        #endregion Methods 
    }
}
