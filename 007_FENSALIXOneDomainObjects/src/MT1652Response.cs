namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System.Collections.Generic;
    using System.Xml;
    
    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion

    /// <summary>
    /// This class represents a MT1652 response.
    /// </summary>
    public sealed class MT1652Response : XmlConvertableBase
    {
        /// <summary>
        /// The static strings related to this XML Convertable class.
        /// </summary>
        private sealed class XmlTag
        {
            /// <summary>
            /// These tag names are the XML contract, and ReadXml depends on them matching the
            /// incoming element names.
            /// </summary>
            public const string Root = "mt1652Response";
            public const string DeletedLaborAssignments = "deletedLaborAssignments";
            public const string HistoryEntries = "historyEntries";
        }

        #region Instance Data...

        /// <summary>
        /// Gets staged labor Assignment IDs in MT1652Response.
        /// </summary>
        /// <value>
        /// Staged Labor Assignment IDs.
        /// </value>
        public List<Int64XmlWrapper> DeletedLaborAssignmentIDs { get { return _deletedLaborAssignmentIDs; } }

        /// <summary>
        /// Gets the history entries from MT1652Response.
        /// </summary>
        /// <value>
        /// history entries.
        /// </value>
        public List<HistoryWorkFileEvent> HistoryEntries { get { return _historyEntries; } }

        /// <summary>
        /// Holds the deleted stage labor assignment IDs.
        /// </summary>
        private List<Int64XmlWrapper> _deletedLaborAssignmentIDs;

        /// <summary>
        /// Holds the history entries.
        /// </summary>
        private List<HistoryWorkFileEvent> _historyEntries;
        #endregion

        /// <summary>
        /// Both lists start empty so ReadXml can append into them; an instance built this way and
        /// never read reports two empty collections.
        /// </summary>
        public MT1652Response()
        {
            _deletedLaborAssignmentIDs = new List<Int64XmlWrapper>();
            _historyEntries = new List<HistoryWorkFileEvent>();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MT1652Response" /> class.
        /// </summary>
        /// <param name="deletedLaborAssignmentIDs"> Holds the deleted labor assignment IDs. </param>
        /// <param name="historyEntries"> Holds the history entries. </param>
        public MT1652Response(List<Int64XmlWrapper> deletedLaborAssignmentIDs, List<HistoryWorkFileEvent> historyEntries)
        {
            _deletedLaborAssignmentIDs = deletedLaborAssignmentIDs;
            _historyEntries = historyEntries;
        }

        #region XML Reading

        /// <summary>
        /// Gets the XML Root name.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion XML Reading

        #region IWorkflowResponseDataObject Members

        /// <summary>
        /// Read the object from Xml to populate it with given info.
        /// </summary>
        /// <param name="xmlReader"> the reader to read from </param>
        public override void ReadXml(XmlReader xmlReader)
        {            
            // The deleted IDs collection comes first and the history entries second, and WriteXml
            // must keep the same order.
            CollectionXmlConverter.ReadFullXml(xmlReader, _deletedLaborAssignmentIDs, XmlTag.DeletedLaborAssignments);
            // The history entries are appended to the list created by the constructor, so calling
            // ReadXml twice on one instance accumulates entries.
            CollectionXmlConverter.ReadFullXml(xmlReader, _historyEntries, XmlTag.HistoryEntries);
        }

        /// <summary>
        /// Converts and put this object to xml.
        /// </summary>
        /// <param name="xmlWriter"> the XmlWriter to write to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {            
            // The write order mirrors ReadXml: deleted IDs first, then history entries.
            CollectionXmlConverter.WriteFullXml(xmlWriter, _deletedLaborAssignmentIDs, XmlTag.DeletedLaborAssignments);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _historyEntries, XmlTag.HistoryEntries);
        }

        #endregion
    }
}
