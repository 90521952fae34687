/*
 * Outcomes of a data update, with Success as the zero default.
 */
namespace FENSALIX.Common.DomainObjects {
    public enum UpdateResult {
        Success = 0,

        DataHasBeenModified,

        DuplicateData,

        Deleted
    }
}
