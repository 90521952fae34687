using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT2520 response message which holds information about saving a repair order.
    /// </summary>
    public sealed class MT2520Response : XmlConvertableBase
    {
        #region Variables (2)

        private RepairOrderUpdateResultCode _resultCode;
        private List<HistoryWorkFileEvent> _historyEntries;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2520Response"/> class.
        /// </summary>
        public MT2520Response()
        {
            // The list is created here because ReadXml adds into _historyEntries and does not
            // create it. Reading into an instance built with the other constructor and a null list
            // would fail.
            _historyEntries = new List<HistoryWorkFileEvent>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2520Response"/> class.
        /// </summary>
        /// <param name="resultCode">The result of the save operation.</param>
        /// <param name="historyEntries">
        /// This is a list of changes to the work file event data that occurred 
        /// during the save operation an could of occurred as a result of the 
        /// save operation.
        /// </param>
        public MT2520Response(RepairOrderUpdateResultCode resultCode, List<HistoryWorkFileEvent> historyEntries)
        {
            _resultCode = resultCode;
            // The list is stored as given with no null check, so it must not be null if WriteXml
            // is to succeed.
            _historyEntries = historyEntries;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the result of the save operation.
        /// </summary>
        public RepairOrderUpdateResultCode ResultCode
        {
            get { return _resultCode;}
        }

        /// <summary>
        /// Gets the list of changes to the work file event data that occurred 
        /// during the save operation an could of occurred as a result of the 
        /// save operation.
        /// </summary>
        public List<HistoryWorkFileEvent> HistoryEntries
        {
            get { return _historyEntries; }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The result code is read by enum name, so renaming an enum member breaks parsing of
            // messages written earlier or by peers.
            _resultCode =
                XmlUtility.ReadRequiredElementAsEnumName<RepairOrderUpdateResultCode>(xmlReader, XmlTag.ResultCode);

            // History entries are appended to the existing list, after the result code, in the
            // same order they were written.
            CollectionXmlConverter.ReadFullXml(xmlReader, _historyEntries, XmlTag.HistoryEntries);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultCode, _resultCode);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _historyEntries, XmlTag.HistoryEntries);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT2520Response XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (3)

            public const string Root = "mt2520Response";
            public const string ResultCode = "resultCode";
            public const string HistoryEntries = "historyEntries";

            #endregion
        }

        #endregion
    }
}
