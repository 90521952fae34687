/*
 * Models a vendor invoice tied to a repair order, with a list of items and a list of attachments.
 * Money fields are rounded when set, and totals are derived from the items. ReadXml and WriteXml
 * use the same element order: scalar fields, then the vendor, then invoiceItems, then attachments.
 * What is written depends on the version number: newer optional fields go through version-aware
 * writers, and versions below 12 write only the items on part accounts. On read, attachments are
 * treated as present only when the reader is on that element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class Invoice : XmlVersionConvertableBase
    {
        private decimal _vendorDiscountPercent;
        private decimal _totalAmount;
        private decimal _freightAmount;
        private decimal _taxAmount;

        public long? ID { get; set; }

        public long RepairOrderID { get; set; }  // FK to RepairOrder.ID

        public Vendor Vendor { get; set; }

        public decimal VendorDiscountPercent
        {
            get { return _vendorDiscountPercent; }
            // Keeps three places and rounds midpoints away from zero, so 0.12345 becomes 0.123.
            set { _vendorDiscountPercent = Math.Round( value * 1.00m, 3, MidpointRounding.AwayFromZero ); }
        }

        public InvoiceStatus Status { get; set; }

        public InvoicePaymentType PaymentType { get; set; }

        public string PaymentCheckNumber { get; set; }

        public string Number { get; set; }

        public bool IsPostedToAccounting { get; set; }

        public decimal TotalAmount
        {
            get { return _totalAmount; }
            // Keeps two places and rounds midpoints away from zero, so 10.005 becomes 10.01;
            // multiplying by 1.00m turns 10 into 10.00.
            set { _totalAmount = Math.Round( value * 1.00m, 2, MidpointRounding.AwayFromZero ); }
        }

        public decimal FreightAmount
        {
            get { return _freightAmount; }
            set { _freightAmount = Math.Round( value * 1.00m, 2, MidpointRounding.AwayFromZero ); }
        }

        public decimal TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = Math.Round( value * 1.00m, 2, MidpointRounding.AwayFromZero ); }
        }

        public int GetReceiveQuantityTotal()
        {
            // Adds each item's short quantity into an int that starts at 0, so an empty list gives
            // 0.
            return Items.Aggregate( 0, (current, invoiceItem) => current + invoiceItem.ReceiveQuantity );
        }

        public decimal GetItemCostTotal()
        {
            // Adds each item's UnitCost times ReceiveQuantity; an empty list gives 0.
            return  Items.Sum( x => x.ExtendedCost );
        }

        public decimal GetControlTotal()
        {
            // Item costs plus tax plus freight, computed without the stored TotalAmount. For
            // example, items of 10.00, tax of 0.80 and freight of 5.00 give 15.80.
            return GetItemCostTotal() + TaxAmount + FreightAmount;
        }

        public DateTime? CreatedDateTime { get; set; }

        public DateTime ReceivedDate { get; set; }

        public InvoiceSource? Source { get; set; }
        public ProcurementInvoiceStatus? ProcurementStatus { get; set; }

        /// <summary>
        /// These are readonly references, so ReadXml and callers fill these same lists rather than
        /// assigning new ones.
        /// </summary>
        public readonly List<InvoiceItem> Items = new List<InvoiceItem>();
        public readonly List<AttachmentHeader> Attachments = new List<AttachmentHeader>();

        private static class XmlTag
        {
            public const string Root = "invoice";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string VendorDiscountPercent = "vendorDiscountPercent";
            public const string Status = "status";
            public const string PaymentType = "paymentType";
            public const string PaymentCheckNumber = "paymentCheckNumber";
            public const string Number = "number";
            public const string IsPostedToAccounting = "isPosted";
            public const string TotalAmount = "totalAmount";
            public const string FreightAmount = "freightAmount";
            public const string TaxAmount = "taxAmount";
            public const string CreatedDateTime = "createdDateTime";
            public const string ReceivedDate = "receivedDate";
            public const string InvoiceItems = "invoiceItems";
            public const string Attachments = "attachments";
            public const string Source = "source";
            public const string ProcurementStatus = "procurementStatus";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml( XmlReader xmlReader, int versionNumber )
        {
            // The read order matches WriteXml's write order element by element. ID is optional, so
            // an unsaved invoice round-trips with a null ID.
            ID = xmlReader.ReadOptionalElementAsInt64( XmlTag.ID );
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64( XmlTag.RepairOrderID );
            VendorDiscountPercent = xmlReader.ReadRequiredElementAsDecimal( XmlTag.VendorDiscountPercent );
            Status = xmlReader.ReadRequiredElementAsEnumName<InvoiceStatus>( XmlTag.Status );
            PaymentType = xmlReader.ReadRequiredElementAsEnumName<InvoicePaymentType>( XmlTag.PaymentType );
            PaymentCheckNumber = xmlReader.ReadOptionalElement( XmlTag.PaymentCheckNumber );
            Number = xmlReader.ReadRequiredElement( XmlTag.Number );
            IsPostedToAccounting = xmlReader.ReadRequiredElementAsBoolean( XmlTag.IsPostedToAccounting );
            TotalAmount = xmlReader.ReadRequiredElementAsDecimal( XmlTag.TotalAmount );
            FreightAmount = xmlReader.ReadRequiredElementAsDecimal( XmlTag.FreightAmount );
            TaxAmount = xmlReader.ReadRequiredElementAsDecimal( XmlTag.TaxAmount );
            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime( XmlTag.CreatedDateTime );
            ReceivedDate = xmlReader.ReadRequiredElementAsDateTime( XmlTag.ReceivedDate );
            // Source and ProcurementStatus are optional on read, so a document without them leaves
            // both null.
            Source = xmlReader.ReadOptionalElementAsEnumName<InvoiceSource>( XmlTag.Source );
            ProcurementStatus = xmlReader.ReadOptionalElementAsEnumName<ProcurementInvoiceStatus>(XmlTag.ProcurementStatus);

            // A new Vendor is created and filled from its full element, which follows the scalar
            // fields.
            Vendor = new Vendor();
            Vendor.ReadFullXml( xmlReader, versionNumber );

            CollectionXmlConverter.ReadFullXml( xmlReader, Items, XmlTag.InvoiceItems );

            // Attachments are read only when the reader sits on their element, so a document
            // without that collection still loads.
            if(xmlReader.Name == XmlTag.Attachments)
                CollectionXmlConverter.ReadFullXml( xmlReader, Attachments, XmlTag.Attachments );
        }

        public override void WriteXml( XmlWriter xmlWriter, int versionNumber )
        {
            xmlWriter.WriteOptionalElement( XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement( XmlTag.RepairOrderID, RepairOrderID );
            xmlWriter.WriteRequiredElement( XmlTag.VendorDiscountPercent, VendorDiscountPercent );
            xmlWriter.WriteRequiredElement( XmlTag.Status, Status );
            xmlWriter.WriteRequiredElement( XmlTag.PaymentType, PaymentType );
            xmlWriter.WriteOptionalElement( XmlTag.PaymentCheckNumber, PaymentCheckNumber);
            xmlWriter.WriteRequiredElement( XmlTag.Number, Number );
            xmlWriter.WriteRequiredElement( XmlTag.IsPostedToAccounting, IsPostedToAccounting );
            xmlWriter.WriteRequiredElement( XmlTag.TotalAmount, TotalAmount );
            xmlWriter.WriteRequiredElement( XmlTag.FreightAmount, FreightAmount );
            xmlWriter.WriteRequiredElement( XmlTag.TaxAmount, TaxAmount );
            xmlWriter.WriteOptionalElement( XmlTag.CreatedDateTime, CreatedDateTime );
            // Unspecified mode writes the date without a time-zone offset.
            xmlWriter.WriteRequiredElement( XmlTag.ReceivedDate, ReceivedDate, XmlDateTimeSerializationMode.Unspecified );
            
            // The version number and the thresholds 25 and 37 are passed to the version-aware
            // writer, which uses them to decide whether each element is written.
            xmlWriter.WriteOptionalElementVersionXml( XmlTag.Source, versionNumber, 25, Source );
            xmlWriter.WriteOptionalElementVersionXml( XmlTag.ProcurementStatus, versionNumber, 37, ProcurementStatus );

            // Vendor must be set before writing; it is written after the scalar fields, matching
            // the read order.
            Asserter.AssertIsNotNull( "Vendor", Vendor );
            Vendor.WriteFullXml( xmlWriter, versionNumber );

            // simulate old behavior with part accounts
            var items = versionNumber >= 12 ? Items : Items.Where( x => x.Account is PartAccount ).ToList();
            // For example, at version 11 an invoice with one part-account item and one other item
            // writes only the first; from version 12 on, all items are written.
            CollectionXmlConverter.WriteFullVersionXml( xmlWriter, versionNumber, items, XmlTag.InvoiceItems );

            // Attachments go through the version-aware collection writer with threshold 3.
            CollectionXmlConverter.WriteFullVersionXml( xmlWriter, versionNumber, 3, Attachments, XmlTag.Attachments );
        }

    }
}
