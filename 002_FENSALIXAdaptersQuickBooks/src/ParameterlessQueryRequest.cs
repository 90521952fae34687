/*
 * Builds a qbXML query that carries no filter and no requestID, naming the query element by
 * appending QueryRq to MessagePrefix. The prefix is set through the constructor or the property
 * and is read only when ToQBXml runs, so it can be changed between calls.
 */
using System.Xml;
using System.Xml.XPath;

namespace FENSALIX.Adapters.QuickBooks
{
    public class ParameterlessQueryRequest : RequestBase
    {
        private string _messagePrefix;
        public ParameterlessQueryRequest( string messagePrefix )
        {
            _messagePrefix = messagePrefix;
        }

        public string MessagePrefix
        {
            get { return _messagePrefix; }
            set { _messagePrefix = value; }
        }

        public override string ToQBXml( decimal qbXmlVersion, bool isOnlineEdition )
        {
            XmlDocument qBXMLDoc = new XmlDocument();
            qBXMLDoc.AppendChild( qBXMLDoc.CreateXmlDeclaration( "1.0", null, null ) );

            qBXMLDoc.AppendChild( qBXMLDoc.CreateProcessingInstruction( "qbxml", "version=\"" + qbXmlVersion.ToString( System.Globalization.CultureInfo.InvariantCulture ) + "\"" ) );

            XmlElement qBXMLElement = qBXMLDoc.CreateElement( "QBXML" );
            qBXMLDoc.AppendChild( qBXMLElement );

            XmlElement qBXMLMsgsRqElement = Utility.WriteQBXmlNode( qBXMLDoc, qBXMLElement, "QBXMLMsgsRq", string.Empty );
            qBXMLMsgsRqElement.SetAttribute( "onError", this.OnError.ToString() );

            // A prefix of "Account" gives AccountQueryRq, while a null prefix concatenates as
            // empty and yields plain QueryRq.
            Utility.WriteQBXmlNode( qBXMLDoc, qBXMLMsgsRqElement, MessagePrefix + "QueryRq", string.Empty );

            return qBXMLDoc.OuterXml;
        }
    }
}
