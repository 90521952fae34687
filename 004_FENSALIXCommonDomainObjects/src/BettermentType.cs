namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Identifiers associated with Betterment accounts
    /// </summary>
    public enum BettermentType
    {
        /// <summary>
        /// Body
        /// </summary>
        BEAC,
        /// <summary>
        /// Body
        /// </summary>
        BELA,
        /// <summary>
        /// Labor
        /// </summary>
        BELP,
        /// <summary>
        /// Labor
        /// </summary>
        BEPA,
        /// <summary>
        /// Labor
        /// </summary>
        BEPL,
        /// <summary>
        /// Paint
        /// </summary>
        BEPM,
        /// <summary>
        /// Labor
        /// </summary>
        BEPO,
        /// <summary>
        /// Paint
        /// </summary>
        BEPP,
        /// <summary>
        /// Parts
        /// </summary>
        BESL,
        /// <summary>
        /// Taxable Parts
        /// </summary>
        BETP,
    }
}
