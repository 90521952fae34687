namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Serialized with a version number so older readers get only the elements their version knows.
    /// </summary>
    public class ServiceWriterWorker : XmlVersionConvertableBase, IPhoneticNameComparable
    {
        #region XmlTag private class definition...

        private static class XmlTag
        {
            public const string Root = "serviceWriterWorker";
            public const string ID = "id";
            public const string FirstName = "firstName";
            public const string LastName = "lastName";
            public const string DisplayName = "displayName";
            public const string EmailAddress = "emailAddress";
            public const string UserName = "userName";
            public const string LicenseNumber = "licenseNumber";
        }

        #endregion

        #region Members and Properties

        /// <summary>
        /// <para>
        /// Gets the worker's ID.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// <para>
        /// WorkerID uses the int type, not the Int32 type.
        /// </para>
        /// </remarks>
        public int ID { get; set; }

        /// <summary>
        /// <para>
        /// Gets the worker's first name.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String FirstName { get; set; }

        /// <summary>
        /// <para>
        /// Gets the worker's last name.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String LastName { get; set; }

        /// <summary>
        /// <para>
        /// Gets the display name.  Includes first name, last name,
        /// and username (if applicable).
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String DisplayName { get; set; }

        /// <summary>
        /// <para>
        /// Gets the e-mail address.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String EmailAddress { get; set; }

        /// <summary>
        /// <para>
        /// Gets the username.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String UserName { get; set; }

        /// <summary>
        /// <para>
        /// Gets the license number.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Read-write.
        /// </para>
        /// </remarks>
        public String LicenseNumber { get; set; }

        #endregion

        #region IPhoneticNameComparable Members

        /// <summary>
        /// <para>
        /// Gets metaphone identifier for the first name.
        /// </para>
        /// </summary>
        public MetaphoneIdentifier FirstNameMetaphoneID { get; set; }

        /// <summary>
        /// <para>
        /// Gets metaphone identifier for the last name.
        /// </para>
        /// </summary>
        public MetaphoneIdentifier LastNameMetaphoneID { get; set; }

        #endregion

        #region XmlSerializable Members

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public new static String XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// <para>
        /// Reads the xml representation of this instance from the given
        /// xml reader.
        /// </para>
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The read order must match WriteXml; the two metaphone identifiers always come last
            // and are read unconditionally.
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
            FirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FirstName);
            LastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LastName);
            DisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DisplayName);
            // EmailAddress is read as required only for version 10 and later, matching WriteXml;
            // older versions do not contain it.
            EmailAddress = versionNumber >= 10 ? XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EmailAddress) : null;
            UserName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UserName);
            LicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LicenseNumber);

            FirstNameMetaphoneID = new MetaphoneIdentifier();
            FirstNameMetaphoneID.ReadFullXml(xmlReader);

            LastNameMetaphoneID = new MetaphoneIdentifier();
            LastNameMetaphoneID.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// <para>
        /// Writes the xml representation of this instance to the given
        /// xml writer.
        /// </para>
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, FirstName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, LastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayName, DisplayName);
            // EmailAddress is written only for version 10 and later, UserName and LicenseNumber
            // only for version 14 and later; when writing an older version these elements are left
            // out.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.EmailAddress, versionNumber, 10, EmailAddress);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.UserName, versionNumber, 14, UserName);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LicenseNumber, versionNumber, 14, LicenseNumber);

            // Both metaphone identifiers are required; the reader always expects them, so a worker
            // without them cannot be written.
            Asserter.AssertIsNotNull("FirstNameMetaphoneID", FirstNameMetaphoneID);
            FirstNameMetaphoneID.WriteFullXml(xmlWriter);

            Asserter.AssertIsNotNull("LastNameMetaphoneID", LastNameMetaphoneID);
            LastNameMetaphoneID.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
