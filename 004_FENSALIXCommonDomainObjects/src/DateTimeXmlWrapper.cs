using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Wraps a single required DateTime value.
    /// </summary>
    public class DateTimeXmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "dateTime";

            public const string Value = "value";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeXmlWrapper"/> class.
        /// </summary>
        public DateTimeXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateTimeXmlWrapper"/> class.
        /// </summary>
        public DateTimeXmlWrapper(DateTime value)
        {
            // Stored as given, with its DateTimeKind unchanged.
            Value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public DateTime Value { get; private set; }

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
            Value = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object, and all child objets, to XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Always writes the value element, so the wrapper reads back what it wrote.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, Value);
        }
    }
}
