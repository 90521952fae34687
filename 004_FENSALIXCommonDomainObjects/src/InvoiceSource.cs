namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents an source for an invoice.
    /// </summary>
    public enum InvoiceSource : int
    {
        /// <summary>
        /// Traditional invoice.
        /// </summary>
        Invoice = 1,

        /// <summary>
        /// Opstrax bill.
        /// </summary>
        OpsTrax = 2,

        /// <summary>
        /// Procurement invoice.
        /// </summary>
        Procurement = 3
    }
}
