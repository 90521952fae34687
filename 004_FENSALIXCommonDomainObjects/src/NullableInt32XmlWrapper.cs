using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Unlike Int32XmlWrapper, the value here may be missing and reads back as null.
    /// </summary>
    public class NullableInt32XmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            public const string Root = "nullableInt32";

            public const string Value = "value";
        }

        /// <summary>
        /// Null until set, and null is a valid value to keep.
        /// </summary>
        private int? _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="NullableInt32XmlWrapper"/> class.
        /// </summary>
        public NullableInt32XmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NullableInt32XmlWrapper"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public NullableInt32XmlWrapper(int? value)        
        {
            // Null is accepted and is written by leaving the element out.
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public int? Value
        {
            get { return _value; }
        }

        /// <summary>
        /// When overridden in a derived class, gets the expected root of the Xml document.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads an xml element <see cref="T:System.Xml.XmlReader"/>
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader"/> being read.</param>        
        public override void ReadXml(XmlReader xmlReader)
        {
            // A missing value element reads as null rather than failing.
            _value = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object to Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Leaves out the value element when the value is null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Value, _value);
        }
    }
}
