using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Used to create initial Worker and User altogether.
    /// </summary>
    public sealed class CreateInitialUserRequest : XmlConvertableBase
    {
        #region Construct

        public CreateInitialUserRequest()
        {
        }

        /// <summary>
        /// The constructor takes an int but stores it in a long property, so the value widens
        /// without loss.
        /// </summary>
        public CreateInitialUserRequest(int externalCompanyID)
        {
            ExternalCompanyID = externalCompanyID;
        }
        #endregion
        #region  XMLTAG
        private static class XmlTag
        {
            internal const string Root = "createInitialUserRequest";
            internal const string ExternalCompanyID = "externalCompanyID";
            internal const string Username = "username";
            internal const string Password = "password";
            internal const string FirstName = "firstName";
            internal const string LastName = "lastName";
            internal const string DisplayName = "displayName";

        }
        #endregion
        public long ExternalCompanyID { get; set; }

        private string _username;
        public string Username
        {
            get { return _username; }
            set
            {
                // Between 1 and 100 characters. ReadXml assigns through this setter, so incoming
                // XML is validated too.
                Asserter.AssertIsValidString("Username", value, 1, 100, false);
                _username = value;
            }
        }

        /// <summary>
        /// Not validated, and optional in XML, so it may be null.
        /// </summary>
        public string Password { get; set; }

        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                // Between 1 and 35 characters, and this also applies when reading XML.
                Asserter.AssertIsValidString("FirstName", value, 1, 35, false);
                _firstName = value;
            }
        }

        private string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // Between 1 and 35 characters, and this also applies when reading XML.
                Asserter.AssertIsValidString("LastName", value, 1, 35, false);
                _lastName = value;
            }
        }

        // for service caller to preserve, not functional here
        public string DisplayName { get; set; }

        #region XmlConvertableBase Implementation

        /// <exclude />
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <exclude />
        public override void ReadXml(XmlReader xmlReader)
        {
            ExternalCompanyID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ExternalCompanyID);
            Username = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Username);
            // The password may be absent, unlike the other elements.
            Password = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Password);
            FirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            LastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
            // DisplayName has no length check, but it is still read as a required element.
            DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
        }

        /// <exclude />
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalCompanyID, ExternalCompanyID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Username, Username);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Password, Password);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, FirstName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, LastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, DisplayName);
        }

        #endregion
    }

    /// <summary>
    /// This class is used by AdminService WS to check the availability of 
    /// the supplied username for a given company.
    /// </summary>
    public sealed class LoginAvailabilityRequest
    {
        /// <summary>
        /// This is the constructor for this class.
        /// </summary>
        /// <param name="applicationInformation"></param>
        /// <param name="adminUserCredential"></param>
        /// <param name="userName"></param>
        public LoginAvailabilityRequest( ApplicationInformation applicationInformation, UserCredential adminUserCredential, string userName)
        {
            // No argument is validated, so any of them may be null.
            ApplicationInformation = applicationInformation;
            AdminUserCredential = adminUserCredential;
            UserName = userName;
        }

        /// <summary>
        /// Returns the ApplicationInformation object.
        /// </summary>
        public ApplicationInformation ApplicationInformation { get; private set; }

        /// <summary>
        /// Returns the UserCredential object.
        /// </summary>
        public UserCredential AdminUserCredential { get; private set; }

        /// <summary>
        /// Gets the UserName.
        /// </summary>
        public string UserName { get; private set; }
   }

    /// <summary>
    /// A class used by AdminService methods <see cref="AdminService.CreateInitialUser"/>.
    /// </summary>
    public sealed class CreateUserRequest
    {
        /// <summary>
        /// This is the constructor 
        /// </summary>
        /// <param name="applicationInformation"></param>
        /// <param name="company"></param>
        /// <param name="adminUserCredential"></param>
        /// <param name="worker"></param>
        public CreateUserRequest( ApplicationInformation applicationInformation, FENSALIX.Framework.Security.Company company, UserCredential adminUserCredential, Worker worker )
        {
            // No argument is validated, so any of them may be null.
            ApplicationInformation = applicationInformation;
            Company = company;
            AdminUserCredential = adminUserCredential;
            Worker = worker; ;
        }

        /// <summary>
        /// Returns the ApplicationInformation object.
        /// </summary>
        public ApplicationInformation ApplicationInformation { get; private set; }

        /// <summary>
        /// Returns the Company object.
        /// </summary>
        public FENSALIX.Framework.Security.Company Company { get; private set; }

        /// <summary>
        /// Returns the UserCredential object.
        /// </summary>
        public UserCredential AdminUserCredential { get; private set; }

        public Worker Worker { get; private set; }
   }
}
