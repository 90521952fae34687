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
    /// This class represents a MT1650 response.
    /// </summary>
    public sealed class MT1650Response : XmlConvertableBase
    {
        /// <summary>
        /// The static strings related to this XML Convertable class.
        /// </summary>
        private sealed class XmlTag
        {
            /// <summary>
            /// The root and child tag names must match what the server sends, because ReadXml looks
            /// them up by these exact names.
            /// </summary>
            public const string Root           = "mt1650Response";
            public const string Result         = "result";
            public const string HistoryEntries = "historyEntries";

        }

        #region Instance Data...

        /// <summary>
        /// Gets result code from MT1650Response.
        /// </summary>
        /// <value>
        /// result code.
        /// </value> 
        public LaborAssignmentChangeResultCode ResultCode { get { return _result; } }

        /// <summary>
        /// Gets the history entries from MT1650Response.
        /// </summary>
        /// <value>
        /// history entries.
        /// </value>
        public List<HistoryWorkFileEvent> HistoryEntries { get { return _historyEntries; } }

        /// <summary>
        /// Holds the result code.
        /// </summary>
        private LaborAssignmentChangeResultCode _result;

        /// <summary>
        /// Holds the history entries.
        /// </summary>
        private List<HistoryWorkFileEvent> _historyEntries;

        #endregion

       /// <summary>
        /// Constructor.
        /// </summary>
        public MT1650Response()
        {
            // Starts with an empty list so ReadXml has a collection to append history entries
            // into.
            _historyEntries = new List<HistoryWorkFileEvent>();
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="MT1650Response" /> class.
        /// </summary>
        /// <param name="result"> Holds the result code. </param>
        /// <param name="historyEntries"> Holds the history entries. </param>
        public MT1650Response(LaborAssignmentChangeResultCode result, List<HistoryWorkFileEvent> historyEntries)
        {
            _result = result;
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
            // The result code travels as the enum member's name, so renaming a
            // LaborAssignmentChangeResultCode member changes the wire value and old messages stop
            // parsing.
            _result = XmlUtility.ReadRequiredElementAsEnumName<LaborAssignmentChangeResultCode>(xmlReader, XmlTag.Result);
            // The history entries are read into the existing list after the result code, which
            // matches the order in WriteXml.
            CollectionXmlConverter.ReadFullXml(xmlReader, _historyEntries, XmlTag.HistoryEntries);
        }

        /// <summary>
        /// Converts and put this object to xml.
        /// </summary>
        /// <param name="xmlWriter"> the XmlWriter to write to </param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The result is written by its enum name, which pairs with the name-based read in
            // ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Result, _result);
            // The history entries collection is written after the result element, the same order
            // ReadXml expects.
            CollectionXmlConverter.WriteFullXml(xmlWriter, _historyEntries, XmlTag.HistoryEntries);
        }

        #endregion
    }
}
