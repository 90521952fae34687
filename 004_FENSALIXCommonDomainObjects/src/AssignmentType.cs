namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Different forms of assignment.  
    /// No values can be 0.
    /// </summary>
    public enum AssignmentType : byte
    {
        /// <summary>
        /// Starts at 1, so a default 0 byte is never a valid member and shows an unset value.
        /// </summary>
        None = 1,
        Internal = 2,
        External = 3
    }
}
