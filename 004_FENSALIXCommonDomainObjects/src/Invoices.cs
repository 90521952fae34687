/*
 * A list of invoices that can look one up by ID, returning the first match or null.
 */
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class Invoices : List<Invoice>
    {
        public Invoice Find( long invoiceID )
        {
            return Find( invoice => invoice.ID == invoiceID );
        }
    }
}
