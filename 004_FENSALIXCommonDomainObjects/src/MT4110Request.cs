using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT4110Request message which is used to get user messages based on the request type.
    /// </summary>
    public sealed class MT4110Request : XmlConvertableBase
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4110Request"/> class.
        /// </summary>
        public MT4110Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4110Request"/> class.
        /// </summary>
        /// <param name="isSender">
        /// <para>Determines whether to get messages based on sender of the message.</para>
        /// <para>
        /// If <c>True</c>, this indicates that the messages being requested are messages the user 
        /// (calling user agent) sent to another user.
        /// </para> 
        /// <para>
        /// If <c>False</c>, this indicates that the messages being requested are messages the user
        /// (calling user agent) received from another user.
        /// </para> 
        /// </param>
        /// <param name="pageNumber">Represents the page number to request from the user messages.</param>
        /// <param name="resultsPerPage">
        /// Represents the number of rows to return for the requested set of user messages.</param>
        public MT4110Request(bool isSender, int pageNumber, int resultsPerPage)
        {
            IsSender = isSender;
            // The page number and page size are sent as given, with no range check. Whether pages
            // count from zero or one is decided by the receiver.
            PageNumber = pageNumber;
            ResultsPerPage = resultsPerPage;
        }

        #endregion

        #region Properties (4)

        /// <summary>
        /// <para>Gets or sets a value indicating whether to get messages based on sender of the message.</para>
        /// <para>If <c>True</c>, this indicates that the messages being requested are messages the user 
        /// specified in the repair order is sent to another user.</para> 
        /// <para>If <c>False</c>, this indicates that the messages being requested are messages the user in the
        /// repair order received from another user.</para> 
        /// </summary>
        public bool IsSender { get; set; }

        /// <summary>
        /// Gets or sets the page number to request from the user messages.
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the number of rows to return for the requested set of user messages.
        /// </summary>
        public int ResultsPerPage { get; set; }

        /// <summary>
        /// Gets the string that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/> to the object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The three values are read in a fixed order, the sender flag, then the page number,
            // then the page size, matching WriteXml.
            IsSender = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSender);
            PageNumber = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PageNumber);
            ResultsPerPage = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ResultsPerPage);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must stay aligned with ReadXml, because each required read expects
            // the next element in sequence.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSender, IsSender);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PageNumber, PageNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultsPerPage, ResultsPerPage);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT4110Request XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (4)

            /// <summary>
            /// These tag names define the wire format and must match the peer exactly, including
            /// letter case.
            /// </summary>
            public const string Root = "mt4110Request";
            public const string IsSender = "isSender";
            public const string PageNumber = "pageNumber";
            public const string ResultsPerPage = "resultsPerPage";

            #endregion
        }

        #endregion
    }
}
