namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Only these two have meaning in the front end
    /// </summary>
    public enum BackorderStatus
    {
        /// <summary>
        /// All three have descriptions, but only NotBackordered and Backordered carry meaning in
        /// the front end.
        /// </summary>
        [System.ComponentModel.Description("Not Backordered")]
        NotBackordered = 1,
        [System.ComponentModel.Description("Backordered")]
        Backordered = 2,
        [System.ComponentModel.Description("Previously Backordered")]
        PreviouslyBackordered = 3
    }
}
