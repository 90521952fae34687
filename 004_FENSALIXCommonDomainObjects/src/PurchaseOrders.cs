using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A collection of purchase orders.
    /// </summary>
    /// <remarks><para>
    /// MUST be a class so it can be specified as the element type of an array sent to/from a web service.</para></remarks>
    public sealed class PurchaseOrders : List<PurchaseOrder>
    {        
        public PurchaseOrder Find(long purchaseOrderID)
        {            
            // Returns null when no order has this ID; orders whose ID is still null never match.
            return this.Find(purchaseOrder => purchaseOrder.ID == purchaseOrderID);
        }        
    }
}
