namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class to hold all attributes for a firstuse user.
    /// </summary>
    public sealed class FirstUseUser : FENSALIX.Framework.XmlConvertableBase, INewUser
    {
        /// <summary>
        /// Gets or sets the ClientID to use when creating this user. This can be null.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// Gets or sets the last name to assign to this new user.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the first name to assign to this new user.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the job title to assign to this new user.
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the user name to assign to this new user.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the initial password to assign to this new user.
        /// </summary>
        public string InitialPassword { get; set; }

        /// <summary>
        /// Gets or sets the RoleId to assign to this new user. This property is optional and can be null.
        /// </summary>
        public int? RoleID { get; set; }

        /// <summary>
        /// Gets the Xml tag root of this FirstUseUser.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads information about this instance from an XmlReader.
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader" /> object to use to read information from.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The read order must match WriteXml exactly; clientID and roleID are optional, so
            // either may be absent from the stream.
            this.ClientID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ClientID);
            this.LastName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
            this.FirstName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            this.JobTitle = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.JobTitle);
            this.UserName = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UserName);
            this.InitialPassword = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InitialPassword);
            // A missing roleID element comes back as null rather than zero, which keeps "no role"
            // apart from a role whose ID is 0.
            this.RoleID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RoleID);
        }

        /// <summary>
        /// Writes the current object as Xml to the given XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // ClientID and RoleID go through the optional writer because both may be null; every
            // other field goes through the required writer.
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClientID, this.ClientID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, this.LastName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.JobTitle, this.JobTitle);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserName, this.UserName);
            // The initial password is written as element text inside the message, so anyone who
            // can read the XML can read it.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InitialPassword, this.InitialPassword);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RoleID, this.RoleID);
        }

        private static class XmlTag
        {
            /// <summary>
            /// These tag names form the wire format shared with readers, so renaming one breaks
            /// compatibility.
            /// </summary>
            internal const string Root = "firstUseUser";
            internal const string ClientID = "clientID";
            internal const string LastName = "lastName";
            internal const string FirstName = "firstName";
            internal const string JobTitle = "jobTitle";
            internal const string UserName = "userName";
            internal const string InitialPassword = "initialPassword";
            internal const string RoleID = "roleID";
        }
    }
}
