using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The reset password request.
    /// </summary>
    public sealed class ResetPasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetPasswordRequest"/> class.
        /// </summary>
        /// <param name="applicationInformation">The application information.</param>
        /// <param name="adminUserCredential">The admin user credential.</param>
        /// <param name="userName">Name of the user.</param>
        public ResetPasswordRequest(ApplicationInformation applicationInformation, UserCredential adminUserCredential, string userName)
        {
            // All three arguments are checked, and the user name must also be non-empty; this
            // object has no XML form.
            Asserter.AssertIsNotNull("applicationInformation", applicationInformation);
            this.ApplicationInformation = applicationInformation;

            Asserter.AssertIsNotNull("adminUserCredential", adminUserCredential);
            this.AdminUserCredential = adminUserCredential;

            Asserter.AssertIsNotNullOrEmptyString("userName", userName);
            this.UserName = userName;
        }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the application information.
        /// </summary>
        /// <value>The application information.</value>
        public ApplicationInformation ApplicationInformation { get; private set; }

        /// <summary>
        /// Gets the admin user credential.
        /// </summary>
        /// <value>The admin user credential.</value>
        public UserCredential AdminUserCredential { get; private set; }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName { get; private set; }
        //*************************************************************************
        //*************************************************************************
    }
}
