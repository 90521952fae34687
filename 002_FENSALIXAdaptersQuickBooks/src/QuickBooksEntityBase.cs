/*
 * Holds what every QuickBooks entity shares, namely a key, a request ID and a message-name prefix,
 * and builds or parses the qbXML envelope around an entity's fields. ToQBXml and ToQBXmlAddRequest
 * create the declaration, the qbxml version instruction and nested request elements, then hand the
 * innermost element to the subclass's SerializeQBPayload. FromQBXml and FromQBXmlAddRequest walk
 * from the root to the first child of its first child, pass that node to DeserializeQBPayload, and
 * then take requestID from it. Every element name is built from MessagePrefix, so it must be set,
 * as subclass constructors do, before any of these run.
 */
using System;
using System.Xml;
using System.Globalization;
using Interop.QBXMLRP2;
using System.Runtime.CompilerServices;

namespace FENSALIX.Adapters.QuickBooks
{
    public abstract class QuickBooksEntityBase
    {
        public Key Key { get; set; }
        public int RequestID { get; set; }
        public string MessagePrefix { get; set; }

        /// <summary>
        /// Reads and writes through Key. With no Key, the getter returns null and the setter
        /// discards the value, which also makes ToQBXmlAddRequest choose an Add request.
        /// </summary>
        public string QuickBooksID 
        {
            get
            {
                if (Key == null)
                {
                    return null;
                }
                else
                {
                    return Key.QuickBooksID;
                }                
            }
            set
            {
                if (Key != null)
                {
                    Key.QuickBooksID = value;
                }
            }
        }
        
        /// <summary>
        /// Both payload methods do nothing here. A subclass that overrides neither produces an
        /// empty entity element and ignores whatever it is given to read.
        /// </summary>
        public virtual void SerializeQBPayload(XmlDocument doc, XmlElement request, decimal qbXmlVersion, bool isOnlineEdition)
        {
        }

        public virtual void DeserializeQBPayload(XmlElement requestElement, decimal qbXmlVersion, bool isOnlineEdition)
        {
        }


        /// <summary>
        /// Builds QBXML, then XMLEntity, then prefix + "Entity", then prefix. For "CreditMemo" that
        /// is a CreditMemoEntity element containing a CreditMemo element, and the subclass writes
        /// into the inner one.
        /// </summary>
        public string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();
            string requestName = MessagePrefix + "Entity";
            string entityName = MessagePrefix;

            //  Write XML header
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            // The version goes into the processing instruction through the decimal's
            // invariant-culture ToString, so the separator is always a period whatever the
            // current culture.
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

            //  Create root element
            XmlElement root = doc.CreateElement("QBXML");
            doc.AppendChild(root);

            //  Create XmlEntity element
            XmlElement xmlMsgsRq = Utility.WriteQBXmlNode(doc, root, "XMLEntity", string.Empty);

            //  Create request element
            XmlElement requestNode = Utility.WriteQBXmlNode(doc, xmlMsgsRq, requestName, string.Empty);
            // In the document this method produces, FromQBXml's payload node is this request
            // element, so requestID survives a round trip.
            requestNode.SetAttribute("requestID", RequestID.ToString());

            //  Create entity within request element
            XmlElement requestEntity = Utility.WriteQBXmlNode(doc, requestNode, entityName, string.Empty);

            //  Serialize entity
            SerializeQBPayload(doc, requestEntity, qbXmlVersion, isOnlineEdition);

            return doc.OuterXml;
        }

