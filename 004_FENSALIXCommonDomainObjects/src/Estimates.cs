using System.IO;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.IO;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A collection of <see cref="Estimate"/> objects.
    /// </summary>
    public sealed class Estimates : System.Collections.Generic.List<Estimate>, IXmlConvertable
    {
        /// <summary>
        /// Sorts this collection by the Estimate's create date.
        /// </summary>
        public void SortByCreateDate()
        {
            // When either create date is null the comparison reports the two as equal. List.Sort
            // is also not stable, so estimates without a date end up in an unspecified position.
            // This comparer is not a consistent ordering when nulls and dates are mixed.
            Sort((a, b)
                => a.CreateDateTime != null && b.CreateDateTime != null
                       ? a.CreateDateTime.Value.CompareTo(b.CreateDateTime.Value)
                       : 0);
        }

        #region Static Methods and Properties

        /// <summary>
        /// Gets the root XML tag for this type.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        #endregion //Static Methods and Properties

        #region IXmlConvertable Members


        /// <summary>
        /// Deserializes an XML stream into this object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to to deserialize from.</param>
        public void Deserialize(XmlReader xmlReader)
        {
            try
            {
                ReadFullXml(xmlReader);
            }
            catch (FENSALIXException)
            {
                // A FENSALIXException is rethrown as is, so it is not wrapped twice. Any other
                // exception is wrapped with the type name.
                throw;
            }
            catch (System.Exception exception)
            {
                string errorMessage = string.Format("Error generating {0} from XmlReader.", GetType().Name);
                throw new FENSALIXException(errorMessage, exception);
            }
        }

        /// <summary>
        /// Deserializes an XML stream into this object.
        /// </summary>
        /// <param name="stream">The input stream to deserialize from.</param>
        public void Deserialize(System.IO.Stream stream)
        {
            try
            {
                // Comments and whitespace are skipped, so the reader lands directly on elements,
                // which the reading code compares by name. CheckCharacters is off, so characters
                // outside the XML character range do not stop the read.
                XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, CheckCharacters = false };
                using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                {
                    ReadFullXml(xmlReader);
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (System.Exception exception)
            {
                string errorMessage = string.Format("Error generating {0} from XML.", GetType().Name);
                throw new FENSALIXException(errorMessage, exception);
            }
        }

        /// <summary>
        /// Deserializes XML into this object.
        /// </summary>
        /// <param name="serializedRepresentation">A serialized copy of this object in string format.</param>
        public void Deserialize(string serializedRepresentation)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, CheckCharacters = false };
                using (System.IO.TextReader reader = new StringReader(serializedRepresentation))
                {
                    using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                    {
                        ReadFullXml(xmlReader);
                    }
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (System.Exception exception)
            {
                string errorMessage = string.Format("Error generating {0} from XML.", GetType().Name);
                throw new FENSALIXException(errorMessage, exception);
            }
        }

        /// <summary>
        /// Serializes the state of the object into a stream using the specified XML text encoding.
        /// </summary>
        /// <param name="encoding">The encoding to apply when writing the XML.</param>
        /// <param name="allocationBufferSize">The segment alloction buffer size to use when serializing the object.</param>
        /// <returns>A stream that represents the serialized object.</returns>
        public Stream Serialize(Encoding encoding, uint allocationBufferSize)
        {
            SegmentedMemoryStream stream = new SegmentedMemoryStream(allocationBufferSize);
            // The stream is returned from inside the using blocks. The StreamWriter leaves the
            // returned SegmentedMemoryStream open when it is disposed.
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(stream, encoding, 1024, true))
            using (XmlWriter xmlWriter = new XmlTextWriter(streamWriter))
            {
                try
                {
                    WriteFullXml(xmlWriter);
                    return stream;
                }
                catch (System.Exception exception)
                {
                    string errorMessage = string.Format("Error generating XML for [{0}].", GetType().Name);
                    throw new FENSALIXException(errorMessage, exception);
                }
            }
        }

        /// <summary>
        /// Serializes the state of the object into a string format.
        /// </summary>
        /// <returns>A string representing the serialized object.</returns>
        public string Serialize()
        {
            using (TextWriter stream = new StringWriter())
            using (XmlWriter xmlWriter = new XmlTextWriter(stream))
            {
                try
                {
                    WriteFullXml(xmlWriter);
                    // The string is taken before the XmlTextWriter is disposed, so it holds only
                    // what was flushed into the StringWriter by that point.
                    return stream.ToString();
                }
                catch (System.Exception exception)
                {
                    string errorMessage = string.Format("Error generating XML for {0}.", GetType().Name);
                    throw new FENSALIXException(errorMessage, exception);
                }
            }
        }

        /// <summary>
        /// Produces a new object that is identical to this object.
        /// </summary>
        /// <returns>A copy.</returns>
        public IXmlConvertable Copy()
        {
            Estimates copy = new Estimates();

            // The copy is a deep copy made through a full XML round trip. Any state that is not
            // serialized is lost in the copy.
            copy.Deserialize(Serialize());

            return copy;
        }

        /// <summary>
        /// Writes the XML for this estimates collection, including the root node.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public void WriteFullXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTag.Root);

            writeXml(xmlWriter);

            xmlWriter.WriteEndElement(); //XmlTag.Root
        }

        /// <summary>
        /// Reads the XML for this object collection from XML, including the root node.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read from.</param>
        public void ReadFullXml(XmlReader xmlReader)
        {
            xmlReader.MoveToContent();

            Asserter.Assert(xmlReader.Name == XmlTag.Root, "Invalid root XML node detected.");

            // An empty root element, such as <estimates/>, means an empty collection. It is
            // consumed with a single Read, because ReadStartElement followed by ReadEndElement
            // would fail on it.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement(); //XmlTag.Root

            readXml(xmlReader);

            xmlReader.ReadEndElement(); //XmlTag.Root
        }

        private void writeXml(XmlWriter xmlWriter)
        {
            foreach (Estimate estimate in this)
            {
                estimate.WriteFullXml(xmlWriter);
            }
        }

        private void readXml(XmlReader xmlReader)
        {
            // Reading into a collection that is not empty is refused, so a repeat read cannot
            // append duplicate estimates.
            Asserter.Assert(Count == 0, "Duplicate deserialization detected.");

            // Estimates are read for as long as the current element is an estimate root, which
            // relies on each estimate read leaving the reader on the next sibling. Any other
            // element stops the loop, and ReadEndElement then fails if it is not the closing root
            // tag.
            while (xmlReader.Name == Estimate.XmlRootTag)
            {
                Estimate estimate = new Estimate();
                estimate.ReadFullXml(xmlReader);
                Add(estimate);
            }
        }
        #endregion

        private class XmlTag
        {
            public const string Root = "estimates";
        }
    }
}
