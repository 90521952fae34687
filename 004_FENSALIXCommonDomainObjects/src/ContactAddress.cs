/*
 * Holds a postal address (two street lines, city, state code, zip, zip extension and country code)
 * together with an address type, and converts it to and from XML. Each text setter trims its input
 * and passes it through Asserter before storing it. The XML readers assign through those setters,
 * so loaded values get the same handling as values set in code. Elements are written either under
 * fixed tag names or under a caller-supplied prefix joined to a field suffix, which lets one
 * parent element carry several addresses side by side.
 */
using System;
using System.Diagnostics;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// New instances from the parameterless constructor get the Home type. No constructor sets a
    /// text field, so a fresh address has every text field null and IsEmpty returns true.
    /// </summary>
    public class ContactAddress : XmlVersionConvertableBase, IEquatable<ContactAddress>
    {
        #region Private Attributes

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _streetAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _streetAddress2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _city;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _stateCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _zip;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _zipExtension;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _countryCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContactAddressType _type = ContactAddressType.Home;

        #endregion

        #region Construction

        public ContactAddress()
        {
        }

        public ContactAddress(ContactAddressType type)
        {
            _type = type;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copy the contact address
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static ContactAddress CreateCopy(ContactAddress source)
        {
            // A null source gives a null copy rather than an exception, which is not the case for
            // CopyValues.
            if (source == null)
            {
                return null;
            }
            // The copy is always a plain ContactAddress, so copying a ContactCountyAddress drops
            // its County value.
            ContactAddress copy = new ContactAddress();
            copy.CopyValues(source);
            return copy;
        }

        /// <summary>
        /// Copy the values from the contact address.
        /// </summary>
        /// <param name="source"></param>
        public void CopyValues(ContactAddress source)
        {
            // Fields are assigned directly, so the setters' trimming and checks do not run here. A
            // null source throws NullReferenceException on the first read. All copied values are
            // strings or an enum, so the copy shares no mutable state with the source.
            _type = source.Type;
            _streetAddress = source.StreetAddress;
            _streetAddress2 = source.StreetAddress2;
            _city = source.City;
            _stateCode = source.StateCode;
            _zip = source.Zip;
            _zipExtension = source.ZipExtension;
            _countryCode = source._countryCode;
        }

        #endregion

        #region Public Properties

        public string CountryCode
        {
            [DebuggerStepThrough]
            get { return _countryCode; }
            set
            {
                // The value is trimmed before the check so the check and the stored field both see
                // the same trimmed text, and the field is assigned only after the check returns.
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("CountryCode", trimmedString, 0, 40, true);
                _countryCode = trimmedString;
            }
        }

        public ContactAddressType Type
        {
            [DebuggerStepThrough]
            get { return _type; }
            set { _type = value; }
        }

        public string StreetAddress
        {
            [DebuggerStepThrough]
            get { return _streetAddress; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("StreetAddress", trimmedString, 0, 40, true);
                _streetAddress = trimmedString;
            }
        }

        public string StreetAddress2
        {
            [DebuggerStepThrough]
            get { return _streetAddress2; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("StreetAddress2", trimmedString, 0, 40, true);
                _streetAddress2 = trimmedString;
            }
        }

        public string City
        {
            [DebuggerStepThrough]
            get { return _city; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                // Same trim-then-check pattern as CountryCode, but with 30 passed to the check
                // where the street lines pass 40.
                Asserter.AssertIsValidString("City", trimmedString, 0, 30, true);
                _city = trimmedString;
            }
        }

        public string StateCode
        {
            [DebuggerStepThrough]
            get { return _stateCode; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                // StateCode, Zip and ZipExtension pass 2, 5 and 4 to the same check, the smallest
                // values among the text fields.
                Asserter.AssertIsValidString("StateCode", trimmedString, 0, 2, true);
                _stateCode = trimmedString;
            }
        }

        public string Zip
        {
            [DebuggerStepThrough]
            get { return _zip; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Zip", trimmedString, 0, 5, true);
                _zip = trimmedString;
            }
        }

        public string ZipExtension
        {
            [DebuggerStepThrough]
            get { return _zipExtension; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("ZipExtension", trimmedString, 0, 4, true);
                _zipExtension = trimmedString;
            }
        }

        /// <summary>
        /// Indicates if the address is an empty address.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Type, CountryCode and ZipExtension do not affect the result, so an address
                // holding only a country code still reports empty. A value that is null or ""
                // counts as missing.
                return (
                    string.IsNullOrEmpty(_streetAddress) &&
                    string.IsNullOrEmpty(_streetAddress2) &&
                    string.IsNullOrEmpty(_city) &&
                    string.IsNullOrEmpty(_stateCode) &&
                    string.IsNullOrEmpty(_zip));
            }
        }

        /// <summary>
        /// Gets the zip formatted as five digits, a dash, and four digits.  Ex 02136-4803.
        /// </summary>
        public string FullZip
        {
            // Both parts are handed to ContactUtility exactly as stored, including null when a
            // part was never set.
            [DebuggerStepThrough]
            get { return ContactUtility.GetFormattedFullZip(_zip, _zipExtension); }
        }

        /// <summary>
        /// Parses the formattedZip into the Zip and ZipExtension.  Ex 02136-4803.
        /// </summary>
        /// <param name="formattedZip"></param>
        /// <returns></returns>
        public bool TryParseZip(string formattedZip)
        {
            // The parsed parts go straight into the fields through out arguments, so the Zip and
            // ZipExtension setters' trimming and checks are skipped. Because out arguments must be
            // assigned before the call returns, both fields are overwritten on every return,
            // including when parsing fails.
            return ContactUtility.TryParseFormattedZip(formattedZip, out _zip, out _zipExtension);
        }

        #endregion

        #region XmlConvertableBase Members

        /// <summary>
        /// The static copy lets callers compare a reader's element name against the root tag
        /// without creating an instance.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }
 
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // XmlReader is forward-only, so the elements must be read in the order WriteXml writes
            // them. Keep the two methods in step when adding a field. Assigning through the
            // properties means loaded text is trimmed and checked.
            StreetAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.StreetAddress);
            StreetAddress2 = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.StreetAddress2);
            City = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.City);
            StateCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.StateCode);
            Zip = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Zip);
            ZipExtension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ZipExtension);
            // Type is read last and is required. Its element holds the enum member name rather
            // than a number.
            Type = XmlUtility.ReadRequiredElementAsEnumName<ContactAddressType>(xmlReader, XmlTag.Type);
        }

        public virtual void ReadXml(System.Xml.XmlReader xmlReader, string xmlTagPrefix, int versionNumber)
        {
            // Tag names are the prefix plus a suffix. For example, the prefix "billing" turns the
            // StreetAddress suffix into "billingStreetAddress", so the caller must pass the same
            // prefix used when writing.
            StreetAddress = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.StreetAddress);
            StreetAddress2 = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.StreetAddress2);
            City = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.City);
            StateCode = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.StateCode);
            Zip = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.Zip);
            ZipExtension = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.ZipExtension);
            // The Type suffix is lowercase "type", so the prefix "billing" gives "billingtype"
            // here, unlike the capitalized suffixes of the other fields.
            Type = XmlUtility.ReadRequiredElementAsEnumName<ContactAddressType>(xmlReader, xmlTagPrefix + XmlTagSuffix.Type);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // The optional text elements are written in the same order ReadXml reads them.
            // CountryCode is not among them, so it does not survive a round trip through these
            // methods.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StreetAddress, StreetAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StreetAddress2, StreetAddress2);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.City, City);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StateCode, StateCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Zip, Zip);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ZipExtension, ZipExtension);
            // Type has a value in every instance, so it is written as a required element.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, Type);
        }

        public virtual void WriteXml(
            System.Xml.XmlWriter xmlWriter,
            string xmlTagPrefix,
            int versionNumber)
        {
            // Mirrors the unprefixed writer field for field. Each tag is prefix plus suffix, and
            // the reader must use the same prefix to find these elements.
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.StreetAddress, StreetAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.StreetAddress2, StreetAddress2);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.City, City);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.StateCode, StateCode);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Zip, Zip);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.ZipExtension, ZipExtension);
            XmlUtility.WriteRequiredElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Type, Type);
        }

        #endregion

        #region IEquatable<ContactAddress> Members

        /// <summary>
        /// Determine whether or not another contact address is equal to this object.
        /// </summary>
        /// <param name="other">The contact address to compare this one to.</param>
        /// <returns>True if they are the same, false if not.</returns>
        public bool Equals(ContactAddress other)
        {
            // A null argument is never equal, so a.Equals(null) returns false instead of throwing.
            if (other == null)
            {
                return (false);
            }
            // String == is an ordinal, case-sensitive comparison, so "Main St" and "MAIN ST"
            // differ, and null is not equal to "". CountryCode is not part of the comparison.
            return (
                (StreetAddress == other.StreetAddress) &&
                (StreetAddress2 == other.StreetAddress2) &&
                (City == other.City) &&
                (StateCode == other.StateCode) &&
                (Zip == other.Zip) &&
                (ZipExtension == other.ZipExtension) &&
                (Type == other.Type));
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Fixed element names used by the unprefixed ReadXml and WriteXml overloads.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "contactAddress";
            public const string StreetAddress = "streetAddress";
            public const string StreetAddress2 = "streetAddress2";
            public const string City = "city";
            public const string StateCode = "stateCode";
            public const string Zip = "zip";
            public const string ZipExtension = "zipExtension";
            public const string Type = "type";
        }

        /// <summary>
        /// Suffixes appended to a caller's prefix. They are capitalized so a prefix like "home"
        /// reads as "homeCity", except Type, which stays lowercase.
        /// </summary>
        private static class XmlTagSuffix
        {
            public const string StreetAddress = "StreetAddress";
            public const string StreetAddress2 = "StreetAddress2";
            public const string City = "City";
            public const string StateCode = "StateCode";
            public const string Zip = "Zip";
            public const string ZipExtension = "ZipExtension";
            public const string Type = "type";
        }

        #endregion
    }
}
