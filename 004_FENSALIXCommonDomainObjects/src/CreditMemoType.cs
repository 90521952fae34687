using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Enumeration of credit types.
    /// </summary>
    public enum CreditMemoType : byte
    {
        /// <summary>
        /// Byte-backed and starting at 1, so 0 is not a valid type.
        /// </summary>
        [Description("Parts Return")] PartsReturn = 1,
        [Description("Partial Credit")] PartialCredit = 2
    }
}
