/*
 * Result codes of a workfile update, running from Success = 0 through the two cancellation
 * failures at 7 and 8.
 */
namespace FENSALIX.Common.DomainObjects {
    public enum WorkFileUpdateResult {
        Success = 0,

        DataHasBeenModified = 1,

        DuplicateData = 2,

        LockNotOwned = 3,

        WorkFileClosed = 4,

        DuplicateNumber = 5,

        DeletedWorkfile = 6,

        UnableToCancelWorkfile = 7,

        UnableToCancelWorkfileWithAppliedCosts = 8,
    }
}
