/*
 * Carries a contact's company name and first and last names, and marks the contact as an
 * individual whenever no company name is set. The flag is recomputed on each CompanyName
 * assignment, including the one made while reading XML, and is not written to XML itself.
 */
using System.Diagnostics;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A simple model representing a <see cref="Contact"/> at rest.
    /// </summary>
    [DebuggerDisplay("ContactSimple: {DisplayName}")]
    public sealed class ContactSimple : XmlConvertableBase
    {
        #region Embedded Types

        /// <summary>
        /// Cached xml tags for reading and writing xml.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The root xml tag.
            /// </summary>
            public const string Root = "contactSimple";

            /// <summary>
            /// The company name xml tag.
            /// </summary>
            public const string CompanyName = "companyName";

            /// <summary>
            /// The first name xml tag.
            /// </summary>
            public const string FirstName = "firstName";

            /// <summary>
            /// The last name xml tag.
            /// </summary>
            public const string LastName = "lastName";
        }

        #endregion

        #region Property Fields

        /// <summary>
        /// The <see cref="CompanyName"/> field.
        /// </summary>
        private string _companyName;
        #endregion

        #region Constructors

        /// <summary>
        /// IsIndividual is set explicitly because an auto-property starts false, while a missing
        /// company name means an individual.
        /// </summary>
        public ContactSimple() { this.IsIndividual = true; }

        /// <summary>
        /// CompanyName goes through its setter, so IsIndividual follows it: a null or empty company
        /// name gives true, and any other value gives false.
        /// </summary>
        public ContactSimple(string companyName, string firstName, string lastName)
        {
            this.CompanyName = companyName;
            this.FirstName = firstName;
            this.LastName = lastName;
        }

        #endregion

        #region Properties

        public string DisplayName
        {
            // ContactUtility.GetDisplayName builds this again on every read, so it always reflects
            // the current names.
            get { return ContactUtility.GetDisplayName(this); }
        }

        public bool IsIndividual { get; private set; }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                // Only null and "" count as no company, so a name made of a single space makes
                // IsIndividual false.
                IsIndividual = string.IsNullOrEmpty(_companyName);
            }
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }
        #endregion

        #region XmlConvertableBase Implementations

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Reading through the CompanyName property keeps IsIndividual in step with the XML
            // that was just read.
            this.CompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CompanyName);
            this.FirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
            this.LastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyName, this.CompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, this.LastName);
        }

        #endregion
    }
}
