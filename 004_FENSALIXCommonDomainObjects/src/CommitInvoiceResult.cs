/*
 * Carries the outcome of committing an invoice and moves it to and from XML. A success holds the
 * Success code and the new invoice's ID; a failure holds another code and no ID. The constructors
 * decide which of these two pairs is built. ReadXml and WriteXml both put the required resultCode
 * element before the optional invoiceID element.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CommitInvoiceResult : XmlConvertableBase
    {
        private long? _invoiceID;
        private InvoiceChangeResultCode _invoiceChangeResultCode;

        /// <summary>
        /// Leaves both fields at their defaults until ReadXml sets them.
        /// </summary>
        public CommitInvoiceResult()
        {
        }

        /// <summary>
        /// This is the failure path: the assertion requires a code other than Success, and the ID
        /// stays null.
        /// </summary>
        public CommitInvoiceResult( InvoiceChangeResultCode invoiceChangeResultCode )
        {
            Asserter.Assert( invoiceChangeResultCode != InvoiceChangeResultCode.Success, "Successful results must use another constructor." );

            _invoiceID = null;
            _invoiceChangeResultCode = invoiceChangeResultCode;
        }

        /// <summary>
        /// This is the success path: any ID is paired with the Success code.
        /// </summary>
        public CommitInvoiceResult( long invoiceID )
        {
            _invoiceID = invoiceID;
            _invoiceChangeResultCode = InvoiceChangeResultCode.Success;
        }

        public InvoiceChangeResultCode InvoiceChangeResultCode
        {
            get { return _invoiceChangeResultCode; }
        }

        public long? InvoiceID
        {
            get { return _invoiceID; }
        }

        private class XmlTag {
            public const string Root = "commitInvoiceResult";
            public const string InvoiceChangeResultCode = "resultCode";
            public const string InvoiceID = "invoiceID";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml( XmlReader xmlReader )
        {
            _invoiceChangeResultCode = xmlReader.ReadRequiredElementAsEnumName<InvoiceChangeResultCode>( XmlTag.InvoiceChangeResultCode );
            _invoiceID = xmlReader.ReadOptionalElementAsInt64( XmlTag.InvoiceID );
        }

        public override void WriteXml( XmlWriter xmlWriter )
        {
            xmlWriter.WriteRequiredElement( XmlTag.InvoiceChangeResultCode, _invoiceChangeResultCode );
            xmlWriter.WriteOptionalElement( XmlTag.InvoiceID, _invoiceID );
        }

    }
}
