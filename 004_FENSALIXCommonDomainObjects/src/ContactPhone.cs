/*
 * Holds one phone number with an optional extension and a phone type, and trims and length-checks
 * the number parts as they are assigned. It reads and writes these three values as XML elements,
 * either under fixed tag names or under names built from a caller's prefix and a fixed suffix.
 * Formatting and parsing of the full number are handed to ContactUtility, while copying and
 * equality work directly on type, number and extension.
 */
using System;
using System.Diagnostics;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A phone number associated with a contact
    /// </summary>
    [DebuggerDisplay("ContactPhone: {Type} {Number} {Extension}")]
    public sealed class ContactPhone : XmlConvertableBase, IEquatable<ContactPhone>
    {
        #region Embedded Types

        private static class XmlTag
        {
            public const string Root = "contactPhone";
            public const string Number = "number";
            public const string Extension = "extension";
            public const string Type = "type";
        }

        /// <summary>
        /// Capitalized endings for the prefixed ReadXml and WriteXml overloads; prefix "home"
        /// yields "homeType", "homeNumber" and "homeExtension".
        /// </summary>
        private static class XmlTagSuffix
        {
            public const string Number = "Number";
            public const string Extension = "Extension";
            public const string Type = "Type";
        }

        #endregion

        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _number;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _extension;
        /// <summary>
        /// Evening is the starting type until a constructor argument or a later assignment replaces
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContactPhoneType _type = ContactPhoneType.Evening;

        #endregion 

        #region Constructors

        public ContactPhone() {} 

        public ContactPhone(ContactPhoneType type)
        {
            _type = type;
        }

        #endregion

        #region Static Properties

        public static readonly ContactPhone Empty = new ContactPhone(ContactPhoneType.Evening);

        #endregion

        #region Methods

        /// <summary>
        /// A null source gives null instead of failing, so an optional phone can be copied without
        /// a check first.
        /// </summary>
        public static ContactPhone CreateCopy(ContactPhone source)
        {
            if (source == null)
                return null;

            var contactPhone = new ContactPhone();
            contactPhone.CopyValues(source);
            return contactPhone;
        }

        /// <summary>
        /// The source must not be null, because its properties are read without a check. Values go
        /// straight into the fields, so the Number and Extension setters' trimming and length
        /// checks do not run again.
        /// </summary>
        public void CopyValues(ContactPhone source)
        {
            _type = source.Type;
            _number = source.Number;
            _extension = source.Extension;
        }

        #endregion 

        #region Properties

        /// <summary>
        /// Type is ignored, so a new instance with only its default type counts as empty, and null
        /// and "" are treated alike.
        /// </summary>
        public bool IsEmpty
        {
            get { return (string.IsNullOrEmpty(_number) && string.IsNullOrEmpty(_extension)); }
        }

        public ContactPhoneType Type
        {
            [DebuggerStepThrough]
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// This provides an integer value property to be bound in Xml. 
        /// To get/set the type as an enum this property is converted back 
        /// and forth to the <see cref="Type"/> property.
        /// </summary>
        public int TypeId
        {
            [DebuggerStepThrough]
            get { return (int)Type; }
            set { Type = EnumUtility.FromValue<ContactPhoneType>(value); }
        }

        public string Number
        {
            [DebuggerStepThrough]
            get { return _number; }
            set
            {
                // The 0 to 10 length limit is checked against what GetTrimmedString returns, not
                // the raw input, and that returned value is what gets stored.
                var trimmedVal = StringUtility.GetTrimmedString(value);
                var paramName = string.Format("Number: {0}", trimmedVal);
                Asserter.AssertIsValidString(paramName, trimmedVal, 0, 10, true);
                _number = trimmedVal;
            }
        }

        public string Extension
        {
            [DebuggerStepThrough]
            get { return _extension; }
            set 
            {
                var trimmedVal = StringUtility.GetTrimmedString(value);
                // Same pattern as Number, with an upper limit of 8 characters.
                Asserter.AssertIsValidString("Extension", trimmedVal, 0, 8, true);
                _extension = trimmedVal;
            }
        }

        [DebuggerStepThrough]
        public string ToFullNumber()
        {
            return ContactUtility.GetFormattedFullNumber(_number, _extension);
        }

        [DebuggerStepThrough]
        public string ToFullNumberWithType()
        {
            return ContactUtility.GetFormattedFullNumberWithType(_number, _extension, _type);
        }

        [DebuggerStepThrough]
        public string ToFullNumberWithType2()
        {
            return ContactUtility.GetFormattedFullNumberWithType2(_number, _extension, _type);
        }

        /// <summary>
        /// Both fields are out arguments, so whatever TryParseFormattedNumber assigns replaces
        /// number and extension even when it returns false, and these values skip the setters'
        /// trimming and length checks.
        /// </summary>
        public bool TryParse(string formattedNumber)
        {
            return ContactUtility.TryParseFormattedNumber(formattedNumber, out _number, out _extension);
        }

        #endregion

        #region XmlConvertableBase Overrides

        /// <summary>
        /// Gets the Xml tag that represents the root node for instances of this type.
        /// </summary>
        /// <value>The tag.</value>
        public static string XmlRootTag { get { return XmlTag.Root; } }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Reads the xml from the provided instance of the <see cref="XmlReader"/> class.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Each value is assigned through its property, so text read from XML is trimmed and
            // length-checked as a caller's assignment would be. Elements are read in the order
            // WriteXml writes them: type, number, extension.
            Type = XmlUtility.ReadRequiredElementAsEnumName<ContactPhoneType>(xmlReader, XmlTag.Type);
            Number = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Number);
            Extension = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Extension);
        }

        public void ReadXml(XmlReader xmlReader, string xmlTagPrefix)
        {
            // Each tag is the prefix joined to a suffix; with prefix "work" the reader expects
            // "workType", "workNumber" and "workExtension".
            Type = XmlUtility.ReadRequiredElementAsEnumName<ContactPhoneType>(xmlReader, xmlTagPrefix + XmlTagSuffix.Type);
            Number = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.Number);
            Extension = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.Extension);
        }

        /// <summary>
        /// Writes the xml to the provided instance of the <see cref="XmlWriter"/> class.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, Type);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Number, Number);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Extension, Extension);
        }

        public void WriteXml(XmlWriter xmlWriter, string xmlTagPrefix)
        {
            // A phone written with a given prefix has to be read back with that same prefix, since
            // only the prefixed ReadXml builds matching names.
            XmlUtility.WriteRequiredElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Type, Type);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Number, Number);
            XmlUtility.WriteOptionalElement(xmlWriter, xmlTagPrefix + XmlTagSuffix.Extension, Extension);
        }

        #endregion

        #region IEquatable<ContactPhone> Implementations

        /// <summary>
        /// Strings are compared with ordinal ==, so a null number and an empty number differ, as do
        /// values differing only in case.
        /// </summary>
        public bool Equals(ContactPhone other)
        {
            if (other == null)
                return false;

            return Type == other.Type &&
                Number == other.Number &&
                Extension == other.Extension;
        }

        #endregion
    }
}
