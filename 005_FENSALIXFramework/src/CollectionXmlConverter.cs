using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework
{
    /// <summary>
    /// provides a complete xml serialization and deserialization solution for all .NET collections
    /// so that they can easily be manipulated by data contracts
    /// </summary>
    public static class CollectionXmlConverter
    {
        /// <summary>
        /// Default XML element names.
        /// </summary>
        public static class XmlTag
        {
            /// <summary>
            /// Default name of XML element that represents the root of the collection.
            /// This root element is optional when calling most of the Clone, Read and Write
            /// methods, however it is required when calling their *Full* counterparts.
            /// </summary>
            public const string DefaultRoot = "collection";
            /// <summary>
            /// Default name of XML element that represents each item of a collection.
            /// </summary>
            public const string DefaultItem = "item";
            /// <summary>
            /// Default name of XML element that represents the name (key) of an item in a collection.
            /// </summary>
            public const string DefaultName = "name";
            /// <summary>
            /// Default name of XML element that represents the value of an item in a collection.
            /// </summary>
            public const string DefaultValue = "value";
        }

        /// <summary>
        /// Returns a copy of the provided collection made by serializing and deserializing it
        /// </summary>
        public static TCollection Clone<TCollection, TItem>(TCollection original)
            where TCollection : ICollection<TItem>, new()
            where TItem : XmlConvertableBase
        {
            // Writes a "collection" root element, which the Deserialize call below requires.
            string serializedCollection = Serialize<TItem>(original);
            TCollection clonedCollection = new TCollection();
            Deserialize<TItem>(clonedCollection, serializedCollection);

            return clonedCollection;
        }

        /// <summary>
        /// Returns a copy of the provided collection made by serializing and deserializing it
        /// </summary>
        public static TCollection Clone<TCollection>(TCollection original)
            where TCollection : ICollection<string>, new()
        {
            // Uses the string-collection overloads, which use the default "collection" root and
            // "item" element names.
            string serializedCollection;
            using (StringWriter strWriter = new StringWriter(new StringBuilder()))
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(strWriter))
                {
                    WriteFullXml(xmlWriter, original);
                }
                serializedCollection = strWriter.ToString();
            }

            TCollection clonedCollection = new TCollection();
            using (StringReader strReader = new StringReader(serializedCollection))
            {
                using (XmlReader xmlReader = XmlReader.Create(strReader))
                {
                    // MoveToContent skips the XML declaration so the reader sits on the root
                    // element, as ReadFullXml expects.
                    xmlReader.MoveToContent();
                    ReadFullXml(xmlReader, clonedCollection);
                }
            }

            return clonedCollection;
        }

        /// <summary>
        /// Returns the serialized version of the provided collection
        /// </summary>
        public static string Serialize<T>(ICollection<T> collection)
            where T : XmlConvertableBase
        {
            StringWriter stringWriter = new StringWriter();
            // No settings are given, so the output has no XML declaration and no indenting.
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            WriteFullXml(xmlWriter, collection);

            // The string is read before Close; the writer holds no open element by then, because
            // WriteFullXml writes both start and end tags.
            string recordSet = stringWriter.ToString();

            xmlWriter.Close();
            stringWriter.Close();

            return recordSet;
        }

        /// <summary>
        /// Returns the serialized version of the provided collection
        /// </summary>
        public static string Serialize<T>(ICollection<T> collection, int versionNumber)
            where T : XmlVersionConvertableBase
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            WriteFullVersionXml(xmlWriter, versionNumber, collection);

            string recordSet = stringWriter.ToString();

            xmlWriter.Close();
            stringWriter.Close();

            return recordSet;
        }

        /// <summary>
        /// Returns the serialized version of the provided collection
        /// </summary>
        public static string Serialize<T>(ICollection<T> collection, string xmlTagRoot)
            where T : XmlConvertableBase
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            WriteFullXml<T>(xmlWriter, collection, xmlTagRoot);

            string recordSet = stringWriter.ToString();

            xmlWriter.Close();
            stringWriter.Close();

            return recordSet;
        }

        /// <summary>
        /// Returns the serialized version of the provided collection
        /// </summary>
        public static string Serialize<T>(ICollection<T> collection, int versionNumber, string xmlTagRoot)
            where T : XmlVersionConvertableBase
        {
            StringWriter stringWriter = new StringWriter();
            XmlWriter xmlWriter = new XmlTextWriter(stringWriter);

            WriteFullVersionXml<T>(xmlWriter, versionNumber, collection, xmlTagRoot);

            string recordSet = stringWriter.ToString();

            xmlWriter.Close();
            stringWriter.Close();

            return recordSet;
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void WriteFullVersionXml<T>(XmlWriter xmlWriter, int versionNumber, int introducedVersionNumber, ICollection<T> collection)
            where T : XmlVersionConvertableBase
        {
            // Writes nothing at all, not even an empty root, when the collection was introduced
            // after the target version; for example, introduced 3 with target version 2 writes
            // nothing.
            if (introducedVersionNumber <= versionNumber)
            {
                WriteFullVersionXml<T>(xmlWriter, versionNumber, collection);
            }
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void WriteFullVersionXml<T>(XmlWriter xmlWriter, int versionNumber, ICollection<T> collection)
            where T : XmlVersionConvertableBase
        {
            // The literal "collection" matches XmlTag.DefaultRoot.
            WriteFullVersionXml<T>(xmlWriter, versionNumber, collection, "collection");
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void WriteFullVersionXml<T>(XmlWriter xmlWriter, int versionNumber, int introducedVersionNumber, ICollection<T> collection, string xmlTagRoot)
            where T : XmlVersionConvertableBase
        {
            if (introducedVersionNumber <= versionNumber)
            {
                WriteFullVersionXml<T>(xmlWriter, versionNumber, collection, xmlTagRoot);
            }
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void WriteFullVersionXml<T>(XmlWriter xmlWriter, int versionNumber, ICollection<T> collection, string xmlTagRoot)
            where T : XmlVersionConvertableBase
        {
            xmlWriter.WriteStartElement(xmlTagRoot);

            WriteVersionXml<T>(xmlWriter, versionNumber, collection);

            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Writes to an active XmlWriter a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection - without Start and End root tags
        /// </summary>
        public static void WriteVersionXml<T>(XmlWriter xmlWriter, int versionNumber, ICollection<T> collection)
            where T : XmlVersionConvertableBase
        {
            foreach (T item in collection)
            {
                // The version number goes to each item, so each item type decides which of its own
                // fields to write for that version.
                item.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of a XmlConverableCollection
        /// </summary>
        public static void WriteFullXml<T>(XmlWriter xmlWriter, ICollection<T> collection)
            where T : XmlConvertableBase
        {
            WriteFullXml<T>(xmlWriter, collection, "collection");
        }

        /// <summary>
        /// Writes to an active XmlWriter a XML representation of a XmlConverableCollection
        /// </summary>
        public static void WriteFullXml<T>(XmlWriter xmlWriter, ICollection<T> collection, string xmlTagRoot)
            where T : XmlConvertableBase
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            
            WriteXml<T>(xmlWriter, collection);

            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Writes to an active XmlWriter a XML representation of a XmlConverableCollection without
        /// Start and End root tags
        /// </summary>
        public static void WriteXml<T>(XmlWriter xmlWriter, ICollection<T> collection)
            where T : XmlConvertableBase
        {
            // Each item writes its own element, whose name must match the item's XmlTagRoot for
            // ReadXml to read it back.
            foreach (T item in collection)
                item.WriteFullXml(xmlWriter);
        }

        /// <summary>
        /// Reads a serialized XML representation of a Collection mapping it
        /// to the provided pre-instantiated XmlConverableCollection
        /// </summary>
        public static void Deserialize<T>(ICollection<T> collection, string serializedRepresentation)
            where T : XmlConvertableBase
        {
            Deserialize<T>(collection, serializedRepresentation, "collection");
        }

        /// <summary>
        /// Reads a serialized XML representation of a Collection mapping it
        /// to the provided pre-instantiated XmlConverableCollection
        /// </summary>
        public static void Deserialize<T>(ICollection<T> collection, string serializedRepresentation, string xmlTagRoot)
            where T : XmlConvertableBase
        {
            TextReader stringReader = new StringReader(serializedRepresentation);
            XmlTextReader xmlReader = new XmlTextReader(stringReader);
            // A null resolver stops the reader from fetching external DTDs or entities named in
            // the input.
            xmlReader.XmlResolver = null;
            xmlReader.MoveToContent();

            ReadFullXml<T>(xmlReader, collection, xmlTagRoot);

            xmlReader.Close();
            stringReader.Close();
        }
        
        /// <summary>
        /// Reads from an active XmlReader a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void ReadFullVersionXml<T>(XmlReader xmlReader, int versionNumber, ICollection<T> collection)
            where T : XmlVersionConvertableBase
        {
            ReadFullVersionXml<T>(xmlReader, versionNumber, collection, "collection");
        }

        /// <summary>
        /// Reads from an active XmlReader a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection
        /// </summary>
        public static void ReadFullVersionXml<T>(XmlReader xmlReader, int versionNumber, ICollection<T> collection, string xmlTagRoot)
            where T : XmlVersionConvertableBase
        {
            // An empty root such as <collection/> holds no items; it is consumed and the
            // collection is left as it was.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            // Throws XmlException when the current element is not named xmlTagRoot.
            xmlReader.ReadStartElement(xmlTagRoot);

            ReadVersionXml<T>(xmlReader, versionNumber, collection);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads from an active XmlReader a XML representation of the version and provided introduced
        /// version of a XmlConverableCollection - without Start and End root tags
        /// </summary>
        public static void ReadVersionXml<T>(XmlReader xmlReader, int versionNumber, ICollection<T> collection)
            where T : XmlVersionConvertableBase
        {
            // A throwaway instance is created on each pass only to read its XmlTagRoot, so T needs
            // a public parameterless constructor; the loop stops at the first element with another
            // name.
            for (T Default = Activator.CreateInstance<T>(); xmlReader.LocalName == Default.XmlTagRoot; Default = Activator.CreateInstance<T>())
            {
                // Each item's ReadFullXml must move the reader past its own element, or the loop
                // would read the same element forever.
                Default.ReadFullXml(xmlReader, versionNumber);
                collection.Add(Default);
            }
        }

        /// <summary>
        /// Reads from an active XmlReader a XML representation of a Collection mapping it
        /// to the provided pre-instantiated XmlConverableCollection
        /// </summary>
        public static void ReadFullXml<T>(XmlReader xmlReader, ICollection<T> collection)
            where T : XmlConvertableBase
        {
            ReadFullXml<T>(xmlReader, collection, "collection");
        }

        /// <summary>
        /// Reads from an active XmlReader a XML representation of a Collection mapping it
        /// to the provided pre-instantiated XmlConverableCollection
        /// </summary>
        public static void ReadFullXml<T>(XmlReader xmlReader, ICollection<T> collection, string xmlTagRoot)
            where T : XmlConvertableBase
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            // Items are appended to whatever the collection already holds; it is not cleared
            // first.
            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml<T>(xmlReader, collection);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads from an active XmlReader a XML representation of a Collection mapping it
        /// to the provided pre-instantiated XmlConverableCollection without Start and End root tags
        /// </summary>
        public static void ReadXml<T>(XmlReader xmlReader, ICollection<T> collection)
            where T : XmlConvertableBase
        {
            for (T Default = Activator.CreateInstance<T>(); xmlReader.LocalName == Default.XmlTagRoot; Default = Activator.CreateInstance<T>())
            {
                Default.ReadFullXml(xmlReader);
                collection.Add(Default);
            }
        }

        #region For Int Collections

        /// <summary>
        /// Writes an entire integer collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<int> collection)
        {
            WriteFullXml(xmlWriter, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes an entire integer collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<int> collection, string xmlTagRoot, string xmlTagItem)
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            WriteXml(xmlWriter, collection, xmlTagItem);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes an integer collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<int> collection)
        {
            WriteXml(xmlWriter, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes an integer collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<int> collection, string xmlTagItem)
        {
            foreach (int item in collection)
            {
                // Widened to long so that the shared long overload of WriteRequiredElement writes
                // it.
                long itemValue = item;
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagItem, itemValue);
            }
        }

        /// <summary>
        /// Reads an entire integer collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<int> collection)
        {
            ReadFullXml(xmlReader, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an entire integer collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<int> collection, string xmlTagRoot, string xmlTagItem)
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml(xmlReader, collection, xmlTagItem);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an integer collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<int> collection)
        {
            ReadXml(xmlReader, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an integer collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<int> collection, string xmlTagItem)
        {
            // Matching is on Name, which includes any prefix, so a prefixed item element ends the
            // loop.
            while (xmlReader.Name == xmlTagItem)
                collection.Add(XmlUtility.ReadRequiredElementAsInt32(xmlReader, xmlTagItem));
        }

        #endregion For Int Collections

        #region For Long Collections

        /// <summary>
        /// Writes an entire long integer collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<long> collection)
        {
            WriteFullXml(xmlWriter, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes an entire long integer collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<long> collection, string xmlTagRoot, string xmlTagItem)
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            WriteXml(xmlWriter, collection, xmlTagItem);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes an long integer collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<long> collection)
        {
            WriteXml(xmlWriter, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes a long integer collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<long> collection, string xmlTagItem)
        {
            foreach (long item in collection)
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagItem, item);
        }

        /// <summary>
        /// Reads an entire long integer collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<long> collection)
        {
            ReadFullXml(xmlReader, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an entire long integer collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<long> collection, string xmlTagRoot, string xmlTagItem)
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml(xmlReader, collection, xmlTagItem);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an long integer collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<long> collection)
        {
            ReadXml(xmlReader, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an long integer collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<long> collection, string xmlTagItem)
        {
            // Stops at the first sibling with another name, which must then be the closing root
            // tag for ReadEndElement.
            for (; xmlReader.Name == xmlTagItem; )
                collection.Add(XmlUtility.ReadRequiredElementAsInt64(xmlReader, xmlTagItem));
        }

        #endregion For Long Collections

        #region For string Collections

        /// <summary>
        /// Writes an entire string collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<string> collection)
        {
            WriteFullXml(xmlWriter, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes an entire string collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<string> collection, string xmlTagRoot, string xmlTagItem)
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            WriteXml(xmlWriter, collection, xmlTagItem);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes an string collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<string> collection)
        {
            WriteXml(xmlWriter, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes a string collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<string> collection, string xmlTagItem)
        {
            foreach (string item in collection)
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagItem, item);
        }

        /// <summary>
        /// Reads an entire string collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<string> collection)
        {
            ReadFullXml(xmlReader, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an entire string collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<string> collection, string xmlTagRoot, string xmlTagItem)
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml(xmlReader, collection, xmlTagItem);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an string collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<string> collection)
        {
            ReadXml(xmlReader, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an string collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<string> collection, string xmlTagItem)
        {
            while (xmlReader.Name == xmlTagItem)
                collection.Add(XmlUtility.ReadRequiredElement(xmlReader, xmlTagItem));
        }

        #endregion For string Collections

        #region For decimal Collections

        /// <summary>
        /// Writes an entire decimal collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<decimal> collection)
        {
            WriteFullXml(xmlWriter, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes an entire decimal collection set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, ICollection<decimal> collection, string xmlTagRoot, string xmlTagItem)
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            WriteXml(xmlWriter, collection, xmlTagItem);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes an decimal collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<decimal> collection)
        {
            WriteXml(xmlWriter, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Writes a decimal collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, ICollection<decimal> collection, string xmlTagItem)
        {
            foreach (decimal item in collection)
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagItem, item);
        }

        /// <summary>
        /// Reads an entire decimal collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<decimal> collection)
        {
            ReadFullXml(xmlReader, collection, XmlTag.DefaultRoot, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an entire decimal collection set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, ICollection<decimal> collection, string xmlTagRoot, string xmlTagItem)
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml(xmlReader, collection, xmlTagItem);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an decimal collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<decimal> collection)
        {
            ReadXml(xmlReader, collection, XmlTag.DefaultItem);
        }

        /// <summary>
        /// Reads an decimal collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, ICollection<decimal> collection, string xmlTagItem)
        {
            while (xmlReader.Name == xmlTagItem)
                collection.Add(XmlUtility.ReadRequiredElementAsDecimal(xmlReader, xmlTagItem));
        }

        #endregion For decimal Collections

        #region For NameValueCollections

        /// <summary>
        /// Writes an entire <see cref="NameValueCollection"/> set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, NameValueCollection collection)
        {
            WriteFullXml(xmlWriter, collection, XmlTag.DefaultRoot, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Writes an entire <see cref="NameValueCollection"/> set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, NameValueCollection collection, string xmlTagRoot)
        {
            WriteFullXml(xmlWriter, collection, xmlTagRoot, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Writes an entire <see cref="NameValueCollection"/> set to the supplied xml writer.
        /// </summary>
        public static void WriteFullXml(XmlWriter xmlWriter, NameValueCollection collection, string xmlTagRoot, string xmlTagName, string xmlTagValue)
        {
            xmlWriter.WriteStartElement(xmlTagRoot);
            WriteXml(xmlWriter, collection, xmlTagName, xmlTagValue);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes an <see cref="NameValueCollection"/> collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, NameValueCollection collection)
        {
            WriteXml(xmlWriter, collection, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Writes a <see cref="NameValueCollection"/> collection to the supplied xml writer.
        /// </summary>
        public static void WriteXml(XmlWriter xmlWriter, NameValueCollection collection, string xmlTagName, string xmlTagValue)
        {
            // A key with several values is written once, with collection[key] joining them with
            // commas, so a round trip merges them into one value.
            foreach (string key in collection.Keys)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagName, key);
                XmlUtility.WriteRequiredElement(xmlWriter, xmlTagValue, collection[key]);
            }
        }

        /// <summary>
        /// Reads an entire <see cref="NameValueCollection"/> set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, NameValueCollection collection)
        {
            ReadFullXml(xmlReader, collection, XmlTag.DefaultRoot, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Reads an entire <see cref="NameValueCollection"/> set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, NameValueCollection collection, string xmlTagRoot)
        {
            ReadFullXml(xmlReader, collection, xmlTagRoot, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Reads an entire <see cref="NameValueCollection"/> set from the supplied xml reader.
        /// </summary>
        public static void ReadFullXml(XmlReader xmlReader, NameValueCollection collection, string xmlTagRoot, string xmlTagName, string xmlTagValue)
        {
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(xmlTagRoot);

            ReadXml(xmlReader, collection, xmlTagName, xmlTagValue);

            xmlReader.ReadEndElement();
        }

        /// <summary>
        /// Reads an <see cref="NameValueCollection"/> collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, NameValueCollection collection)
        {
            ReadXml(xmlReader, collection, XmlTag.DefaultName, XmlTag.DefaultValue);
        }

        /// <summary>
        /// Reads an <see cref="NameValueCollection"/> collection from the supplied xml reader.
        /// </summary>
        public static void ReadXml(XmlReader xmlReader, NameValueCollection collection, string xmlTagName, string xmlTagValue)
        {
            // Each item is a name element followed directly by its value element; a missing value
            // element makes the second read fail.
            while (xmlReader.Name == xmlTagName)
                collection.Add(XmlUtility.ReadRequiredElement(xmlReader, xmlTagName), XmlUtility.ReadRequiredElement(xmlReader, xmlTagValue));
        }

        #endregion For NameValueCollections
    }
}
