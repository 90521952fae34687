using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Response to an MT1530 commit: result code, the ID of any deleted labor assignment, and
    /// server history entries.
    /// </summary>
    public sealed class MT1530Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// XML tags for serializing and deserializing this class from an XML document.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt1530Response";
            public const string CommitCreditMemoResultCode = "resultCode";
            public const string DeletedLaborAssignmentID = "deletedLaborAssignmentID";
            public const string HistoryEntries = "historyEntries";
        }

        /// <summary>
        /// Default constructor -- needed for the XmlSerializer to work properly.
        /// </summary>
        public MT1530Response()
        {
            // The list is created here because ReadXml fills HistoryEntries in place and never
            // allocates it.
            HistoryEntries = new List<HistoryWorkFileEvent>();
        }

        /// <summary>
        /// Initializes a new instance of the MT1530Response class, specifying the creditMemoChangeResultCode.
        /// </summary>
        /// <param name="creditMemoChangeResultCode">The commit credit memo result code.</param>
        /// <param name="deletedLaborAssignmentID">The labor assignment ID of the deleted labor record.</param>
        /// <param name="historyEntries">The historyEntries.</param>
        public MT1530Response(CreditMemoChangeResultCode creditMemoChangeResultCode, long? deletedLaborAssignmentID,
            List<HistoryWorkFileEvent> historyEntries)
        {
            CreditMemoChangeResultCode = creditMemoChangeResultCode;
            DeletedLaborAssignmentID = deletedLaborAssignmentID;
            HistoryEntries = historyEntries;
        }

        /// <summary>
        /// The commit credit memo result code.
        /// </summary>
        public CreditMemoChangeResultCode CreditMemoChangeResultCode { get; private set; }

        /// <summary>
        /// The labor assignment ID of the deleted labor record.
        /// </summary>
        public long? DeletedLaborAssignmentID { get; private set; }

        /// <summary>
        /// Gets a list of history entries generated on the server.
        /// </summary>
        public List<HistoryWorkFileEvent> HistoryEntries { get; private set; }

        #region XmlConvertableBase implementation

        /// <summary>
        /// The XML tag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads XML properties from the XmlReader and stores them in the class.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read from. When the function is complete the XmlReader
        /// should be advanced to the next element following this one.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            CreditMemoChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<CreditMemoChangeResultCode>(
                xmlReader, XmlTag.CommitCreditMemoResultCode);

            // Absent when no labor assignment was deleted, which leaves the ID null.
            DeletedLaborAssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.DeletedLaborAssignmentID);

            // Let's collect all the HistoryEntry tags.
            CollectionXmlConverter.ReadFullXml(xmlReader, HistoryEntries, XmlTag.HistoryEntries); // advances XmlReader
        }

        /// <summary>
        /// Writes XML tags to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CommitCreditMemoResultCode, CreditMemoChangeResultCode);

            // The deleted ID is written only for version 3 and later, and only when it has a
            // value.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.DeletedLaborAssignmentID, versionNumber, 3, DeletedLaborAssignmentID);

            // HistoryEntries must be non-null here. The three-argument constructor stores the list
            // it is given without checking it.
            CollectionXmlConverter.WriteFullXml(xmlWriter, HistoryEntries, XmlTag.HistoryEntries);
        }

        #endregion
    }
}
