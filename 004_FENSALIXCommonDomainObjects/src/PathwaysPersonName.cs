using System;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The class for holding a person's name in Pathways.
    /// </summary>
    public sealed class PathwaysPersonName : XmlConvertableBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _firstName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _middleName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _suffix;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _salutation;

        #region PathwaysPersonName Methods

        /// <summary>
        /// The first name
        /// </summary>
        public string FirstName
        {
            [DebuggerStepThrough()]
            get { return _firstName; }
            set
            {
                // Every setter trims before validating, so stored names never carry surrounding
                // whitespace.
                string trimmed = StringUtility.GetTrimmedString(value);
                // Length 0 up to int.MaxValue is allowed; the final argument to the assert decides
                // whether null is accepted.
                Asserter.AssertIsValidString("FirstName", trimmed, 0, int.MaxValue, true);
                _firstName = trimmed;
            }
        }

        /// <summary>
        /// The last name
        /// </summary>
        public string LastName
        {
            [DebuggerStepThrough()]
            get { return _lastName; }
            set
            {
                string trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("LastName", trimmed, 0, int.MaxValue, true);
                _lastName = trimmed;
            }
        }

        /// <summary>
        /// The middle name
        /// </summary>
        public string MiddleName
        {
            [DebuggerStepThrough()]
            get { return _middleName; }
            set
            {
                string trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("MiddleName", trimmed, 0, int.MaxValue, true);
                _middleName = trimmed;
            }
        }

        /// <summary>
        /// The suffix
        /// </summary>
        public string Suffix
        {
            [DebuggerStepThrough()]
            get { return _suffix; }
            set
            {
                string trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Suffix", trimmed, 0, int.MaxValue, true);
                _suffix = trimmed;
            }
        }

        /// <summary>
        /// The Salutation
        /// </summary>
        public string Salutation
        {
            [DebuggerStepThrough()]
            get { return _salutation; }
            set
            {
                string trimmed = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Salutation", trimmed, 0, int.MaxValue, true);
                _salutation = trimmed;
            }
        }

        #endregion PathwaysPersonName Methods

        #region IXmlConvertable Members

        /// <summary>
        /// This is the root tag to write out when writing the full xml.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.DefaultRoot; }
        }

        /// <summary>
        /// This will read only the item from the XmlReader.
        /// Note: The XmlReader passed in should be located at an opening element tag.
        /// </summary>
        /// <param name="xmlReader">The xmlReader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Element order must match WriteXml; every field is optional, so missing ones become
            // whatever the trimming helper returns for null.
            FirstName = xmlReader.ReadOptionalElement(XmlTag.FirstName);
            MiddleName = xmlReader.ReadOptionalElement(XmlTag.MiddleName);
            LastName = xmlReader.ReadOptionalElement(XmlTag.LastName);
            Suffix = xmlReader.ReadOptionalElement(XmlTag.Suffix);
            Salutation = xmlReader.ReadOptionalElement(XmlTag.Salutation);
            // Skips any unknown trailing elements up to the closing companyPersonName tag, so
            // newer XML with extra fields still reads.
            xmlReader.SkipToEndElement(XmlTagRoot);
        }

        /// <summary>
        /// This will read only the item from the XmlReader.
        /// Note: The XmlReader passed in should be located at an opening element tag.
        /// </summary>
        /// <param name="xmlReader">The xmlReader to read from.</param>
        /// <param name="xmlTagPrefix">The prefix to add to the front of the tag root when reading.</param>
        public void ReadXml(XmlReader xmlReader, string xmlTagPrefix)
        {
            // Prefixed form for embedding a name inside another element, e.g. prefix "contact"
            // reads contactFirstName; unlike the other overload it does not skip to an end tag.
            FirstName = xmlReader.ReadOptionalElement(xmlTagPrefix + XmlTagSuffix.FirstName);
            MiddleName = xmlReader.ReadOptionalElement(xmlTagPrefix + XmlTagSuffix.MiddleName);
            LastName = xmlReader.ReadOptionalElement(xmlTagPrefix + XmlTagSuffix.LastName);
            Suffix = xmlReader.ReadOptionalElement(xmlTagPrefix + XmlTagSuffix.Suffix);
            Salutation = xmlReader.ReadOptionalElement(xmlTagPrefix + XmlTagSuffix.Salutation);
        }

        /// <summary>
        /// This will write only the item to the XmlWriter.
        /// Note: The root of the xml written should not come from here.
        /// </summary>
        /// <param name="xmlWriter">The xmlWriter to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(XmlTag.FirstName, FirstName);
            xmlWriter.WriteOptionalElement(XmlTag.MiddleName, MiddleName);
            xmlWriter.WriteOptionalElement(XmlTag.LastName, LastName);
            xmlWriter.WriteOptionalElement(XmlTag.Suffix, Suffix);
            xmlWriter.WriteOptionalElement(XmlTag.Salutation, Salutation);
        }

        /// <summary>
        /// This will write only the item to the XmlWriter.
        /// Note: The root of the xml written should not come from here.
        /// </summary>
        /// <param name="xmlWriter">The xmlWriter to write to.</param>
        /// <param name="xmlTagPrefix">The prefix to add to the front of the tag root when writing.</param>
        public void WriteXml(XmlWriter xmlWriter, string xmlTagPrefix)
        {
            // Must use the same prefix the reader uses, or the optional reads silently find
            // nothing.
            xmlWriter.WriteOptionalElement(xmlTagPrefix + XmlTagSuffix.FirstName, FirstName);
            xmlWriter.WriteOptionalElement(xmlTagPrefix + XmlTagSuffix.MiddleName, MiddleName);
            xmlWriter.WriteOptionalElement(xmlTagPrefix + XmlTagSuffix.LastName, LastName);
            xmlWriter.WriteOptionalElement(xmlTagPrefix + XmlTagSuffix.Suffix, Suffix);
            xmlWriter.WriteOptionalElement(xmlTagPrefix + XmlTagSuffix.Salutation, Salutation);
        }
        #endregion IXmlConvertable Members

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The root tag differs from the class name; renaming it breaks existing XML.
            /// </summary>
            public const string DefaultRoot = "companyPersonName";
            public const string FirstName = "firstName";
            public const string MiddleName = "middleName";
            public const string LastName = "lastName";
            public const string Suffix = "suffix";
            public const string Salutation = "salutation";
        }

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTagSuffix
        {
            public const string FirstName = "FirstName";
            public const string MiddleName = "MiddleName";
            public const string LastName = "LastName";
            public const string Suffix = "Suffix";
            public const string Salutation = "Salutation";
        }
    }
}
