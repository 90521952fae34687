namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// Procurement status
    /// </summary>
    public enum ProcurementStatus : byte
    {
        /// <summary>
        /// Not yet confirmed with a vendor
        /// </summary>
        [Description("Pending")]
        Pending = 1,

        /// <summary>
        /// Confirmed by a vendor
        /// </summary>
        [Description("Confirmed")]
        Confirmed = 2,

        /// <summary>
        /// Failed submission
        /// </summary>
        [Description("Failed")]
        Failed = 3,
    }
}
