using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT4110 response message which holds information about messages to and from users.
    /// </summary>
    public sealed class MT4110Response : XmlVersionConvertableBase
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4110Response"/> class.
        /// </summary>
        public MT4110Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4110Response"/> class.
        /// </summary>
        /// <param name="userMessages">The list of messages requested by the user.</param>
        /// <param name="totalUserMessageCount">Represents the total up until the requested unread messages if any.</param>
        public MT4110Response(List<UserMessage> userMessages, int totalUserMessageCount)
        {
            UserMessages = userMessages;
            TotalUserMessageCount = totalUserMessageCount;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets or sets the list of messages requested by the user.
        /// </summary>
        public List<UserMessage> UserMessages { get; set; }

        /// <summary>
        /// Gets or sets the total up until the requested unread messages if any.
        /// </summary>
        public int TotalUserMessageCount { get; set; }

        /// <summary>
        /// Gets the string that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        // Methods (2) 

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Messages are read with the protocol version, so each message's layout can depend on
            // the client version. The total count follows the collection.
            UserMessages = new List<UserMessage>();
            CollectionXmlConverter.ReadFullVersionXml(
                xmlReader, versionNumber, UserMessages, XmlTag.UserMessages);
            TotalUserMessageCount = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TotalUserMessageCount);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // UserMessages has a public setter and no setter check, so null is caught only here,
            // at write time.
            Asserter.AssertIsNotNull("UserMessages", UserMessages);
            CollectionXmlConverter.WriteFullVersionXml(
                xmlWriter, versionNumber, UserMessages, XmlTag.UserMessages);
            // The total count is written after the list, matching the read order.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalUserMessageCount, TotalUserMessageCount);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT4110Response XML.
        /// </summary>
        private class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// The root tag begins "mT" rather than "mt". Peers match it exactly, so the casing
            /// must stay as it is.
            /// </summary>
            public const string Root = "mT4110Response";
            public const string UserMessages = "userMessages";
            public const string TotalUserMessageCount = "totalUserMessageCount";

            #endregion
        }

        #endregion
    }
}
