using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a Boolean.
    /// </summary>
    public class BooleanXmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The boolean XML tag root.
            /// </summary>
            public const string Root = "boolean";

            public const string Value = "value";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanXmlWrapper"/> class.
        /// </summary>
        public BooleanXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BooleanXmlWrapper"/> class.
        /// </summary>
        /// <param name="value">The value of the boolean.</param>
        public BooleanXmlWrapper(/*not null*/ Boolean value)
        {
            // Value is a plain bool, so a wrapper made without an argument holds false.
            Value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The bool value.</value>
        public /*not null*/ Boolean Value { get; private set; }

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
            Value = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Converts this object, and all child objets, to XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Always writes the value element, so output can always be read back by ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, Value);
        }
    }
}
