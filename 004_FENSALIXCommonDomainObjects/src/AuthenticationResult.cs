/*
 * Names the outcomes of an authentication attempt, numbered implicitly from Success = 0 to
 * UnknownError = 11.
 */
using System;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Outcome type when an authentication is attempted
    /// </summary>
    public enum AuthenticationResult
    {
        Success,
        InvalidUserName,
        InvalidPassword,
        /// <summary>
        /// Referencing AdminDisabled gives an Obsolete warning, but it still holds 3 and keeps the
        /// later numbers in place.
        /// </summary>
        [Obsolete]
        AdminDisabled,
        SystemDisabled,
        LockedOut,
        NoPermissions,
        UnsupportedApplication,
        CachedCredentialMissing,
        CachedCredentialExpired,
        PasswordExpired,
        UnknownError
    }
}