        /// <summary>
        /// Takes the first child at each of two levels below the root and throws
        /// ApplicationException when a level is empty. The node passed to DeserializeQBPayload is
        /// the payload itself, which sits one level above the element where ToQBXml puts the entity
        /// fields.
        /// </summary>
        public void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition = false)
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(xml);

            XmlElement root = doc.DocumentElement;
            if (root == null)
            {
                throw new ApplicationException("No root element found.");
            }

            XmlNodeList msgNodeList = root.ChildNodes;
            XmlNode firstChild;
            if (msgNodeList.Count > 0)
            {
                firstChild = msgNodeList[0];
            }
            else
            {
                throw new ApplicationException("No XMLMsgsRs or XMLMsgsRq node found.");
            }

            XmlNodeList returnDataList = firstChild.ChildNodes;
            XmlNode payload;

            if (returnDataList.Count > 0)
            {
                payload = returnDataList[0];
            }
            else
            {
                throw new ApplicationException("No Message Payload Node found.");
            }

            if (payload == null)
            {
                return;
            }

            //  Deserialize this object.
            XmlElement element = payload as XmlElement;
            DeserializeQBPayload(element, qbXmlVersion, isOnlineEdition);

            //  Set the request ID extracted from the response.
            if ((element != null) && (element.Attributes["requestID"] != null))
            {
                // RequestID is set only after the payload has been deserialized. Int32.Parse
                // throws FormatException on non-numeric text and OverflowException outside the int
                // range.
                RequestID = Int32.Parse(element.Attributes["requestID"].Value);
            }
        }

        /// <summary>
        /// Uses continueOnError as the default error mode.
        /// </summary>
        public string ToQBXmlAddRequest(decimal qbXmlVersion, bool isOnlineEdition)
        {
            return ToQBXmlAddRequest(qbXmlVersion, isOnlineEdition, OnError.continueOnError);
        }

        /// <summary>
        /// Chooses Add or Mod from QuickBooksID. A null ID gives, for example, CreditMemoAddRq
        /// containing CreditMemoAdd. Any non-null ID, even an empty one, gives CreditMemoModRq
        /// containing CreditMemoMod.
        /// </summary>
        public virtual string ToQBXmlAddRequest(decimal qbXmlVersion, bool isOnlineEdition, OnError qbOnError)
        {
            XmlDocument doc = new XmlDocument();

            string requestName;
            string entityName;
            if (QuickBooksID == null)
            {
                requestName = MessagePrefix + "AddRq";
                entityName = MessagePrefix + "Add";
            }
            else
            {
                requestName = MessagePrefix + "ModRq";
                entityName = MessagePrefix + "Mod";
            }

            //  Write XML header
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"" + qbXmlVersion.ToString(CultureInfo.InvariantCulture) + "\""));

            //  Create root element
            XmlElement root = doc.CreateElement("QBXML");
            doc.AppendChild(root);

            //  Create QBXMLMsgQb element
            XmlElement qbXmlMsgsRq = Utility.WriteQBXmlNode(doc, root, "QBXMLMsgsRq", string.Empty);
            // The attribute value is the enum member's name, for example "continueOnError".
            qbXmlMsgsRq.SetAttribute("onError", qbOnError.ToString());

            //  Create request element nested within the QBXMLMsgsRq element
            XmlElement allAppMsgsRq = Utility.WriteQBXmlNode(doc, qbXmlMsgsRq, requestName, string.Empty);
            allAppMsgsRq.SetAttribute("requestID", RequestID.ToString());

            //  Create entity within appropriate element
            XmlElement appMsg = Utility.WriteQBXmlNode(doc, allAppMsgsRq, entityName, string.Empty);

            //  Serialize entity
            SerializeQBPayload(doc, appMsg, qbXmlVersion, isOnlineEdition);

            return doc.OuterXml;
        }

        /// <summary>
        /// Performs the same walk as FromQBXml, but is virtual so subclasses can replace it, and
        /// has no default for isOnlineEdition.
        /// </summary>
        public virtual void FromQBXmlAddRequest(string xml, decimal qbXmlVersion, bool isOnlineEdition)
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(xml);

            XmlElement root = doc.DocumentElement;
            if (root == null)
            {
                throw new ApplicationException("No root element found.");
            }

            XmlNodeList msgNodeList = root.ChildNodes;
            XmlNode firstChild;
            if (msgNodeList.Count > 0)
            {
                firstChild = msgNodeList[0];
            }
            else
            {
                throw new ApplicationException("No XMLMsgsRs or XMLMsgsRq node found.");
            }

            XmlNodeList returnDataList = firstChild.ChildNodes;
            XmlNode payload;

            if (returnDataList.Count > 0)
            {
                payload = returnDataList[0];
            }
            else
            {
                throw new ApplicationException("No Message Payload Node found.");
            }

            if (payload == null)
            {
                return;
            }

            //  Deserialize this object.
            XmlElement element = payload as XmlElement;
            DeserializeQBPayload(element, qbXmlVersion, isOnlineEdition);

            //  Set the request ID extracted from the response.
            if ((element != null) && (element.Attributes["requestID"] != null))
            {
                RequestID = Int32.Parse(element.Attributes["requestID"].Value);
            }
        }
    }
}
