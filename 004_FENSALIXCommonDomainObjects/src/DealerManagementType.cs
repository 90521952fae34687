/*
 * Byte-backed dealer management types with a single member, value 1.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum DealerManagementType : byte
    {
        [Description("ADP Dealer Services")] AdpDealerServices = 1
    }
}
