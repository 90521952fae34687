namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Container for the Ems customer types.
    /// </summary>
    public sealed class EmsCustomerType
    {
        /// <summary>
        /// Indicates the claimant is the current customer.
        /// </summary>
        public const char CustomerIsClaimantIndicator = 'C';

        /// <summary>
        /// Indicates the insured is the current customer.
        /// </summary>
        public const char CustomerIsInsuredIndicator = 'I';

        /// <summary>
        /// Indicates the owner is the current customer.
        /// </summary>
        public const char CustomerIsOwnerIndicator = 'O';
    }
}
