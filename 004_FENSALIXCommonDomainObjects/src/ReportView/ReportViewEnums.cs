using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects.ReportView
{
    /// <summary>
    /// Credit memo status choices of the credit memo status report parameter.
    /// </summary>
    public enum ReportViewCreditMemoStatus
    {
        [Description("Pending")]
        Pending = 1,
        [Description("Acknowledged")]
        Acknowledged = 2,
        [Description("Voided")]
        Void = 3,
    }

    /// <summary>
    /// Repair order status choices of the extended repair order status report parameter.
    /// </summary>
    public enum RepairOrderStatus
    {
        [Description("Open")]
        Open = 1,
        [Description("Closed")]
        Closed = 2,
        [Description("Voided")]
        Voided = 3,
    }
}
