namespace FENSALIX.Framework
{
    using System;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// A base class that provides some default IXmlConvertable implementation.
    /// </summary>
    /// <remarks>
    /// Not all classes fit nicely into this paradigm, so if necessary simply do not
    /// derive from this class.
    /// </remarks>
    public abstract class XmlVersionConvertableBase : XmlConvertableBase, IXmlVersionConvertable
    {
        /// <summary>
        /// Creates a version convertable base class. Initializes the instance with the current version.
        /// </summary>
        protected XmlVersionConvertableBase()
        {
            // ReadFullXml and Serialize overwrite this with the version they are given.
            CurrentXmlVersion = SerializationVersion.LatestVersion;
        }

        /// <summary>
        /// The current XML version of this instance.
        /// </summary>
        public virtual int CurrentXmlVersion
        {
            get;
            protected set;
        }

        /// <summary>
        /// Member function used to write object XML in an object's current version number to the given XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml (XmlWriter xmlWriter)
        {
          // The single-argument WriteXml and ReadXml use whatever version was last stored, so set
          // it first through Serialize, ReadFullXml or Deserialize.
          WriteXml (xmlWriter, CurrentXmlVersion);
        }

        /// <summary>
        /// Member function used to read object XML in an object's current version number from the given XmlReader.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
          ReadXml (xmlReader, CurrentXmlVersion);
        }

        /// <summary>
        /// Member function used to read object XML in a specified version number from the given XmlReader.
        /// </summary>
        /// <remarks>
        /// This member function may be used to parse object XML at a specific version number.
        /// Actually, this member function only sets the current version number to the specified version and calls the overloaded ReadXml. 
        /// Since the ReadXml reads only those elements that are supported by the current version, 
        /// overloaded ReadXml can be called as simply as  <c>ReadXml( xmlReader )</c>. 
        /// Note however, that the object must be specified as IXmlVersionConvertable type explicitly in such case (dynamic cast them).
        /// </remarks>
        /// <param name="xmlReader">The XmlReader to read from.</param>
        /// <param name="versionNumber">The version number to be used for parsing the XML.</param>
        public abstract void ReadXml(XmlReader xmlReader, int versionNumber);

        /// <summary>
        /// Member function used to write object XML in a specified version number to the given XmlWriter.
        /// </summary>
        /// <remarks>
        /// This member function may be used to generate object XML to be compatible with a specific version number.
        /// Actually, this member function only sets the current version number to the specified version and calls the overloaded WriteXml. 
        /// Since the WriteXml writes only those elements that are supported by the current version, 
        /// overloaded WriteXml can simply be called as <c>WriteXml( xmlWriter )</c>. 
        /// Note, however, that the object must be specified as IXmlVersionConvertable type explicitly in such case (dynamic cast them).
        /// </remarks>        
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        /// <param name="versionNumber">The version number to be used for generating the XML.</param>
        public abstract void WriteXml(XmlWriter xmlWriter, int versionNumber);

        /// <inheritdoc />
        public virtual XmlConvertableBase ReadFullXml(XmlReader xmlReader, int versionNumber)
        {
            // Update my version.
            CurrentXmlVersion = versionNumber;

            // Don't allow wire-tampered XML. At least enforce a certain pattern to ensure some kind of safety check.
            xmlReader.MoveToContent();
            // The version is stored before this check, so it has changed even when the root name
            // does not match and this method throws.
            if (xmlReader.Name == XmlTagRoot)
            {
                // Empty Element?
                if (xmlReader.IsEmptyElement)
                {
                    // For an empty root, ReadXml(xmlReader, versionNumber) is never called, and
                    // fields keep their constructor values.
                    xmlReader.Read();
                }
                else
                {
                    // The derived ReadXml reads only the children. It must leave the reader on the
                    // root's end tag for ReadEndElement to succeed.
                    xmlReader.ReadStartElement();
                    ReadXml(xmlReader, versionNumber);
                    xmlReader.ReadEndElement();
                }
            }
            else
            {
                // ReadOuterXml runs while the message is being built, so the reader has already
                // moved past the unexpected element when the exception is thrown.
                string exceptionMessage = string.Format("Unexpected element, \"{0}\", found (\"{1}\") expected). More information as follows: {2}",
                  xmlReader.Name, XmlTagRoot, xmlReader.ReadOuterXml());
                throw new FENSALIXException(exceptionMessage);
            }

            return this;
        }

