using System.Security;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The user credential.
    /// </summary>
    public sealed class UserCredential
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserCredential"/> class.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="userPassword">The user password.</param>
        public UserCredential(string userName, SecureString userPassword)
        {
            // Both values go through the private setters, which check them as soon as the object
            // is built.
            UserName = userName;
            UserPassword = userPassword;
        }
        //*************************************************************************
        //*************************************************************************
        private string _userName;
        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get { return _userName; }
            private set
            {
                // The user name must be 1 to 100 characters.
                Asserter.AssertIsValidString("UserName", value, 1, 100, false);
                _userName = value;
            }
        }

        private SecureString _userPassword;
        /// <summary>
        /// Gets the user password.
        /// </summary>
        /// <value>The user password.</value>
        public SecureString UserPassword
        {
            get { return _userPassword; }
            private set
            {
                // The password goes through the same string check as the user name, a length of 1
                // to 100.
                Asserter.AssertIsValidString("UserPassword", value, 1, 100, false);
                _userPassword = value;
            }
        }
        //*************************************************************************
        //*************************************************************************
    }
}
