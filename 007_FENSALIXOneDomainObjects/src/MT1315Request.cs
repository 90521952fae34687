/*
 * Asks for a change to one purchase order's expected delivery date, with the order identified by
 * its ID. The delivery date is kept as a date only: the setter strips the time part. ReadXml goes
 * through that setter, so values built in code and values read from XML are both truncated.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1315Request : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1315Request";
            public const string PurchaseOrderID = "purchaseOrderID";
            public const string ExpectedDeliveryDate = "expectedDeliveryDate";
        }

        #region Constructors
        public MT1315Request()
        { }

        public MT1315Request(
            long purchaseOrderID,
            DateTime? expectedDeliveryDate)
        {
            this.PurchaseOrderID = purchaseOrderID;
            this.ExpectedDeliveryDate = expectedDeliveryDate;
        } 
        #endregion

        /// <summary>
        /// Set only by the constructor or ReadXml; required on the wire as a 64-bit integer.
        /// </summary>
        public long PurchaseOrderID { get; private set; }

        private DateTime? _expectedDeliveryDate;
        public DateTime? ExpectedDeliveryDate
        {
            get
            {
                return _expectedDeliveryDate;
            }

            set
            {
                // Date drops the time of day, so a value at 14:30 becomes 00:00 of the same day;
                // null is stored as null.
                if (value.HasValue)
                {
                    _expectedDeliveryDate = value.Value.Date;
                }
                else
                {
                    _expectedDeliveryDate = value;
                }
            }
        }

        #region Standard Xml convertable methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            PurchaseOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PurchaseOrderID);
            // Assigned through the property so that a time present in the XML is truncated too.
            ExpectedDeliveryDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpectedDeliveryDate);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderID, PurchaseOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpectedDeliveryDate, ExpectedDeliveryDate, XmlDateTimeSerializationMode.Unspecified);
        }
        #endregion
    }
}
