using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a byte array.
    /// </summary>
    public class ByteArrayXmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            public const string Root = "byteArray";

            public const string Value = "value";
        }

        /// <summary>
        /// Null for a wrapper made without arguments until ReadXml sets it.
        /// </summary>
        private byte[] _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="ByteArrayXmlWrapper"/> class.
        /// </summary>
        public ByteArrayXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ByteArrayXmlWrapper"/> class.
        /// </summary>
        public ByteArrayXmlWrapper(byte[] value)
        {
            // Keeps the caller's array itself, so later changes to that array show up in Value.
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public byte[] Value
        {
            get { return _value; }
        }

        /// <summary>
        /// When overridden in a derived class, gets the expected root of the Xml document.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Reads an xml element <see cref="T:System.Xml.XmlReader"/>
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader"/> being read.</param>        
        public override void ReadXml(XmlReader xmlReader)
        {
            // Replaces the array; the value element must be present.
            _value = XmlUtility.ReadRequiredElementAsByteArray(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object to Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes the value element as required, even if the array is null.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, _value);
        }
    }
}
