/*
 * Holds the host description returned by a host query and maps it to and from qbXML.
 * DeserializeQBPayload fills each property from the child elements of the returned element, and
 * SerializeQBPayload writes them back in the same order.
 */
using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// The host answer to a HostQueryRequest: the QuickBooks product and the qbXML versions it
    /// takes.
    /// </summary>
    public class QuickBooksHost : QuickBooksEntityBase
    {
        public QuickBooksHost()
        {
            MessagePrefix = "Host";
            // Starts as an empty list so a host that was never deserialized can still be
            // enumerated.
            SupportedQBXMLVersion = new List<string>();
        }

        public string ProductName { get; set; }

        public string MajorVersion { get; set; }

        public string MinorVersion { get; set; }

        public string Country { get; set; }

        public List<string> SupportedQBXMLVersion { get; set; }

        public bool IsAutomaticLogin { get; set; }

        public string QBFileMode { get; set; }

        public override void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
            ProductName = Utility.ReadQBXmlNode(requestElement, "ProductName");
            MajorVersion = Utility.ReadQBXmlNode(requestElement, "MajorVersion");
            MinorVersion = Utility.ReadQBXmlNode(requestElement, "MinorVersion");
            Country = Utility.ReadQBXmlNode(requestElement, "Country");
            // Reads every SupportedQBXMLVersion element, since the host lists one per version;
            // ConnectionContext parses these strings as decimals to pick the session version.
            SupportedQBXMLVersion = Utility.ReadQBXmlNodeMultiple(requestElement, "SupportedQBXMLVersion");
            // Arrives as text and is converted through Utility.TextToBoolean; SerializeQBPayload
            // writes it back as lowercase true or false.
            IsAutomaticLogin = Utility.TextToBoolean(Utility.ReadQBXmlNode(requestElement, "IsAutomaticLogin"));
            QBFileMode = Utility.ReadQBXmlNode(requestElement, "QBFileMode");
        }

        public override void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
            Utility.WriteQBXmlNode(doc, request, "ProductName", ProductName);
            Utility.WriteQBXmlNode(doc, request, "MajorVersion", MajorVersion);
            Utility.WriteQBXmlNode(doc, request, "MinorVersion", MinorVersion);
            Utility.WriteQBXmlNode(doc, request, "Country", Country);
            Utility.WriteQBXmlNodeMultiple(doc, request, "SupportedQBXMLVersion", SupportedQBXMLVersion);
            Utility.WriteQBXmlNode(doc, request, "IsAutomaticLogin", IsAutomaticLogin ? "true" : "false");
            Utility.WriteQBXmlNode(doc, request, "QBFileMode", QBFileMode);
        }
    }
}
