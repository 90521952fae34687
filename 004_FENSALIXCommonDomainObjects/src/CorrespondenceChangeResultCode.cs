namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// enumeration of procedure results codes.
    /// </summary>
    public enum CorrespondenceChangeResultCode
    {
        /// <summary>
        /// correspondence has been updated sccussfully
        /// </summary>
        Success=0,
        /// <summary>
        /// correspondence does not exist
        /// </summary>
        DoesNotExist=1,
        /// <summary>
        /// correspondence can not be updated because of invalid correspondence state
        /// </summary>
        InvalidState=2
    }
}
