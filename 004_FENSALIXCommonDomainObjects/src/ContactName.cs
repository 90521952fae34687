/*
 * Holds a person's title, first name, last name and middle initial, trimming and checking each
 * part as it is assigned, and turns them to and from XML elements. Reading goes through the
 * property setters, so parsed values get the same trimming and checks as values set in code.
 * Writing uses the stored values unchanged. Each XML method has a plain form with fixed tag names
 * and a prefixed form that builds names from a caller's prefix, so one XML parent can hold several
 * names. Equality and emptiness look at all four parts.
 */
using System;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class represents a person's name, including title.
    /// </summary>
    [DebuggerDisplay("ContactName: {FirstName} {LastName}")]
    public class ContactName : XmlConvertableBase, IEquatable<ContactName>
    {
        /// <summary>
        /// Tag names for the plain ReadXml and WriteXml forms, where the name parts sit under their
        /// own root element.
        /// </summary>
        private static class XmlTag
        {
            public const string DefaultRoot = "contactName";
            public const string Title = "title";
            public const string FirstName = "firstName";
            public const string LastName = "lastName";
            public const string MiddleInitial = "middleInitial";
        }

        /// <summary>
        /// Capitalized so that a prefix plus a suffix gives camel-case names, e.g. prefix "billing"
        /// gives "billingTitle" and "billingFirstName".
        /// </summary>
        private static class XmlTagSuffix
        {
            public const string Title = "Title";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string MiddleInitial = "MiddleInitial";
        }

        #region "Unit Variables"

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _firstName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _middleInitial;

        #endregion
        #region "Public Functions"

        /// <summary>
        /// Writes the fields directly, so the setters' trimming and checks are skipped; the values
        /// are taken as already valid. A null source throws NullReferenceException on the first
        /// read.
        /// </summary>
        public void CopyValues(ContactName source)
        {
            _title = source.Title;
            _firstName = source.FirstName;
            _lastName = source.LastName;
            _middleInitial = source.MiddleInitial;
        }

        #endregion
        #region "Public Properties"

        /// <summary>
        /// Null and empty strings count the same, so a name with every part null or "" is empty,
        /// while a lone title "Mr" makes it non-empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (String.IsNullOrEmpty(_title)
                        && String.IsNullOrEmpty(_firstName)
                        && String.IsNullOrEmpty(_lastName)
                        && String.IsNullOrEmpty(_middleInitial));
            }
        }

        /// <summary>
        /// The person's title, if there is one.
        /// </summary>
        public string Title
        {
            [DebuggerStepThrough]
            get { return _title; }
            set
            {
                // Trims before checking, so surrounding spaces don't count toward the bounds
                // passed on the next line.
                string safeValue = StringUtility.GetTrimmedString(value);
                // Bounds 0 and 5 go to the check, with the same pattern as the other setters (50,
                // 50 and 1).
                Asserter.AssertIsValidString("Title", safeValue, 0, 5, true);
                _title = safeValue;
            }
        }

        /// <summary>
        /// The person's first name.
        /// </summary>
        public string FirstName
        {
            [DebuggerStepThrough]
            get { return _firstName; }
            set
            {
                string safeValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("FirstName", safeValue, 0, 50, true);
                _firstName = safeValue;
            }
        }

        /// <summary>
        /// The person's last name.
        /// </summary>
        public string LastName
        {
            [DebuggerStepThrough]
            get { return _lastName; }
            set
            {
                string safeValue = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("LastName", safeValue, 0, 50, true);
                _lastName = safeValue;
            }
        }

        /// <summary>
        /// The person's middle initial, if there is one.
        /// </summary>
        public string MiddleInitial
        {
            [DebuggerStepThrough]
            get { return _middleInitial; }
            set
            {
                string safeValue = StringUtility.GetTrimmedString(value);
                // The bound of 1 here matches a single-letter initial.
                Asserter.AssertIsValidString("MiddleInitial", safeValue, 0, 1, true);
                _middleInitial = safeValue;
            }
        }

        /// <summary>
        /// The person's full name.
        /// </summary>
        public string FullName
        {
            // Passes the raw fields, so the name format comes from ContactUtility alone.
            [DebuggerStepThrough]
            get { return ContactUtility.GetFullName(_firstName, _middleInitial, _lastName); }
        }

        /// <summary>
        /// The person's full name, no middle initial.
        /// </summary>
        public string FullNameWithoutMiddleInitial
        {
           [DebuggerStepThrough]
            get { return ContactUtility.GetFullName(_firstName, _lastName); }
        }


        public string FullNameReverse
        {
            [DebuggerStepThrough]
            get { return ContactUtility.GetFullNameReverse(_firstName, _middleInitial, _lastName); }
        }

        #endregion
        #region "IXmlConvertableContract Implementation"

        public override string XmlTagRoot
        {
            // Root element name used by the base class for the plain XML form.
            get { return XmlTag.DefaultRoot; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same order WriteXml writes them; keep both methods in step
            // when a part is added or reordered.
            Title = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Title);
            FirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
            LastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
            MiddleInitial = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MiddleInitial);
        }

        public void ReadXml(XmlReader xmlReader, string xmlTagPrefix)
        {
            // Tag names come from joining the prefix and suffix, e.g. "shipping" + "LastName"
            // gives "shippingLastName"; they must match the names used by the prefixed WriteXml.
            Title = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.Title);
            FirstName = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.FirstName);
            LastName = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.LastName);
            MiddleInitial = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.MiddleInitial);
        }

        /// <summary>
        /// Write out the XML to the writer.
        /// </summary>
        /// <param name="xmlWriter">The writer to write the XML to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Uses the optional-element helper for each part, so a part that was never set can
            // still be written and read back through ReadOptionalElement.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Title, Title);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FirstName, FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastName, LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MiddleInitial, MiddleInitial);
        }

        public void WriteXml(XmlWriter xmlWriter, string xmlTagPrefix)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Title, Title);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.FirstName, FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.LastName, LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.MiddleInitial, MiddleInitial);
        }

        #endregion
        #region IEquatable<ContactName> Members

        /// <summary>
        /// Compares the four parts with string ==, which is ordinal and case-sensitive, so "Smith"
        /// and "smith" differ. Since the setters trim, "Smith " set through LastName matches
        /// "Smith".
        /// </summary>
        public bool Equals(ContactName other)
        {
            if (other == null) return false;

            return (Title == other.Title
                    && FirstName == other.FirstName
                    && LastName == other.LastName
                    && MiddleInitial == other.MiddleInitial);
        }

        #endregion
    }
}
