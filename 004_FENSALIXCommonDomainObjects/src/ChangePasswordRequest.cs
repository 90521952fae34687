using System.Xml;
using FENSALIX.Framework;
using System.Security;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{

    /// <summary>
    /// The change password request.
    /// </summary>
    public sealed class ChangePasswordRequest : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "changePasswordRequest";

            public const string UserName = "userName";
            public const string OriginalPassword = "originalPassword";
            public const string UpdatedPassword = "updatedPassword";
        }

        private string _userName;
        private SecureString _originalPassword;
        private SecureString _updatedPassword;


        /// <summary>
        /// Used when reading XML; both passwords start as empty secure strings so that ReadXml can
        /// load characters into them, and the user name stays null until ReadXml sets it.
        /// </summary>
        public ChangePasswordRequest()
        {
            _originalPassword = new SecureString();
            _updatedPassword = new SecureString();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordRequest"/> class.
        /// </summary>
        /// <param name="applicationInformation">The application information.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="originalPassword">The original password.</param>
        /// <param name="updatedPassword">The updated password.</param>
        public ChangePasswordRequest(ApplicationInformation applicationInformation, string userName, SecureString originalPassword, SecureString updatedPassword)
        {
            // The application information is checked before the other values; the user name and
            // both passwords are then checked by their own private setters.
            Asserter.AssertIsNotNull("applicationInformation", applicationInformation);
            this.ApplicationInformation = applicationInformation;

            UserName = userName;
            OriginalPassword = originalPassword;
            UpdatedPassword = updatedPassword;
        }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the application information.
        /// </summary>
        /// <value>The application information.</value>
        public ApplicationInformation ApplicationInformation { get; private set; }

        /// <summary>
        /// Gets the name of the root xml tag.
        /// </summary>
        /// <value>The name of the root xml tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get { return _userName; }
            private set
            {
                // The user name must be neither null nor empty; the check reports the value under
                // the name "UserID".
                Asserter.AssertIsNotNullOrEmptyString("UserID", value);
                _userName = value;
            }
        }

        /// <summary>
        /// Gets the original password.
        /// </summary>
        /// <value>The original password.</value>
        public SecureString OriginalPassword
        {
            get { return _originalPassword; }
            private set
            {
                // Only null is rejected here, so an empty secure string is accepted as the
                // original password.
                Asserter.AssertIsNotNull("OriginalPassword", value);
                _originalPassword = value;
            }
        }

        /// <summary>
        /// Gets the updated password.
        /// </summary>
        /// <value>The updated password.</value>
        public SecureString UpdatedPassword
        {
            get { return _updatedPassword; }
            private set
            {
                // As with the original password, only null is rejected, so an empty new password
                // gets through this check.
                Asserter.AssertIsNotNull("UpdatedPassword", value);
                _updatedPassword = value;
            }
        }

        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Elements are written in the order user name, original password, updated password,
            // and ReadXml reads them back in that same order; both must change together.
            xmlWriter.WriteRequiredElement(XmlTag.UserName, _userName);
            // The secure passwords are turned back into plain strings so they can go into the XML.
            xmlWriter.WriteRequiredElement(XmlTag.OriginalPassword, CryptoUtility.ToString(_originalPassword));
            xmlWriter.WriteRequiredElement(XmlTag.UpdatedPassword, CryptoUtility.ToString(_updatedPassword));
        }

        /// <summary>
        /// Reads the XML from the specified reader, which is expected to be positioned at the start of the expected element.
        /// The method is standalone, in that it reads the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Reads fields directly and skips the setter checks, so values read from XML are not
            // validated here.
            _userName = xmlReader.ReadRequiredElement(XmlTag.UserName);
            // Load appends into the secure string created by the parameterless constructor; this
            // requires an instance built by that constructor, not the one taking values.
            _originalPassword.Load(xmlReader.ReadRequiredElement(XmlTag.OriginalPassword));
            _updatedPassword.Load(xmlReader.ReadRequiredElement(XmlTag.UpdatedPassword));
        }
        //*************************************************************************
        //*************************************************************************
    }
}
