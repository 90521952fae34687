/*
 * Binds the shared vendor transaction to the Bill message prefix and exposes its item lines as
 * BillLines; BillLine adds nothing to VendorItemLine.
 */
using System.Collections.Generic;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// A vendor bill (BillAdd, BillRet).
    /// </summary>
    public class QuickBooksVendorBill : QuickBooksVendorTransaction
    {
        public QuickBooksVendorBill() : base("Bill")
        {
        }

        public List<VendorItemLine> BillLines
        {
            get { return Lines; }
        }

        public class BillLine : VendorItemLine
        {
        }
    }
}
