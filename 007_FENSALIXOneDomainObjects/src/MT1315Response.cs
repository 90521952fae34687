/*
 * Reports the result of a purchase order change together with the next purchase order number. The
 * result code travels as its integer value: WriteXml casts the enum to int and ReadXml casts the
 * integer it reads back to the enum. The numeric values of the PurchaseOrderChangeResultCode
 * members are therefore part of the message format.
 */
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1315Response : XmlConvertableBase
    {
        #region Xml tags
        private static class XmlTag
        {
            public const string Root = "root";
            public const string ChangeResultCode = "changeResultCode";
            public const string NextPurchaseOrderNumber = "nextPurchaseOrderNumber";
        } 
        #endregion

        #region Constructors
        public MT1315Response()
        { }

        public MT1315Response(
            PurchaseOrderChangeResultCode changeResultCode,
            int nextPurchaseOrderNumber)
        {
            this.ChangeResultCode = changeResultCode;
            this.NextPurchaseOrderNumber = nextPurchaseOrderNumber;
        } 
        #endregion

        public PurchaseOrderChangeResultCode ChangeResultCode { get; private set; }
        public int NextPurchaseOrderNumber { get; private set; }

        #region Standard Xml convertable methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The cast performs no range check, so a number with no matching member still yields a
            // PurchaseOrderChangeResultCode value.
            ChangeResultCode
                = (PurchaseOrderChangeResultCode)
                    XmlUtility
                        .ReadRequiredElementAsInt32(
                            xmlReader,
                            XmlTag.ChangeResultCode);

            // Read after the result code; the two elements must appear in this order.
            NextPurchaseOrderNumber
                = XmlUtility
                    .ReadRequiredElementAsInt32(
                        xmlReader,
                        XmlTag.NextPurchaseOrderNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Written in the same order ReadXml expects: result code first, then the number.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ChangeResultCode, (int)ChangeResultCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NextPurchaseOrderNumber, NextPurchaseOrderNumber);
        } 
        #endregion
    }
}
