using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Pairs a long key with an optional string.
    /// </summary>
    public class Int64StringXmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the XML form; changing them breaks reading of XML already written.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            public const string Root = "int64StringXmlWrapper";
            
            public const string Key = "key";

            public const string Value = "value";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int64StringXmlWrapper"/> class.
        /// </summary>
        public Int64StringXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int64StringXmlWrapper"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public Int64StringXmlWrapper(long key, string value)        
        {
            // Value may be null; it is written as an optional element.
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        public long Key { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; private set; }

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
            // The key is read first because it comes first in the written XML.
            Key = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.Key);
            // Null when the value element is missing.
            Value = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Value);                        
        }

        /// <summary>
        /// Converts this object, and all child objets, to XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Keep this order in step with ReadXml: key first, then value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Key, Key);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Value, Value);            
        }
    }
}
