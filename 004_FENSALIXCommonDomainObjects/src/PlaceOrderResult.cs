/*
 * Carries the outcome of a place-order call, which is either a success with an order ID, order
 * number and original order number, or a non-success result code with no order numbers. Either
 * kind may also carry a free-form error message. The constructors set up each state, and the
 * code-only constructor asserts it is never given Success. ReadXml and WriteXml handle the same
 * five elements in the same order, so a change to one must be matched in the other.
 */
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Return from place order operation at MIS plugin service
    /// This class is more generic because it is also used for the new APSQuote ask for down payment, etc.
    /// </summary>
    public sealed class PlaceOrderResult : XmlVersionConvertableBase
    {
        private long? _orderID;
        private int? _orderNumber;
        private int? _originalOrderNumber;
        private PurchaseOrderChangeResultCode _purchaseOrderChangeResultCode;

        public PlaceOrderResult()
        {
        }

        /// <summary>
        /// Sets only the message: the result code stays at its enum default (the zero value) and
        /// all three order fields stay null.
        /// </summary>
        public PlaceOrderResult(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Only use this for error results. Successful results should use the other constructor.
        /// </summary>
        public PlaceOrderResult(PurchaseOrderChangeResultCode purchaseOrderChangeResultCode)
        {
            // Keeps a Success code from ever appearing without order numbers, since only the
            // numeric constructor supplies them.
            Asserter.Assert(purchaseOrderChangeResultCode != PurchaseOrderChangeResultCode.Success, "Successful results must use another constructor.");

            _orderID = null;
            _orderNumber = null;
            _originalOrderNumber = null;
            _purchaseOrderChangeResultCode = purchaseOrderChangeResultCode;
        }

        public PlaceOrderResult(long orderID, int orderNumber, int originalOrderNumber)
        {
            // All three numbers are set together here, so on a success result none of them is
            // null.
            _orderID = orderID;
            _orderNumber = orderNumber;
            _originalOrderNumber = originalOrderNumber;
            // Success is implied by the numbers being present, so this constructor takes no result
            // code.
            _purchaseOrderChangeResultCode = PurchaseOrderChangeResultCode.Success;
        }

        public PurchaseOrderChangeResultCode PurchaseOrderChangeResultCode
        {
            get
            {
                return _purchaseOrderChangeResultCode;
            }
        }

        /// <summary>
        /// Null on error results and on results read from XML without an orderID element.
        /// </summary>
        public long? OrderID
        {
            get
            {
                return _orderID;
            }
        }

        public int? OrderNumber
        {
            get
            {
                return _orderNumber;
            }
        }

        public int? OriginalOrderNumber
        {
            get
            {
                return _originalOrderNumber;
            }
        }
        
        /// <summary>
        /// Free-form string with more details about this result.
        /// </summary>
        public string ErrorMessage { get; private set; }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements must be read in the order WriteXml writes them. The result code is required
            // and parsed by enum name, and the other four come back null when their elements are
            // absent.
            _purchaseOrderChangeResultCode = xmlReader.ReadRequiredElementAsEnumName<PurchaseOrderChangeResultCode>(XmlTag.PurchaseOrderChangeResultCode);
            _orderID = xmlReader.ReadOptionalElementAsInt64(XmlTag.OrderID);
            _orderNumber = xmlReader.ReadOptionalElementAsInt32(XmlTag.OrderNumber);
            _originalOrderNumber = xmlReader.ReadOptionalElementAsInt32(XmlTag.OriginalOrderNumber);
            ErrorMessage = xmlReader.ReadOptionalElement(XmlTag.ErrorMessage);
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.PurchaseOrderChangeResultCode, _purchaseOrderChangeResultCode);
            xmlWriter.WriteOptionalElement(XmlTag.OrderID, _orderID);
            xmlWriter.WriteOptionalElement(XmlTag.OrderNumber, _orderNumber);
            xmlWriter.WriteOptionalElement(XmlTag.OriginalOrderNumber, _originalOrderNumber);
            // This is the only element here passed a version threshold (46); the other elements
            // get no version number.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ErrorMessage, versionNumber, 46, ErrorMessage);
        }

        #region nested class: XmlTag

        private class XmlTag
        {
            public const string Root = "placeOrderResult";
            public const string PurchaseOrderChangeResultCode = "resultCode";
            public const string OrderID = "orderID";
            public const string OrderNumber = "orderNumber";
            public const string OriginalOrderNumber = "originalOrderNumber";
            public const string ErrorMessage = "errorMessage";
        }

        #endregion
    }
}
