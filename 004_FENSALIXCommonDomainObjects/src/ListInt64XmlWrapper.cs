using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a List Int64.
    /// </summary>
    public class ListInt64XmlWrapper : XmlConvertableBase
    {
        /// <summary>
        /// The root name differs from the generic collection wrappers, so their XML is not
        /// interchangeable.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            internal const string Root = "listInt64XmlWrapper";
        }

        /// <summary>
        /// Readonly reference; the contents change when ReadXml adds items.
        /// </summary>
        private readonly List<long> _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListInt64XmlWrapper"/> class.
        /// </summary>
        public ListInt64XmlWrapper()
        {
            // Starts empty so ReadXml always has a list to add into.
            _value = new List<long>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListInt64XmlWrapper"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public ListInt64XmlWrapper(/*not null*/ List<long> value)
        {
            // A null list is refused, so Value is never null.
            Asserter.AssertIsNotNull("value", value);
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public /*not null*/ List<long> Value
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
            // Items read are added to the existing list, so items already in it are kept.
            CollectionXmlConverter.ReadXml(xmlReader, _value);
        }

        /// <summary>
        /// Converts this object to Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes every long in the list.
            CollectionXmlConverter.WriteXml(xmlWriter, _value);
        }
    }
}
