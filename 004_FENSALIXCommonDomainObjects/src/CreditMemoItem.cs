using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An object that represents the items within a <see cref="CreditMemo"/> object.
    /// </summary>
    public sealed class CreditMemoItem : XmlConvertableBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CreditMemoItem"/> class.
        /// </summary>
        public CreditMemoItem()
        {
        }

        #endregion //Constructor

        #region Public Properties

        private long? _id;
        /// <summary>
        /// The unique ID of the credit memo item.
        /// </summary>
        public long? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _invoiceItemID;
        /// <summary>
        /// The unique ID of the invoice item that this credit memo item was generated from.
        /// </summary>
        public long InvoiceItemID
        {
            get { return _invoiceItemID; }
            set { _invoiceItemID = value; }
        }

        private short _returnQuantity;
        /// <summary>
        /// The quantity of the invoice part item that the user wishes to return.
        /// </summary>
        public short ReturnQuantity
        {
            get { return _returnQuantity; }
            set { _returnQuantity = value; }
        }

        private string _returnReasonDescription;
        /// <summary>
        /// The reason that the part is being returned.
        /// </summary>
        public string ReturnReasonDescription
        {
            get { return _returnReasonDescription; }
            // The last argument is false here, unlike the true passed for the credit memo strings.
            // The limit is 50 characters.
            set { Asserter.AssertIsValidString("ReturnReasonDescription", value, 0, 50, false); _returnReasonDescription = value; }
        }

        #endregion //Public Properties

        #region Xml Serialization

        /// <summary>
        /// Gets the XML root tag of the serialized <see cref="CreditMemoItem"/>.
        /// </summary>
        public static string XmlRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The root Xml tag for this <see cref="CreditMemoItem"/>.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlRoot; }
        }

        /// <summary>
        /// Reads the entire state of the object from Xml using the XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _id = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);
            _invoiceItemID = xmlReader.ReadRequiredElementAsInt64(XmlTag.InvoiceItemID);
            _returnQuantity = xmlReader.ReadRequiredElementAsInt16(XmlTag.ReturnQuantity);
            // The backing fields are assigned directly, which bypasses the ReturnReasonDescription
            // assertion. Values read from XML are therefore not length-checked.
            _returnReasonDescription = xmlReader.ReadRequiredElement(XmlTag.ReturnReasonDescription);
        }

        /// <summary>
        /// Writes the entire state of the object to Xml using the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, _id);

            xmlWriter.WriteRequiredElement(XmlTag.InvoiceItemID, _invoiceItemID);
            xmlWriter.WriteRequiredElement(XmlTag.ReturnQuantity, _returnQuantity);
            xmlWriter.WriteRequiredElement(XmlTag.ReturnReasonDescription, _returnReasonDescription);
        }

        private class XmlTag
        {
            public const string Root = "creditMemoItem";
            public const string ID = "id";
            public const string InvoiceItemID = "invoiceItemID";
            public const string ReturnQuantity = "returnQuantity";
            public const string ReturnReasonDescription = "returnReasonDescription";
        }

        #endregion //Xml Serialization
    }
}
