namespace FENSALIX.Framework
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Factory for deserializing dissimilar XmlConvertableBase instances from a string.
    /// </summary>
    public class XmlDeserializationFactory<TBase> where TBase : XmlConvertableBase
    {
        /// <summary>
        /// Registers that a particular type of XmlConvertableBase corresponds to the
        /// specified XML tag root.
        /// </summary>
        public void RegisterType(Type type)
        {
            // The type needs a public parameterless constructor. An instance is built only to read
            // XmlTagRoot, so the tag must not depend on constructor arguments.
            XmlConvertableBase xmlConvertableBase = (XmlConvertableBase)Activator.CreateInstance(type);
            string xmlTagRoot = xmlConvertableBase.XmlTagRoot;

            // Tags are the lookup keys, so each tag maps to exactly one type.
            if (_types.ContainsKey(xmlTagRoot))
            {
                throw new FENSALIXException("A class with an XmlTagRoot of  \"" + xmlTagRoot + "\" has already been resgisted. Duplicate registrations not allowed.");
            }

            _types.Add(xmlTagRoot, type);
        }

        /// <summary>
        /// Deserialize an XML string and populate items into an ICollection.
        /// </summary>
        public void Deserialize(ICollection<TBase> collection, string serializedRepresentation)
        {
            using (TextReader tr = new StringReader(serializedRepresentation))
            using (XmlReader xmlReader = new XmlTextReader(tr) { XmlResolver = null })
            {
                // MoveToContent skips the declaration, comments and whitespace. The root must then
                // be named "collection", or ReadStartElement throws.
                xmlReader.MoveToContent();
                ReadCollectionXml(xmlReader, collection, "collection");
            }
        }

        /// <summary>
        /// Reads the contents of the collection from an XML stream.
        /// </summary>
        public void ReadCollectionXml(XmlReader xmlReader, ICollection<TBase> collection, string xmlTagRoot)
        {
            // Some containers, such as ErrorList in the short message decode response, will
            // have an IsEmptyElement because in general there is no error code.
            if (xmlReader.IsEmptyElement)
            {
                // An empty element has no end tag, so ReadStartElement/ReadEndElement would fail.
                // Read just steps past it and the collection is left unchanged.
                xmlReader.Read();
                return;
            }

            // Items sit one level deeper than the root. The loop stops when the reader returns to
            // the root's depth, on its end tag, so every ReadItemXml call must consume one whole
            // item element.
            int rootDepth = xmlReader.Depth;

            xmlReader.ReadStartElement(xmlTagRoot);
            xmlReader.MoveToContent();
            while (xmlReader.Depth > rootDepth)
            {
                ReadItemXml(xmlReader, collection);
                xmlReader.MoveToContent();
            }

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an item from a "collection item" XML tag.
        /// </summary>
        public void ReadItemXml(XmlReader xmlReader, ICollection<TBase> collection)
        {
            string elementName = xmlReader.Name;

            // Every child must be a registered tag; unknown elements throw instead of being
            // skipped.
            if (_types.ContainsKey(elementName) == false)
            {
                throw new FENSALIXException("Unrecognized item node, \"" + elementName + "\".");
            }

            Type t = _types[elementName];
            // The registered type must derive from TBase, not only from XmlConvertableBase, or
            // this cast throws InvalidCastException.
            TBase xmlConvertableBase = (TBase)Activator.CreateInstance(t);
            xmlConvertableBase.ReadFullXml(xmlReader);
            collection.Add(xmlConvertableBase);
        }

        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
    }
}
