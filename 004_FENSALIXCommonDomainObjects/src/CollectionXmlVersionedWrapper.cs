using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a class for Xml convertion of collections.
    /// </summary>
    public class CollectionXmlVersionedWrapper<TCollection, TItem> : XmlVersionConvertableBase
        where TCollection : ICollection<TItem>
        where TItem : XmlVersionConvertableBase
    {
        /// <summary>
        /// Uses the same root name as the other collection wrappers, so their XML looks alike.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            internal const string Root = "collectionXmlWrapper";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionXmlVersionedWrapper{TCollection, TItem}"/> class.
        /// </summary>
        public CollectionXmlVersionedWrapper()
        {
            // Needs TCollection to have a public parameterless constructor, or this fails at run
            // time.
            Value = Activator.CreateInstance<TCollection>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionXmlVersionedWrapper&lt;TCollection, TItem&gt;"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public CollectionXmlVersionedWrapper(/*not null*/ TCollection value)
        {
            // A null collection is refused, so Value is never null.
            Asserter.AssertIsNotNull("value", value);
            // Keeps the caller's collection itself; reading adds into it.
            Value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public /*not null*/ TCollection Value { get; private set; }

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
            // Items read from the XML are added to the existing Value, so items already in it are
            // kept.
            CollectionXmlConverter.ReadVersionXml<TItem>(xmlReader, versionNumber, Value);
        }

        /// <summary>
        /// Converts this object, and all child objets, to the specified version Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>
        /// <param name="versionNumber">The version number of the Xml document to write.</param>        
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Every item is written in the requested version format.
            CollectionXmlConverter.WriteVersionXml<TItem>(xmlWriter, versionNumber, Value);
        }
    }
}
