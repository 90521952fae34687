namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Possible outcomes for invitation validation requests
    /// </summary>
    public enum CreateInitialUserResult
    {
        /// <summary>
        /// Numbering is implicit from 0 and follows declaration order.
        /// </summary>
        Success,
        UsernameInvalid,
        PasswordLengthInvalid,
        PasswordFormatInvalid,
        InvitationExpire,
        InvitationInvalid,
        IncompleteUserAgreement
    }
}
