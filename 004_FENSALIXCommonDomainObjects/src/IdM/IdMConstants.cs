using FENSALIX.Framework;

using FENSALIX.Framework.Xml;






namespace FENSALIX.Common.DomainObjects.IdM
{
    /// <summary>
    /// id base constants
    /// </summary>
    public sealed class IdMConstants
    {
        // Payload reference base URI
        // Note: no trailing slash
        public const string PayloadReferenceBaseUri = "http://services.example";
        /// <summary>
        /// Appended to the base URI above. Because the base has no trailing slash, whoever joins
        /// them must supply the separator.
        /// </summary>
        public const string PayloadReferenceTypeUri = "User";

        /// <summary>
        /// Codes are compared as strings, so each value must stay unique and keep its exact text.
        /// Note that IDM-017 is not defined here.
        /// </summary>
        public sealed class IdMErrorCodes
        {
            public const string UserNotFound                    = "IDM-001"; // UserId-LoginName-TaskId
            public const string EnrichmentError                 = "IDM-002"; // SubError
            public const string UserLimitReached                = "IDM-003"; // User Limit
            public const string MissingContract                 = "IDM-004"; // Missing contract
            public const string InvalidPasswordLength           = "IDM-005"; // Invalid password length
            public const string CannotAdministerOtherCompanyUsers = "IDM-006"; // Cannot administer other company users
            public const string InvalidInvitationKeyCodeCombination = "IDM-007"; // Invalid combination
            public const string InvitationCodeExpired           = "IDM-008"; // invitation code expired
            public const string DuplicateUser                   = "IDM-009"; // duplicate user found
            public const string InvalidPasswordFormat           = "IDM-010"; // invalid password format
            public const string PasswordMatchesHistory          = "IDM-011";
            public const string InvalidPasswordMatch            = "IDM-012"; // passwords do not match.
            public const string UserUnavailable                 = "IDM-013";
            public const string IDMappingError                  = "IDM-014"; // could not map 3rd party ID
            public const string UserInactivatedError			= "IDM-015"; // Added to catch the scenario when an inactive user tries to sign in.
            public const string MaxUserCountZero				= "IDM-016"; // Added to catch the scenario when a company has 0 as number of contracted users.
            public const string IncompleteUserAgreement			= "IDM-018";
            public const string SystemError                     = "IDM-099"; // system error
        }

        /// <summary>
        /// These codes contain a space, for example "OAM_ERR 101", and values are not in numeric
        /// order. Matching must use the literal text.
        /// </summary>
        public sealed class OamErrorCodes
        {
            public const string GeneralError                    = "OAM_ERR 100"; // system cannot process request
            public const string InvalidUser                     = "OAM_ERR 101"; // userid incorrect or not found in user store
            public const string DeactivatedUser                 = "OAM_ERR 102"; // userrole or location not valid for application
            public const string IncorrectPassword               = "OAM_ERR 103"; // password incorrect
            public const string UnauthorizedAccess              = "OAM_ERR 115"; // Auth Levels
            public const string AccountLockedOut                = "OAM_ERR 113"; // Account is temporarily locked
            public const string PasswordExpired                 = "OAM_ERR 111";
            public const string PasswordReset                   = "OAM_ERR 112";
            public const string UnknownError                    = "OAM_ERR 200"; // System Error or Unknown Status
        }
    }
}
