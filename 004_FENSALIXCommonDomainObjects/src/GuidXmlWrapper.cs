using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a Guid.
    /// </summary>
    public class GuidXmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "guid";

            public const string Value = "value";
        }

        /// <summary>
        /// Guid.Empty until set by the constructor or by ReadXml.
        /// </summary>
        private Guid _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="GuidXmlWrapper"/> class.
        /// </summary>
        public GuidXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GuidXmlWrapper"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public GuidXmlWrapper(Guid value)
        {
            // Stored as given; Guid.Empty is accepted.
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public Guid Value { get { return _value; } }

        /// <summary>
        /// When overridden in a derived class, gets the expected root of the Xml document.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Reads an xml element and sets the object's properties based on the value contained in the element.
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader"/> being read.</param>        
        public override void ReadXml(XmlReader xmlReader)
        {
            // The value element must be present; reading fails without it.
            _value = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object, and all child objets, to XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Always writes the value element, so the wrapper reads back what it wrote.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, _value);
        }
    }
}
