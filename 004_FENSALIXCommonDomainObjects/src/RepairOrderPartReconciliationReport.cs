/*
 * Combines a repair-order header, its line items and invoice items into one report that converts
 * to versioned XML. The XML holds the header, then the repair-order items, then the invoice items.
 * ReadXml fills the existing header and lists in place rather than replacing them. When writing
 * for version 12 or lower, the invoice items are cut down to those whose account is a PartAccount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairOrderPartReconciliationReport : XmlVersionConvertableBase
    {
        /// <summary>
        /// These empty instances are required before ReadXml, which reads into _repairOrder and
        /// both lists; with a null _repairOrder the ReadFullXml call would throw.
        /// </summary>
        public RepairOrderPartReconciliationReport()
        {
            _repairOrder = new ReconciliationReportRepairOrderHeader();
            _repairOrderItems = new List<ReconciliationReportRepairOrderItem>();
            _invoiceItems = new List<ReconciliationReportInvoiceItem>();
        }

        private static class XmlTag
        {
            public const string Root = "repairOrderPartReconciliationReport";
        }

        /// <summary>
        /// Each setter asserts non-null. The lists are stored by reference, so the caller's later
        /// changes to them show up in the report.
        /// </summary>
        public RepairOrderPartReconciliationReport(ReconciliationReportRepairOrderHeader repairOrder,
                                                   List<ReconciliationReportRepairOrderItem> repairOrderItems,
                                                   List<ReconciliationReportInvoiceItem> invoiceItems)
        {
            RepairOrder = repairOrder;
            RepairOrderItems = repairOrderItems;
            InvoiceItems = invoiceItems;
        }

        private ReconciliationReportRepairOrderHeader _repairOrder;
        public ReconciliationReportRepairOrderHeader RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }

        private List<ReconciliationReportRepairOrderItem> _repairOrderItems;
        public List<ReconciliationReportRepairOrderItem> RepairOrderItems
        {
            get { return _repairOrderItems; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrderItems", value);
                _repairOrderItems = value;
            }
        }

        private List<ReconciliationReportInvoiceItem> _invoiceItems;
        public List<ReconciliationReportInvoiceItem> InvoiceItems
        {
            get { return _invoiceItems; }
            private set
            {
                Asserter.AssertIsNotNull("InvoiceItems", value);
                _invoiceItems = value;
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The header is read and written without a version number, unlike the two collections.
            _repairOrder.ReadFullXml(xmlReader);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairOrderItems);
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, InvoiceItems);
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            _repairOrder.WriteFullXml(xmlWriter);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairOrderItems);
            // Version 13 and up writes every invoice item. Version 12 and below writes a new
            // filtered list and leaves InvoiceItems unchanged, so at version 12 an item with a
            // non-PartAccount account is omitted. The repair-order item class already stops
            // wrapping accounts at 12.
            if(versionNumber > 12)
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, InvoiceItems);
            else
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, InvoiceItems.Where(x => x.Account is PartAccount).ToList());
        }

    }
}
