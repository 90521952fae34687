using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FENSALIX.Framework.IO;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Provides a base implementation fo the <see cref="IXmlConvertable"/> interface.
    /// </summary>
    public abstract class XmlConvertableBase : IXmlConvertable
    {
        #region Abstract Members

        /// <summary>
        /// Gets the xml tag root.
        /// </summary>
        /// <value>The xml tag root.</value>
        public abstract string XmlTagRoot
        {
            get;
        }

        /// <summary>
        /// Reads data from the XmlReader.<para>The content of the <paramref name="xmlReader"/> should start 1 past
        /// the root tag and end just before the end root tag. These tags will be account for automatically.</para> 
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        /// <exception cref="FENSALIXException">
        /// 	<para>xmlReader must be non-null</para>
        /// 	<para>-or-</para>
        /// 	<para> An unexpected node type is detected</para>
        /// </exception>
        public abstract void ReadXml(XmlReader xmlReader);

        /// <summary>
        /// Writes data to the XmlWriter. The root tags will be written by the Serialize() method.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public abstract void WriteXml(XmlWriter xmlWriter);
        #endregion

        #region Implementation Of IDataSerializable

        /// <summary>
        /// Reads the full xml.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public XmlConvertableBase ReadFullXml(XmlReader xmlReader)
        {
            // Skips the XML declaration, whitespace and comments so the root check below sees the
            // first element, whatever the reader was positioned on.
            xmlReader.MoveToContent();
            // Only the local name is compared, so a root in any namespace is accepted as long as
            // its name matches XmlTagRoot.
            if (xmlReader.LocalName == XmlTagRoot)
            {
                // An empty root such as <root/> has no end tag, so ReadStartElement and
                // ReadEndElement would fail; the else branch just steps past it and ReadXml is
                // never called.
                if (!xmlReader.IsEmptyElement)
                {
                    // Consumes the root start tag, so ReadXml begins one node inside the root, as
                    // its contract requires.
                    xmlReader.ReadStartElement();
                    this.ReadXml(xmlReader);
                    // Throws if ReadXml stopped before the closing root tag, so every ReadXml
                    // override must consume exactly the root's content.
                    xmlReader.ReadEndElement();
                }
                else
                {
                    xmlReader.Read();
                }
            }
            else
            {
                // ReadOuterXml moves the reader past the unexpected element, so the reader should
                // not be reused after this exception.
                string message = string.Format(
                    "Unexpected element, \"{0}\", found (\"{1}\") expected). More information as follows: {2}",
                    xmlReader.LocalName, this.XmlTagRoot, xmlReader.ReadOuterXml());
                throw new FENSALIXException(message);
            }

            // Returns this instance so a call can be chained after loading.
            return this;
        }

        /// <summary>
        /// Serializes data into an XML that can be later deserialized by the Deserialize method
        /// under the appropriate root namespace.
        /// </summary>
        /// <param name="rootNameSpace">The root name space.</param>
        /// <param name="elementNameSpace">The element name space.</param>
        /// <returns></returns>
        public string Serialize(string rootNameSpace, string elementNameSpace)
        {
            // Disposal order: the XmlTextWriter is disposed first and then the StringWriter, but
            // the text is taken before either, inside the inner block.
            using (TextWriter tw = new StringWriter())
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(tw))
                {
                    try
                    {
                        WriteFullXml(xmlWriter, rootNameSpace, elementNameSpace);
                        // The text is taken while the XmlWriter is still open. Every start element
                        // has been closed by then, so the writer has already flushed it into the
                        // StringWriter.
                        return tw.ToString();
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Error generating XML for [{0}].", GetType().Name);
                        throw new FENSALIXException(message, exception);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the full namespace qualified object in XML format.
        /// For details and examples regarding XmlWriter: http://msdn.microsoft.com/en-us/library/system.xml.xmlwriter.aspx
        /// </summary>
        /// <param name="xmlWriter">The XML writer used to write the serialized data.</param>
        /// <param name="rootNameSpace">The root namespace.</param>
        /// <param name="elementNameSpace">The element namespace.</param>
        public void WriteFullXml(XmlWriter xmlWriter, string rootNameSpace, string elementNameSpace)
        {
            xmlWriter.WriteStartElement(XmlTagRoot);
            // Writes the namespace as a plain xmlns attribute on the root element name, which has
            // no namespace of its own, so the root is not placed in rootNameSpace through the
            // element name.
            xmlWriter.WriteAttributeString("xmlns", null, null, rootNameSpace);
            // Runs the namespace-aware overload, which subclasses can override; by default it
            // ignores elementNameSpace.
            WriteXml(xmlWriter, elementNameSpace);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the XML with the provided namespace.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="elementNameSpace">The element namespace.</param>
        public virtual void WriteXml(XmlWriter xmlWriter, string elementNameSpace)
        {
            WriteXml(xmlWriter);
        }

        /// <summary>
        /// Writes the full XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer used to write the serialized data.</param>
        /// <param name="elementNameSpace">The element namespace.</param>
        public void WriteFullXml(XmlWriter xmlWriter, string elementNameSpace)
        {
            // Unlike the three-argument overload, this puts the root element itself in
            // elementNameSpace. It calls the plain WriteXml, so child elements get no namespace
            // from this method.
            xmlWriter.WriteStartElement(XmlTagRoot, elementNameSpace);
            WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the full namespace qualified object in XML format.
        /// For details and examples regarding XmlWriter: http://msdn.microsoft.com/en-us/library/system.xml.xmlwriter.aspx
        /// </summary>
        /// <param name="xmlWriter">The XML writer used to write the serialized data.</param>
        public void WriteFullXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTagRoot);
            WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region IXmlConvertable Members

        public virtual void ReadFrom(XElement element)
        {
            try
            {
                // The reader comes from the element itself, so the element's own name must equal
                // XmlTagRoot or ReadFullXml throws.
                ReadFullXml(element.CreateReader());
            }
            catch (FENSALIXException)
            {
                // Already-wrapped framework exceptions pass through unchanged so they are not
                // wrapped twice.
                throw;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error reading full XML for [{0}].", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public XElement ToXElement()
        {
            try
            {
                // The root has no namespace; use the overloads that take an XNamespace to qualify
                // it.
                XElement element = new XElement(XmlTagRoot);
                FillXElement(element);

                return element;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error filling XML element for [{0}].", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        #endregion

        #region Implementation Of IXmlSerializable

        public XElement ToXElement(XNamespace elementNameSpace)
        {
            try
            {
                // Only the root is qualified; child elements are written by FillXElement without
                // elementNameSpace.
                XElement element = new XElement(elementNameSpace + XmlTagRoot);
                FillXElement(element);

                return element;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error filling XML element for [{0}].", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public XElement ToXElement(XNamespace elementNameSpace, string typeNameSpace)
        {
            try
            {
                XElement element = new XElement(elementNameSpace + XmlTagRoot);
                FillXElement(element, typeNameSpace);

                return element;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error filling XML element for [{0}].", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public virtual void FillXElement(XElement element, string typeNameSpace)
        {
            // The writer adds content inside the existing element, so the root is not written
            // again. Disposing the writer commits that content into the element.
            using (XmlWriter xmlWriter = element.CreateWriter())
            {
                WriteXml(xmlWriter, typeNameSpace);
            }
        }

        public virtual void FillXElement(XElement element)
        {
            using (XmlWriter xmlWriter = element.CreateWriter())
            {
                WriteXml(xmlWriter);
            }
        }

        /// <summary>
        /// Deserializes an object from the XmlTextReader.<para>This implementation assumes that the xmlReader is already pointing to
        /// the appropriate portion of the document.</para>
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public void Deserialize(XmlReader xmlReader)
        {
            try
            {
                // Checked inside the try, so a failed check is wrapped like any other
                // non-framework error.
                Asserter.AssertIsNotNull("XmlReader", xmlReader);
                ReadFullXml(xmlReader);
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error generating [{0}] from XmlReader", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public void Deserialize(Stream stream)
        {
            try
            {
                Asserter.AssertIsNotNull("Stream", stream);
                XmlReaderSettings settings = new XmlReaderSettings()
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CheckCharacters = false
                };
                // Rewinds the stream so a stream just written, such as one from
                // Serialize(Encoding, uint), can be read back directly. Unseekable streams throw
                // here and are wrapped.
                stream.Position = 0;

                // The reader detects the encoding from a byte-order mark or the XML declaration,
                // defaulting to UTF-8. The caller's stream is left open.
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    ReadFullXml(reader);
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error generating [{0}] from Stream", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public void Deserialize(string serializedRepresentation)
        {
            try
            {
                // CheckCharacters is off so that characters invalid in XML do not stop the read.
                // Comments and whitespace are skipped so ReadXml sees only element nodes.
                XmlReaderSettings settings = new XmlReaderSettings()
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CheckCharacters = false
                };
                // A null string fails here, and that failure is wrapped with the message below.
                TextReader textReader = new StringReader(serializedRepresentation);
                using (textReader)
                {
                    using (XmlReader reader = XmlReader.Create(textReader, settings))
                    {
                        ReadFullXml(reader);
                    }
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                // The message includes the whole input text, so large or sensitive XML ends up in
                // the exception.
                string message = string.Format(
                    "Error generating [{0}] from XML: {1}", 
                    GetType().Name, 
                    serializedRepresentation);
                throw new FENSALIXException(message, exception);
            }
        }

        #endregion Implementation Of IXmlSerializable

        /// <summary>
        /// Serializes the full object into a segmented memory stream.
        /// </summary>
        /// <param name="encoding">The encoding.</param>
        /// <param name="allocationBufferSize">Size of the allocation buffer.</param>
        /// <returns></returns>
        public virtual Stream Serialize(Encoding encoding, uint allocationBufferSize)
        {
            SegmentedMemoryStream stream = new SegmentedMemoryStream(allocationBufferSize);
            // The writers are neither disposed nor closed, because disposing them would close the
            // returned stream; Flush alone pushes the bytes through.
            StreamWriter textWriter = new StreamWriter(stream, encoding);
            XmlWriter xmlWriter = new XmlTextWriter(textWriter);

            try
            {
                xmlWriter.WriteStartDocument();
                this.WriteFullXml(xmlWriter);
                xmlWriter.Flush();
                // The stream's position is left at its end after writing; Deserialize(Stream)
                // rewinds it before reading.
                return stream;
            }
            catch (Exception exception)
            {
                string message = string.Format("Error generating XML for [{0}].", GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        public virtual string Serialize()
        {
            using (TextWriter tw = new StringWriter())
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(tw))
                {
                    try
                    {
                        WriteFullXml(xmlWriter);
                        return tw.ToString();
                    }
                    catch (Exception exception)
                    {
                        string message = string.Format("Error generating XML for [{0}].", GetType().Name);
                        throw new FENSALIXException(message, exception);
                    }
                }
            }
        }

        #region IXmlConvertable Members

        /// <summary>
        /// Copies this instance fully.
        /// </summary>
        /// <returns></returns>
        public IXmlConvertable Copy()
        {
            // Adding a generic copier just to make life easier.
            IXmlConvertable targetCopy = Activator.CreateInstance(GetType(), null) as IXmlConvertable;

            if (targetCopy == null)
            {
                string message = string.Format("Error creating copy of [{0}].", GetType().Name);
                throw new FENSALIXException(message);
            }

            // The copy is a deep copy made by round-tripping through Serialize, so only state that
            // WriteXml writes and ReadXml reads is carried over.
            targetCopy.Deserialize(Serialize());
            return targetCopy;
        }

        /// <summary>
        /// Just a helper method to make things easier for some situations
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Copy<T>() where T : IXmlConvertable
        {
            // Adding a generic copier just to make life easier.
            IXmlConvertable targetCopy = Activator.CreateInstance(GetType(), null) as IXmlConvertable;

            if (targetCopy == null)
            {
                string message = string.Format("Error creating copy of [{0}].", GetType().Name);
                throw new FENSALIXException(message);
            }

            targetCopy.Deserialize(Serialize());
            // The cast throws InvalidCastException when T does not match this instance's runtime
            // type.
            return (T) targetCopy;
        }

        #endregion
    }
}
