using System;
using System.Xml;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Base of the qbXML requests: each writes its own QBXMLMsgsRq message with ToQBXml, stamped
    /// with RequestID and OnError, and names the entity type its response holds.
    /// </summary>
    public abstract class RequestBase
    {
        protected RequestBase()
        {
            OnError = OnError.stopOnError;
        }

        public int RequestID { get; set; }

        public OnError OnError { get; set; }

        public virtual Type EntityType
        {
            get { return null; }
        }

        public abstract string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition);

        /// <summary>
        /// Reads the onError attribute and the first request's requestID back from a request
        /// message.
        /// </summary>
        public virtual void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition = false)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlElement messages = doc.DocumentElement == null ? null : doc.DocumentElement["QBXMLMsgsRq"];
            if (messages == null)
            {
                throw new ApplicationException("No QBXMLMsgsRq node found.");
            }

            OnError onError;
            if (Enum.TryParse(messages.GetAttribute("onError"), out onError))
            {
                OnError = onError;
            }

            XmlElement request = messages.FirstChild as XmlElement;
            int requestID;
            if (request != null && int.TryParse(request.GetAttribute("requestID"), out requestID))
            {
                RequestID = requestID;
            }
        }
    }
}
