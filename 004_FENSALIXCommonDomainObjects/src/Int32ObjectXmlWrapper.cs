using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Pairs an int key with an optional XML-convertible object.
    /// </summary>
    public class Int32ObjectXmlWrapper<TValue> : XmlConvertableBase
        where TValue : XmlConvertableBase
    {
        /// <summary>
        /// Shares the root name with Int32ObjectXmlVersionedWrapper.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            public const string Root = "int32ObjectXmlWrapper";
            
            public const string Key = "key";

            public const string Value = "value";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32ObjectXmlWrapper&lt;TValue&gt;"/> class.
        /// </summary>
        public Int32ObjectXmlWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32ObjectXmlWrapper&lt;TValue&gt;"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public Int32ObjectXmlWrapper(int key, TValue value)        
        {
            // Value may be null; it is written as an optional element.
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>The key.</value>
        public int Key { get; private set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public TValue Value { get; private set; }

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
            Key = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Key);
            // Null when the value element is missing.
            Value = XmlUtility.ReadOptionalElement<TValue>(xmlReader, XmlTag.Value);                        
        }

        /// <summary>
        /// Converts this object, and all child objets, to XML.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Keep this order in step with ReadXml: key first, then value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Key, Key);
            // Leaves out the value element when Value is null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Value, Value);            
        }
    }
}
