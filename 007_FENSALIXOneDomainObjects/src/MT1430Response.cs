/*
 * Holds an unversioned reply made of an invoice change result code and a list of work-file history
 * events, and converts it to and from XML. WriteXml writes the code under the tag resultCode, then
 * the history list. ReadXml reads them in the same order into the fields.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

using System.Collections.Generic;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1430Response : XmlConvertableBase
    {
        #region Fields

        private InvoiceChangeResultCode                      _invoiceChangeResultCode;
        private List<HistoryWorkFileEvent>                   _historyEntries;
        #endregion //Fields

        #region Constructors

        public MT1430Response()
        {
            // An empty list so ReadXml has a target to fill with the history entries.
            _historyEntries = new List<HistoryWorkFileEvent>();
        }

        /// <summary>
        /// Both values are stored as given; the list reference is kept and later passed straight to
        /// the collection converter.
        /// </summary>
        public MT1430Response(InvoiceChangeResultCode invoiceChangeResultCode,  List<HistoryWorkFileEvent> historyEntries)
        {
            _invoiceChangeResultCode = invoiceChangeResultCode;
            _historyEntries = historyEntries;
        }
        #endregion //Constructors

        #region Properties
        public InvoiceChangeResultCode InvoiceChangeResultCode
        {
            get { return _invoiceChangeResultCode; }
        }
     
        public List<HistoryWorkFileEvent> HistoryEntries
        {
            get { return _historyEntries; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties      

        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader)
        {
            // The code is read by its enum member name, so a renamed enum member would not match
            // older streams.
            _invoiceChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<InvoiceChangeResultCode>(xmlReader, XmlTag.InvoiceChangeResultCode);
            // The history entries are added to the list already held in the field.
            CollectionXmlConverter.ReadFullXml(xmlReader, _historyEntries, XmlTag.HistoryEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceChangeResultCode, _invoiceChangeResultCode);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _historyEntries, XmlTag.HistoryEntries);

        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1430Response";
            public const string InvoiceChangeResultCode = "resultCode";
            public const string HistoryEntries = "historyEntries";
        }
    }
}
