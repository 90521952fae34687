/*
 * Builds the qbXML for a vendor query, filtering by ListID or else by Name, which is sent in a
 * FullName element. ToQBXml writes the declaration, the version instruction, and QBXML and
 * QBXMLMsgsRq with onError taken from OnError. It then writes VendorQueryRq carrying RequestID,
 * and EntityType ties the results to QuickBooksVendor.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
	public class VendorQueryRequest : RequestBase
	{
		#region Fields (2) 
		
        private string _name;
        private string _listID;

		#endregion Fields 

        #region Properties (3) 
        public string ListID
        {
            get { return _listID; }
            set { _listID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
		
		public override Type EntityType
		{
			get { return typeof( QuickBooksVendor ); }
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

			XmlElement qBXMLMsgsRqElement = Utility.WriteQBXmlNode( qBXMLDoc, qBXMLElement, "QBXMLMsgsRq", string.Empty );
            qBXMLMsgsRqElement.SetAttribute("onError", this.OnError.ToString());

            XmlElement VendorQueryRqElement = Utility.WriteQBXmlNode(qBXMLDoc, qBXMLMsgsRqElement, "VendorQueryRq", string.Empty);
			// ListID wins when both it and Name are set, and with both null the query carries no
			// filter. Name is only ever written as FullName; there is no partial-match branch like
			// the customer query's NameFilter.
			VendorQueryRqElement.SetAttribute( "requestID", RequestID.ToString() );

            // filter
            if (ListID != null)
                Utility.WriteQBXmlNode(qBXMLDoc, VendorQueryRqElement, "ListID", ListID);
            else if( Name != null )
                Utility.WriteQBXmlNode(qBXMLDoc, VendorQueryRqElement, "FullName", Name);

			return qBXMLDoc.OuterXml;
		}

		#endregion Methods 
	}
}
