/*
 * Enums for part price changes: where a change came from, what kind of change it is, and whether
 * discarding it succeeded.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// Byte-backed and starting at 1, so 0 is no named member.
    /// </summary>
    public enum PartPriceChangeItemSource : byte
    {
        [Description("EMS")]
        EMS = 1,

        [Description("Invoice")]
        Invoice = 2,

        [Description("Part Provider")]
        PartsTrader = 3,
    }

    public enum PartPriceChangeItemType : byte
    {
        Add = 1,

        Update = 2,

        Delete = 3,

        UpdatePartNumber = 4,

        UpdatePriceAndPartNumber = 5
    }

    public enum PartPriceChangeDiscardResultCode
    {
        Success = 0,

        Failure = 1,
    }
}
