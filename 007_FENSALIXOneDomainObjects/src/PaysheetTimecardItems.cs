using System;
using System.Collections.Generic;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Defines a collection of timecard items for a technician.
    /// </summary>
    public sealed class PaysheetTimecardItems : List<PaysheetTimecardItem>
    {
        /// <summary>
        /// Finds an item by the backend item ID - that is, the ID is found with the backend
        /// database and returned to the client when the client sends data to the server.
        /// </summary>
        /// <param name="paysheetTimecardItemID">Item ID</param>
        /// <returns>Item matching the search criteria. Null if not found.</returns>
        public PaysheetTimecardItem FindByItemID(Int64 paysheetTimecardItemID)
        {
            // Items with no back end ID never match, since a null ID is not equal to any value.
            return Find(paysheetTimecardItem => paysheetTimecardItem.ID == paysheetTimecardItemID);
        }

        /// <summary>
        /// Finds an item using the client-side generated item ID. The client generates an item
        /// ID because the item may be created offline (if there is no connectivity) and that
        /// value is then uploaded to the back end which will then assign a real item ID.
        /// </summary>
        /// <param name="paysheetTimecardClientItemID">Client item ID</param>
        /// <returns>Item matching the search criteria. Null if not found.</returns>
        public PaysheetTimecardItem FindByClientItemID(Guid paysheetTimecardClientItemID)
        {
            // Client IDs are created per item, so at most one match is expected; the first one
            // found is returned.
            return Find(paysheetTimecardItem => paysheetTimecardItem.ClientID == paysheetTimecardClientItemID);
        }
    }
}
