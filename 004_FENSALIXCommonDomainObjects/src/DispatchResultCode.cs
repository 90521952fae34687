namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// indicates negative and positive outcomes a lock and dispatch operations.
    /// </summary>
    public enum DispatchResultCode
    {
        /// <summary>
        /// Successful dispatch
        /// </summary>
        Success=0,
        /// <summary>
        /// Row lock not owned by user
        /// </summary>
        LockNotOwned = 1,
        /// <summary>
        /// dispatch not in the correct state.
        /// </summary>
        InvalidState = 2,
        /// <summary>
        /// A dispatch exists but it has not been guaranteed
        /// ADSTWO-8985 -- Direct Dispatch uses this result code when an existing DispatchAcceptance has Pending Guarantee status
        /// </summary>
        PendingDispatch = 3,
        /// <summary>
        /// invalid dispatch note.
        /// </summary>
        InvalidDispatchNote = 4,
        /// <summary>
        /// Success - Manual Opportunity
        /// </summary>
        SuccessManualOpportunity = 5,
        /// <summary>
        /// A DispatchAcceptance already exists at the target repair facility, therefore the note was simply added without guaranteeing the dispatch
        /// </summary>
        DispatchExistsAtRepairFacility = 6
    }
}
