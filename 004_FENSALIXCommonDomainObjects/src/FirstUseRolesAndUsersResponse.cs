using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{

    /// <summary>
    /// Contains response information for Roles and Users in Pre-Login First Use.
    /// </summary>
    public sealed class FirstUseRolesAndUsersResponse : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor.
        /// </summary>
        public FirstUseRolesAndUsersResponse()
        {
            // The lists are created here so that ReadXml can fill them, since
            // CollectionXmlConverter reads into an existing list and needs a non-null one.
            Roles = new List<Role>();
            ConfiguredUsers = new List<FirstUseUser>();
        }

        /// <summary>
        /// Constructor with parameters.
        /// </summary>
        /// <param name="maximumUserCount">The maximum number of users allowed.</param>
        /// <param name="userCount">The current number of users.</param>
        /// <param name="roles">The roles for users.</param>
        /// <param name="users">The users.</param>
        public FirstUseRolesAndUsersResponse(int maximumUserCount, int userCount, List<Role> roles,
                                             List<FirstUseUser> users)
        {
            MaximumUserCount = maximumUserCount;
            UserCount = userCount;
            // The caller's lists are stored by reference, not copied, so later changes by the
            // caller show up in this object.
            Roles = roles;
            ConfiguredUsers = users;
        }

        #endregion //Constructors

        #region Public Properties

        /// <summary>
        /// Gets the maximum users allowed for a license.
        /// </summary>
        public int MaximumUserCount { get; private set; }

        /// <summary>
        /// Gets the number of active users in the license.
        /// </summary>
        public int UserCount { get; private set; }

        /// <summary>
        /// Gets the roles.
        /// </summary>
        public List<Role> Roles { get; private set; }

        /// <summary>
        /// Gets the users.
        /// </summary>
        public List<FirstUseUser> ConfiguredUsers { get; private set; }
        
        #endregion //Public Properties

        #region xml

        /// <summary>
        /// The root Xml tag of this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the entire state of the object from Xml using the XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            MaximumUserCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.MaximumUserCount);
            UserCount = xmlReader.ReadRequiredElementAsInt32(XmlTag.UserCount);
            // Roles must come before users, matching the write order. The lists are not cleared
            // first, so reading into an object built with non-empty lists adds to what is already
            // there.
            CollectionXmlConverter.ReadFullXml(xmlReader, Roles, XmlTag.Roles);
            CollectionXmlConverter.ReadFullXml(xmlReader, ConfiguredUsers, XmlTag.Users);
        }

        /// <summary>
        /// Writes the entire state of the object to Xml using the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.MaximumUserCount, MaximumUserCount);
            xmlWriter.WriteRequiredElement(XmlTag.UserCount, UserCount);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Roles, XmlTag.Roles);
            CollectionXmlConverter.WriteFullXml(xmlWriter, ConfiguredUsers, XmlTag.Users);
        }

        private static class XmlTag
        {
            internal const string Root = "firstUseRolesAndUsersResponse";
            internal const string MaximumUserCount = "maximumUserCount";
            internal const string UserCount = "userCount";
            internal const string Roles = "roles";
            internal const string Users = "users";
        }
        #endregion //xml
    }
}
