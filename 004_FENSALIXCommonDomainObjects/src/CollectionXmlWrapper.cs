using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    #region CollectionXmlWrapper<TCollection, TItem>

    /// <summary>
    /// Provides a class for Xml convertion of collections.
    /// </summary>
    public class CollectionXmlWrapper<TCollection, TItem> : XmlConvertableBase
        where TCollection : ICollection<TItem>
        where TItem : XmlConvertableBase
    {
        /// <summary>
        /// Uses the same root name as the versioned collection wrappers.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The Root
            /// </summary>
            internal const string Root = "collectionXmlWrapper";
        }

        private readonly TCollection _value;

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionXmlWrapper{TCollection, TItem}"/> class.
        /// </summary>
        public CollectionXmlWrapper()
        {
            // Needs TCollection to have a public parameterless constructor, or this fails at run
            // time.
            _value = Activator.CreateInstance<TCollection>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionXmlWrapper&lt;TCollection, TItem&gt;"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public CollectionXmlWrapper(/*not null*/ TCollection value)
        {
            // A null collection is refused, so Value is never null.
            Asserter.AssertIsNotNull("value", value);
            // Keeps the caller's collection itself; reading adds into it.
            _value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public /*not null*/ TCollection Value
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
        /// Reads an xml element <see cref="T:System.Xml.XmlReader"/>
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader"/> being read.</param>        
        public override void ReadXml(XmlReader xmlReader)
        {
            // Items read are added to _value, so items already in it are kept.
            CollectionXmlConverter.ReadXml<TItem>(
                xmlReader,
                _value);
        }

        /// <summary>
        /// Converts this object to Xml.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="T:System.Xml.XmlWriter"/> to write to.</param>        
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes every item in the collection.
            CollectionXmlConverter.WriteXml<TItem>(
                xmlWriter,
                _value);
        }
    }

    #endregion
}
