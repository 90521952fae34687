/*
 * Builds the qbXML for a vendor-credit query, writing at most one filter from TxnID, RefNumber,
 * RefNumberCaseSensitive, VendorListID or VendorKey, and always asking for line items. ToQBXml
 * creates the QBXML and QBXMLMsgsRq wrappers with CreateElement, sets onError, adds
 * VendorCreditQueryRq carrying RequestID, writes the filter and then appends IncludeLineItems.
 * EntityType ties the result to QuickBooksVendorCredit.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class VendorCreditQueryRequest : RequestBase
	{
		#region Fields (5) 

		private string _txnID;
		private string _refNumber;
        private string _refNumberCaseSensitive = null;
		/// <summary>
		/// Vendor full name, which is sent as FullName inside EntityFilter.
		/// </summary>
		private string _vendorKey;
		private string _vendorListID;

		#endregion Fields 

        #region Properties (6) 

        public string VendorKey
        {
            get { return _vendorKey; }
            set { _vendorKey = value; }
        }

        public string VendorListID
        {
            get { return _vendorListID; }
            set { _vendorListID = value; }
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
			get { return typeof( QuickBooksVendorCredit ); }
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

			// onError is the literal stopOnError, so the inherited OnError setting does not reach
			// this request.
			qBXMLMsgsRqElement.SetAttribute( "onError", "stopOnError" );

			XmlElement VendorCreditQueryRqElement = qBXMLDoc.CreateElement( "VendorCreditQueryRq" );
			qBXMLMsgsRqElement.AppendChild( VendorCreditQueryRqElement );

			// Filters are tried in the order TxnID, RefNumber, RefNumberCaseSensitive,
			// VendorListID, VendorKey, and only the first non-null one is written; an empty string
			// counts as set. IncludeLineItems is appended after whichever branch ran, so with no
			// filter the query still asks for line items.
			VendorCreditQueryRqElement.SetAttribute( "requestID", RequestID.ToString() );

			// filter
			if (this.TxnID != null)
				Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "TxnID", this.TxnID);
			else if (this.RefNumber != null)
				Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "RefNumber", this.RefNumber);
            else if (this.RefNumberCaseSensitive != null)
                Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "RefNumberCaseSensitive", this.RefNumberCaseSensitive);
            else if (this.VendorListID != null)
            {
                // Vendor filters nest inside EntityFilter, and VendorListID wins over VendorKey
                // when both are given, so only one EntityFilter is produced.
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "ListID", this.VendorListID);
            }
            else if (this.VendorKey != null)
            {
                XmlElement EntityFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "EntityFilter", string.Empty);
                Utility.WriteQBXmlNode(qBXMLDoc, EntityFilterElement, "FullName", this.VendorKey);
            }

			// additional results
			Utility.WriteQBXmlNode(qBXMLDoc, VendorCreditQueryRqElement, "IncludeLineItems", "true");

			return qBXMLDoc.OuterXml;
		}

        #endregion Methods 
    }
}
