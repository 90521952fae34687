namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Wrapper object for a collection of <see cref="CreditMemo"/>s.
    /// </summary>
    public sealed class CreditMemos : System.Collections.Generic.List<CreditMemo>
    {
        /// <summary>
        /// Retrieves the <see cref="CreditMemo"/> with the specified ID.
        /// </summary>
        /// <param name="creditMemoID">The unique ID of the <see cref="CreditMemo"/> to retrieve.</param>
        /// <returns>The <see cref="CreditMemo"/> with the specified ID.</returns>
        public CreditMemo Find(long creditMemoID)
        {
            // The comparison is between a long? and a long, so memos with a null ID never match.
            // If no memo matches, List.Find returns null. When several memos share the ID, the
            // first one in list order is returned.
            return Find(creditMemo => creditMemo.ID == creditMemoID);
        }
    }
}
