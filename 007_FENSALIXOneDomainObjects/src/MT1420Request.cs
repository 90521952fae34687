/*
 * Holds an unversioned request that names an invoice by an optional invoice ID, a vendor ID and an
 * invoice number, and converts it to and from XML. ReadXml and WriteXml handle the three elements
 * in one fixed order: invoiceID, vendorID, invoiceNumber. Changing the order on one side means
 * changing it on the other.
 */
using System;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1420Request : XmlConvertableBase 
    {
        #region Fields

        /// <summary>
        /// Nullable because this element goes through the optional-element helpers, unlike the two
        /// required fields.
        /// </summary>
        private Nullable<long> _invoiceID;
        private long           _vendorID;
        private string         _invoiceNumber;

        #endregion //Fields

        #region Properties

        public Nullable<long> InvoiceID
        {
            get { return _invoiceID; }
        }

        public long VendorID
        {
            get { return _vendorID; }
        }

	    public string InvoiceNumber
	    {
		    get { return _invoiceNumber; }
	    }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Leaves the fields at their defaults until ReadXml fills them.
        /// </summary>
        public MT1420Request()
        {
        }

        /// <summary>
        /// Stores the values as given with no checks; a null invoiceID is allowed.
        /// </summary>
        public MT1420Request(Nullable<long> invoiceID, long vendorID, string invoiceNumber)
        {
            _invoiceID = invoiceID;
            _vendorID = vendorID;
            _invoiceNumber = invoiceNumber;         
        }
        #endregion //Constructors

        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader)
        {
            // The optional invoice ID is read before the two required elements, matching WriteXml.
            _invoiceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.InvoiceID);
            _vendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
            _invoiceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InvoiceNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InvoiceID , _invoiceID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, _vendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceNumber, _invoiceNumber);
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1420Request";
            public const string InvoiceID = "invoiceID";
            public const string VendorID = "vendorID";
            public const string InvoiceNumber = "invoiceNumber";
        }
    }
}
