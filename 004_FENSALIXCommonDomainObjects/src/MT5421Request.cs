/*
 * Carries a single purchase order id as an mt5421Request, written and read as one required
 * purchaseOrderID element.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT5421

   <mt5421Request>		
 		<purchaseOrderID></purchaseOrderID>
    </mt5421Request>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT5421Request : XmlConvertableBase
    {
        public MT5421Request () { }
        public MT5421Request (long purchaseOrderID)
        {
            PurchaseOrderID = purchaseOrderID;
        }

        /// <summary>
        /// Has a public setter, so WriteXml writes whatever value was last set, not necessarily the
        /// constructor's; the default constructor leaves it at 0.
        /// </summary>
        public  long   PurchaseOrderID  { get; set; }

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            PurchaseOrderID = XmlUtility.ReadRequiredElementAsInt64 (xmlReader,XmlTag.PurchaseOrderID );
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderID, PurchaseOrderID);
        }
        #endregion

        /// <summary>
        /// Both names are used on each side; XmlTagRoot returns the root name.
        /// </summary>
        private static class XmlTag
        {
            public const string Root                = "mt5421Request";
            public const string PurchaseOrderID     = "purchaseOrderID";
        }
    }
}
