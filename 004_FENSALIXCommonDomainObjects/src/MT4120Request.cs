using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT4120 Request message which is used to reply to a user message.
    /// </summary>
    public sealed class MT4120Request : XmlConvertableBase
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4120Request" /> class.
        /// </summary>
        public MT4120Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4120Request" /> class.
        /// </summary>
        /// <param name="conversationGuid">This is the conversation this message belongs to.</param>
        /// <param name="lastMessageID">The last messageID for that conversationGuid.</param>
        public MT4120Request(Guid conversationGuid, long lastMessageID)
        {
            ConversationGuid = conversationGuid;
            LastMessageID = lastMessageID;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets or sets the Conversation Guid.
        /// </summary>
        public Guid ConversationGuid { get; set; }

        /// <summary>
        /// Gets or sets the Last Message ID in that Conversation.
        /// </summary>
        public long LastMessageID { get; set; }

        /// <summary>
        /// Gets the MT4120 Request Root XML tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Reads the XML and populates the DataObject. This is the deserializer.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The GUID comes before the last message ID; both elements are required and are read
            // in the order WriteXml writes them.
            ConversationGuid = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.ConversationGuid);
            LastMessageID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LastMessageID);
        }

        /// <summary>
        /// Writes the XML given the DataObject. This is the serializer.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The order must match ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ConversationGuid, ConversationGuid);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastMessageID, LastMessageID);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT4120Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// This root tag also uses the "mT" casing, which the wire format requires to match
            /// exactly.
            /// </summary>
            public const string Root = "mT4120Request";
            public const string ConversationGuid = "conversationGuid";
            public const string LastMessageID = "lastMessageID";

            #endregion
        }

        #endregion
    }
}
