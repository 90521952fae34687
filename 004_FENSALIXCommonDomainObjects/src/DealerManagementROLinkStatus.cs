/*
 * Byte-backed link states numbered 1 to 4, each with a Description equal to its name.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum DealerManagementROLinkStatus : byte
    {
        [Description("Pending")] Pending = 1,
        [Description("Linked")] Linked = 2,
        [Description("Failed")] Failed = 3,
        [Description("Unlinked")] Unlinked = 4
    }
}
