/*
 * PartStatus counts up from 1 (Received is 3); PartStatusType starts at 0, making All its default
 * value.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    public enum PartStatus
    {
        NotOrdered=1,
        Ordered,
        Received
    }

    public enum PartStatusType
    {
        [Description("All")]
        All,
        [Description("Not Ordered")]
        NotOrdered,
        [Description("Order Not Received")]
        OrderNotReceived,
        [Description("Not Received")]
        NotReceived
    }
}
