/*
 * Deposit states; NotSet is 0 and has the description 'Draft'.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum DepositStatusType
    {
        [Description("Draft")]
        NotSet = 0,
        Completed = 1,
        Voided = 2
    }
}
