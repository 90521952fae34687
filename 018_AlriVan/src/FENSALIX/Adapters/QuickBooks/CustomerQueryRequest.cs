/*
 * Builds the qbXML text for a customer query: an XmlDocument with a declaration, a qbxml version
 * instruction, a QBXML root, a QBXMLMsgsRq that carries the base OnError setting, and one
 * CustomerQueryRq that carries the base RequestID. At most one of the four selector properties
 * becomes the filter. They are checked in the order ListID, FullName, StartsWithName, BaseName,
 * and with none set the request carries no filter.
 */
namespace FENSALIX.Adapters.QuickBooks
{
    using System;
    using System.Xml;

    public class CustomerQueryRequest : RequestBase
    {
        public string ListID { get; set; }
        public string FullName { get; set; }

        public override System.Type EntityType
        {
            get { return typeof(QuickBooksCustomer); }
        }

        public string StartsWithName { get; set; }
        public string BaseName { get; set; }

        public override string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            // The version is formatted with the invariant culture, so 13.0M gives version="13.0"
            // even where the current culture uses a comma as the decimal separator.
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\""));

            //root
            XmlElement parentElm = doc.CreateElement("QBXML");
            doc.AppendChild(parentElm);

            //Wrap with QBXMLMsgsRq
            XmlElement qbXmlMsgRsElement = Utility.WriteQBXmlNode(doc, parentElm, "QBXMLMsgsRq", string.Empty);
            qbXmlMsgRsElement.SetAttribute("onError", base.OnError.ToString());

            //wrap with CustomerQueryRq
            XmlElement invoiceQueryRq = Utility.WriteQBXmlNode(doc, qbXmlMsgRsElement, "CustomerQueryRq", string.Empty);
            invoiceQueryRq.SetAttribute("requestID", base.RequestID.ToString());

            //ListID
            if (ListID != null)
            {
                // Only null counts as unset, so an empty-string ListID is still written and hides
                // FullName and both name filters.
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "ListID", ListID);
            }
            else if (FullName != null)
            {
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "FullName", FullName);
            }
            else if (StartsWithName != null)
            {
                // Name searches also send ActiveStatus All, so inactive customers match too; the
                // exact ListID and FullName lookups add no status element.
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "ActiveStatus", "All");
                XmlElement nameFilterElm = Utility.WriteQBXmlNode(doc, invoiceQueryRq, "NameFilter", string.Empty);
                Utility.WriteQBXmlNode(doc, nameFilterElm, "MatchCriterion", "StartsWith");
                Utility.WriteQBXmlNode(doc, nameFilterElm, "Name", StartsWithName);
            }
            else if (BaseName != null)
            {
                Utility.WriteQBXmlNode(doc, invoiceQueryRq, "ActiveStatus", "All");
                XmlElement nameFilterElm = Utility.WriteQBXmlNode(doc, invoiceQueryRq, "NameFilter", string.Empty);
                // This filter uses Contains instead of StartsWith, so a BaseName of "Oak" matches
                // "Red Oak Ltd" as well as "Oakley".
                Utility.WriteQBXmlNode(doc, nameFilterElm, "MatchCriterion", "Contains");
                Utility.WriteQBXmlNode(doc, nameFilterElm, "Name", BaseName);
            }

            //Write xml document
            return doc.OuterXml;
        }

    }
}
