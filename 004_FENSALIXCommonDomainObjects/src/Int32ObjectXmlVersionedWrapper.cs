using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Pairs an int key with an optional versioned object.
    /// </summary>
    public class Int32ObjectXmlVersionedWrapper<TValue> : XmlVersionConvertableBase
        where TValue : XmlVersionConvertableBase
    {
        /// <summary>
        /// Shares the root name with the unversioned Int32ObjectXmlWrapper.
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
        /// Initializes a new instance of the <see cref="Int32ObjectXmlVersionedWrapper&lt;TValue&gt;"/> class.
        /// </summary>
        public Int32ObjectXmlVersionedWrapper() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Int32ObjectXmlVersionedWrapper&lt;TValue&gt;"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public Int32ObjectXmlVersionedWrapper(int key, TValue value)        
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
        /// Reads an xml element the specified version.
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader"/> being read.</param>
        /// <param name="versionNumber">The version number of the Xml document being read.</param>        
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The key is read first because it comes first in the written XML.
            Key = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Key);
            // Null when the value element is missing.
            Value = XmlUtility.ReadOptionalVersionedElement<TValue>(xmlReader, XmlTag.Value, versionNumber);                        
        }

        /// <summary>
        /// Converts this object, and all child objets, to the specified version Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>
        /// <param name="versionNumber">The version number of the Xml document to write.</param>        
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Keep this order in step with ReadXml: key first, then value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Key, Key);
            // Leaves out the value element when Value is null.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.Value, versionNumber, Value);            
        }
    }
}
