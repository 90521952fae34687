using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of a generic List.
    /// </summary>
    public class ListXmlVersionedWrapper<TItem> : XmlVersionConvertableBase
        where TItem : XmlVersionConvertableBase
    {
        /// <summary>
        /// Uses the same root name as CollectionXmlVersionedWrapper, so the two produce the same
        /// XML form.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            internal const string Root = "collectionXmlWrapper";
        }

        /// <summary>
        /// Readonly so the reference never changes, but the collection's contents do change when
        /// reading.
        /// </summary>
        private readonly ICollection<TItem> _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListXmlVersionedWrapper&lt;TItem&gt;"/> class.
        /// </summary>
        public ListXmlVersionedWrapper()
        {
            // Defaults to an empty List so ReadXml always has somewhere to add items.
            _value = new List<TItem>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListXmlVersionedWrapper&lt;TItem&gt;"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public ListXmlVersionedWrapper(/*not null*/ ICollection<TItem> value)
        {
            // A null collection is refused, so Value is never null.
            Asserter.AssertIsNotNull("value", value);
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public /*not null*/ ICollection<TItem> Value
        {
            get { return _value; }
        }

        /// <summary>
        /// The xml root tag.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }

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
            // Items read are added to the existing collection, so items already in it are kept.
            CollectionXmlConverter.ReadVersionXml<TItem>(
                xmlReader,
                versionNumber,
                _value);
        }

        /// <summary>
        /// Converts this object, and all child objets, to the specified version Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>
        /// <param name="versionNumber">The version number of the Xml document to write.</param>        
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Every item is written in the requested version format.
            CollectionXmlConverter.WriteVersionXml<TItem>(
                xmlWriter,
                versionNumber,
                _value);
        }
    }
}
