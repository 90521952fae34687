/*
 * Result codes for deposit operations, stored as ushort with Success = 0 and each other code given
 * a Description message.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Operation result code of deposit changing operations
    /// </summary>
    public enum DepositOperationResultCode : ushort
    {
        [Description("Operation Succeeded")]
        Success=0,
        [Description("Duplicate deposit")]
        Duplicate=1,
        [Description("Desposit has already been voided")]
        AlreadyVoided=2,
        [Description("Desposit does not exist")]
        DoesNotExist=3,
        /// <summary>
        /// Failure (4) is the general code, separate from the specific failures Duplicate,
        /// AlreadyVoided, DoesNotExist, OnOrMoreReceiptsAlreadyDeposited and PostedToAccount.
        /// </summary>
        [Description("Operation Failed")]
        Failure=4,
        [Description("One or more receipts have already been deposited")]
        OnOrMoreReceiptsAlreadyDeposited=5,
        [Description("Deposit has already been sent to accounting")]
        PostedToAccount=6
    }
}
