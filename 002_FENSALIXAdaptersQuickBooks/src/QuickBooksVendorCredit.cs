/*
 * Binds the shared vendor transaction to the VendorCredit message prefix and exposes the same item
 * line list as ItemLines; ItemLine adds nothing to VendorItemLine.
 */
using System.Collections.Generic;

namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// A vendor credit (VendorCreditAdd, VendorCreditRet).
    /// </summary>
    public class QuickBooksVendorCredit : QuickBooksVendorTransaction
    {
        public QuickBooksVendorCredit() : base("VendorCredit")
        {
        }

        public List<VendorItemLine> ItemLines
        {
            get { return Lines; }
        }

        public class ItemLine : VendorItemLine
        {
        }
    }
}
