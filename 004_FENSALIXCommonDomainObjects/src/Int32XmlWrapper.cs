using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a int32.
    /// </summary>
    public class Int32XmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            public const string Root = "int32";
            
            public const string Value = "value";
        }

        /// <summary>
        /// Zero until set by the constructor or by ReadXml.
        /// </summary>
        private int _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32XmlWrapper"/> class.
        /// </summary>
        public Int32XmlWrapper() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32XmlWrapper"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public Int32XmlWrapper(int value)        
        {
            // Stored as given; any int is valid.
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public int Value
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
            // The value element must be present; reading fails without it.
            _value = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object to Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Always writes the value element, so the wrapper reads back what it wrote.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, _value);
        }
    }
}
