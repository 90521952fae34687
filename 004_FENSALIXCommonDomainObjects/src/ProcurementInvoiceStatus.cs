namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Procurement invoice status
    /// </summary>
    public enum ProcurementInvoiceStatus
    {
        /// <summary>
        /// Invoice prices should never be shown regardless of the order status
        /// </summary>
        AlwaysHide = 1,

        /// <summary>
        /// Invoice prices should always be shown regardless of the order status
        /// </summary>
        AlwaysShow = 2
    }
}
