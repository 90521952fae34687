/*
 * Builds the qbXML for a customer query with at most one filter, chosen from the settable ListID,
 * FullName, StartsWithName and BaseName properties. Callers set one of these and then call
 * ToQBXml. That method stacks the declaration, the version instruction, QBXML and QBXMLMsgsRq,
 * then adds CustomerQueryRq carrying RequestID, and picks the filter by a fixed precedence.
 * Results are typed as QuickBooksCustomer through EntityType.
 */
using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    public class CustomerQueryRequest : RequestBase
    {
        private string _fullName;
        private string _listID;
        private string _startsWithName;
        private string _baseName;

        public string ListID
        {
            get { return _listID; }
            set { _listID = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public override Type EntityType
		{
			get { return typeof( QuickBooksCustomer ); }
		}

        public string StartsWithName
        {
            get { return _startsWithName; }
            set { _startsWithName = value; }
        }

        public string BaseName
        {
            get { return _baseName; }
            set { _baseName = value; }
        }

		public override string ToQBXml( decimal qbXmlVersion, bool isOnlineEdition )
		{
			XmlDocument qBXMLDoc = new XmlDocument();
			qBXMLDoc.AppendChild( qBXMLDoc.CreateXmlDeclaration( "1.0", null, null ) );

			qBXMLDoc.AppendChild( qBXMLDoc.CreateProcessingInstruction( "qbxml", "version=\"" + qbXmlVersion.ToString( System.Globalization.CultureInfo.InvariantCulture ) + "\"" ) );

			XmlElement qBXMLElement = qBXMLDoc.CreateElement( "QBXML" );
			qBXMLDoc.AppendChild( qBXMLElement );

			XmlElement qBXMLMsgsRqElement = Utility.WriteQBXmlNode( qBXMLDoc, qBXMLElement, "QBXMLMsgsRq", string.Empty );
            qBXMLMsgsRqElement.SetAttribute("onError", this.OnError.ToString());

			XmlElement CustomerQueryRqElement = Utility.WriteQBXmlNode( qBXMLDoc, qBXMLMsgsRqElement, "CustomerQueryRq", string.Empty );
			// Only the first non-null of ListID, FullName, StartsWithName and BaseName becomes a
			// filter, and an empty string still counts as set. With ListID and FullName both set,
			// only ListID is sent. With all four null, CustomerQueryRq holds no filter at all.
			CustomerQueryRqElement.SetAttribute( "requestID", RequestID.ToString() );

			// filter
			if (ListID != null)
				Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "ListID", ListID);
			else if (FullName != null)
                Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "FullName", FullName);
            else if (StartsWithName != null)
            {
                // Name searches add ActiveStatus All before NameFilter, so inactive customers are
                // matched too; the ListID and FullName lookups send no ActiveStatus.
                Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "ActiveStatus", "All");

                XmlElement nameFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "NameFilter", string.Empty);

                Utility.WriteQBXmlNode(qBXMLDoc, nameFilterElement, "MatchCriterion", "StartsWith");

                Utility.WriteQBXmlNode(qBXMLDoc, nameFilterElement, "Name", StartsWithName);
            }
            else if (BaseName != null)
            {
                // BaseName matches anywhere in the name: BaseName "North" is sent as
                // MatchCriterion Contains with Name North, where the branch above would send
                // StartsWith.
                Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "ActiveStatus", "All");

                XmlElement nameFilterElement = Utility.WriteQBXmlNode(qBXMLDoc, CustomerQueryRqElement, "NameFilter", string.Empty);

                Utility.WriteQBXmlNode(qBXMLDoc, nameFilterElement, "MatchCriterion", "Contains");

                Utility.WriteQBXmlNode(qBXMLDoc, nameFilterElement, "Name", BaseName);
            }

			return qBXMLDoc.OuterXml;
		}
    }
}