        /// <inheritdoc />
        public virtual void WriteFullXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The root element is written here, so a derived WriteXml must write only the content
            // inside it.
            xmlWriter.WriteStartElement(XmlTagRoot);
            WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteEndElement();
        }

        /// <inheritdoc/>
        public void WriteFullXml(XmlWriter xmlWriter, int versionNumber, string rootNameSpace, string elementNameSpace)
        {
            xmlWriter.WriteStartElement(XmlTagRoot);
            // Declares rootNameSpace as the default namespace on the root element.
            xmlWriter.WriteAttributeString("xmlns", null, null, rootNameSpace);
            // Unless overridden, the three-argument WriteXml ignores elementNameSpace and writes
            // the same content as the two-argument one.
            WriteXml(xmlWriter, versionNumber, elementNameSpace);
            xmlWriter.WriteEndElement();
        }

        /// <inheritdoc/>
        public virtual void WriteXml(XmlWriter xmlWriter, int versionNumber, string elementNameSpace)
        {
            WriteXml(xmlWriter, versionNumber);
        }

        /// <summary>
        /// Deserialize a serialized representation of the object.
        /// </summary>
        public void Deserialize(string serializedRepresentation, int versionNumber)
        {
            try
            {
                // Comments and whitespace are dropped, so the derived ReadXml sees only elements
                // and text.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;

                // Allow junk characters (not valid XML).
                settings.CheckCharacters = false;

                using (TextReader tr = new StringReader(serializedRepresentation))
                using (XmlReader xmlReader = XmlReader.Create(tr, settings))
                {
                    // A FENSALIXException from ReadFullXml, such as a wrong root, passes through
                    // unchanged. Any other failure is wrapped with the type name, and the original
                    // is kept as the inner exception.
                    ReadFullXml(xmlReader, versionNumber);
                }
            }
            catch (FENSALIXException)
            {
                // Let it pass through...
                throw;
            }
            catch (Exception e)
            {
                // Minimal reformatting.
                string msg = string.Format("Error generating {0} from XML.", GetType().Name);
                throw new FENSALIXException(msg, e);
            }
        }

        /// <summary>
        /// Serialize an object to a serialized representation.
        /// </summary>
        public virtual String Serialize(int versionNumber)
        {
            // Update my current XML version.
            CurrentXmlVersion = versionNumber;

            // XmlTextWriter writes no XML declaration unless asked, so the result begins with the
            // root element.
            using (TextWriter tw = new StringWriter())
            using (XmlWriter xmlWriter = new XmlTextWriter(tw))
            {
                try
                {
                    this.WriteFullXml(xmlWriter, versionNumber);
                    return tw.ToString();
                }
                catch (Exception e)
                {
                    // Every exception, a FENSALIXException included, is wrapped here, unlike in
                    // Deserialize.
                    string msg = string.Format("Error generating XML for {0}.", GetType().Name);
                    throw new FENSALIXException(msg, e);
                }
            }
        }

        /// <summary>
        /// Serialize an object to a serialized representation with given root and element namespaces.
        /// </summary>
        public String Serialize(int versionNumber, string rootNameSpace, string elementNameSpace)
        {
            // Update my current XML version.
            CurrentXmlVersion = versionNumber;

            using (TextWriter tw = new StringWriter())
            using (XmlWriter xmlWriter = new XmlTextWriter(tw))
            {
                try
                {
                    this.WriteFullXml(xmlWriter, versionNumber, rootNameSpace, elementNameSpace);
                    return tw.ToString();
                }
                catch (Exception e)
                {
                    string msg = string.Format("Error generating XML for [{0}].", GetType().Name);
                    throw new FENSALIXException(msg, e);
                }
            }
        }
    }
}
