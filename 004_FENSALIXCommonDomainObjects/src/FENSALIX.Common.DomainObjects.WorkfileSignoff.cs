/*
 * Outcomes of deleting a workfile, with Success as the zero default.
 */
namespace FENSALIX.Common.DomainObjects {
    public enum WorkFileDeleteResult {
        Success = 0,
        WorkFileClosed = 1,
        WorkfileCommunicated = 2
    }
}
