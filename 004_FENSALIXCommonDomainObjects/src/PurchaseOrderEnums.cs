namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// Status of a Purchase Order
    /// </summary>
    public enum PurchaseOrderStatus
    {
        /// <summary>
        /// Complete.
        /// </summary>
        [Description("Completed")]
        Complete = 1,

        /// <summary>
        /// Void.
        /// </summary>
        [Description("Voided")]
        Void = 2,
    }

    /// <summary>
    /// Type of a purchase order
    /// </summary>
    public enum PurchaseOrderSource
    {
        /// <summary>
        /// Only PurchaseOrder is set explicitly. The rest take 2, 3 and 4 in order, so inserting a
        /// member would renumber every member after it.
        /// </summary>
        PurchaseOrder = 1,

        QuickOrder,

        OpsTrax,

        ElectronicQuickOrder
    }

    /// <summary>
    /// Success is 0, so a default value reads as success.
    /// </summary>
    public enum PurchaseOrderChangeResultCode
    {
        Success = 0,

        InvalidRepairOrderState = 1,

        InvalidRepairOrderItemState = 2,

        InvalidPurchaseOrderState = 2,

        /// <summary>
        /// Set explicitly to 4.
        /// </summary>
        ElectronicQuotedItemOrdered = 4
    }
}
