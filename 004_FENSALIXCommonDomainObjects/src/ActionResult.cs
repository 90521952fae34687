namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Standard components of a command implementation
    /// </summary>
    public enum ActionResult
    {
        /// <summary>
        /// There are no explicit values, so numbering follows declaration order from 0. New members
        /// should be appended at the end.
        /// </summary>
        Success,
        Failure,
        DuplicateData,
        InvalidData
    }
}
