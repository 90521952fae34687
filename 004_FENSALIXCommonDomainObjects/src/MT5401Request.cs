/*
 * Bundles a RepairOrder, a PurchaseOrder and a WorkerSimple creator into an mt5401Request that has
 * no elements of its own besides the root. Each part writes and reads its own full XML. The order
 * repair order, purchase order, creator must be the same in WriteXml and ReadXml, because nothing
 * else marks where one part ends and the next begins.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT5401

   <mt5401Request>		
 		<!-- RepairOrder.SaveAsXml -->
 		<!-- PurchaseOrder.SaveAsXml-->
 		<!-- WorkerSimple.SaveAsXml -->
    </mt5401Request>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT5401Request : XmlConvertableBase
    {
        #region Construction
        public MT5401Request () { }
        public MT5401Request (RepairOrder repairOrder,PurchaseOrder purchaseOrder,WorkerSimple creator)
        {
            RepairOrder         = repairOrder;
            PurchaseOrder       = purchaseOrder;
            Creator             = creator;
        }
        #endregion
        #region Properties
        /// <summary>
        /// These have public setters and can be replaced after construction. WriteXml calls each
        /// one without a null check, so all three must be set before writing.
        /// </summary>
        public RepairOrder              RepairOrder     { get; set; }
        public PurchaseOrder            PurchaseOrder   { get; set; }
        public WorkerSimple             Creator         { get; set; }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Each part is created fresh and then fills itself from the reader, which must be
            // positioned at that part's root element in turn.
            RepairOrder     = new RepairOrder();
            RepairOrder.    ReadFullXml(xmlReader);

            PurchaseOrder   = new PurchaseOrder();
            PurchaseOrder.  ReadFullXml(xmlReader);

            Creator         = new WorkerSimple();
            Creator.        ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Same order as ReadXml: repair order, then purchase order, then creator.
            RepairOrder.    WriteFullXml(xmlWriter);
            PurchaseOrder.  WriteFullXml(xmlWriter);
            Creator.        WriteFullXml(xmlWriter);
        }
        #endregion

        private static class XmlTag
        {
            public const string Root                = "mt5401Request";
        }
    }
}
