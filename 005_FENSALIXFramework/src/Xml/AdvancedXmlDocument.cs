namespace FENSALIX.Framework.Xml
{
    #region Using Directives
    using System;
    using System.Xml;
    #endregion

    /// <summary>
    /// Delivers advanced XML handling
    /// </summary>
    public sealed class AdvancedXmlDocument : XmlDocument
    {
        /// <summary>
        /// Every read queries this document. After the parameterless constructor it is this
        /// instance itself. Otherwise it is the document passed in, and content loaded into this
        /// instance is never read.
        /// </summary>
        private XmlDocument _sourceDocument;

        /// <summary>
        /// Passed to every query. Prefixes in an xPath resolve only through it, and it stays null
        /// until assigned.
        /// </summary>
        private XmlNamespaceManager _namespaceManager;

        /// <summary>
        /// Initializes a new instance of the AdvancedXmlDocument class.
        /// </summary>
        public AdvancedXmlDocument()
        {
            // Reads go against this instance, so it has to be filled through Load or LoadXml
            // before any read.
            _sourceDocument = this;
        }

        /// <summary>
        /// Initializes a new instance of the AdvancedXmlDocument class.
        /// </summary>
        /// <param name="sourceDocument">Source document to use for reading data.</param>
        public AdvancedXmlDocument(XmlDocument sourceDocument)
        {
            Asserter.AssertIsNotNull("SourceDocument", sourceDocument);
            _sourceDocument = sourceDocument;
        }

        /// <summary>
        /// Gets or sets the Namespace Manager, used to resolve references to elements in namespaces.
        /// Must be set prior to using ReadRequiredElement and ReadOptionalElement methods.
        /// </summary>
        public XmlNamespaceManager NamespaceManager
        {
            get
            {
                return _namespaceManager;
            }
            set
            {
                _namespaceManager = value;
            }
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public string ReadRequiredElement(string xPath)
        {
            // A relative path is evaluated from the document node, so "Simulation/Data" finds the
            // Data child of the root element Simulation. When several nodes match, the first in
            // document order is used. Only a missing node raises the parse exception. An empty
            // element returns an empty string, and an element with children returns all descendant
            // text joined together.
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }
            return node.InnerText;
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public string ReadRequiredElementAsXml(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }
            // Returns the markup of the node's children, without the node's own tags.
            return node.InnerXml;
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <typeparam name="T">The Type of enumeration to read.</typeparam>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param> 
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public T ReadRequiredElementAsEnumName<T>(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }
            // T must be an enum type. Enum.Parse matches names case-sensitively and also accepts
            // numeric text and comma-separated names, and numbers without a defined member parse
            // without error. An unknown name throws ArgumentException, not the parse exception.
            return (T)Enum.Parse(typeof(T), node.InnerText);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <typeparam name="T">The Type of enumeration to read. This function will convert the value of an enum if it's value is stored using an alternative value than the value stored in the enum.</typeparam>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <param name="enumType">The typeof the enum associated with the type parameter.</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public T ReadRequiredElementAsEnumID<T>(string xPath, Type enumType)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            string nodeText = node.InnerText;
            // Each defined value is cast to T, so T must be the same enum as enumType. Text is
            // compared with member names, so numeric text never matches and ends in
            // FENSALIXException carrying the text.
            foreach (T enumValue in Enum.GetValues(enumType))
            {
                if (String.Compare(nodeText, enumValue.ToString(), true) == 0)
                {
                    return enumValue;
                }
            }

            throw new FENSALIXException(string.Format("Unknown enum value '{0}'", nodeText));
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public decimal ReadRequiredElementAsDecimal(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);

            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            // XmlConvert reads XML Schema forms independent of culture, so "1234.5" parses but
            // "1,234.5" does not. Malformed text throws FormatException and out-of-range text
            // throws OverflowException. Neither is the parse exception, which covers only a
            // missing node.
            return XmlConvert.ToDecimal(node.InnerText);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public bool ReadRequiredElementAsBoolean(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);

            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            // Only "true", "false", "1" and "0" are accepted, with surrounding whitespace ignored.
            return XmlConvert.ToBoolean(node.InnerText);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public int ReadRequiredElementAsInt32(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);

            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            // Text outside the Int32 range throws OverflowException.
            return XmlConvert.ToInt32(node.InnerText);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public long ReadRequiredElementAsInt64(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);

            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            return XmlConvert.ToInt64(node.InnerText);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public DateTime ReadRequiredElementAsDateTime(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);

            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            // A value with a zone offset or Z is converted to local time. One without a zone is
            // taken as local time as it stands.
            return XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Reads the required element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read</returns>
        /// <exception cref="FENSALIXXmlParseException">Could not read required element.</exception>
        public Guid ReadRequiredElementAsGuid(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                throw new FENSALIXXmlParseException(xPath);
            }

            return XmlConvert.ToGuid(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public string ReadOptionalElement(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                // Null marks a missing node, while an empty element gives an empty string, so
                // callers can tell the two apart.
                return null;
            }
            return node.InnerText;
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or empty string if element doesn't exist</returns>
        public string ReadOptionalElementAsText(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                // Unlike ReadOptionalElement, a missing node and an empty element both give an
                // empty string.
                return string.Empty;
            }
            return node.InnerText;
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or null if element doesn't exist</returns>
        public string ReadOptionalElementAsXml(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                // Null only for a missing node. An empty element gives an empty string.
                return null;
            }
            return node.InnerXml;
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <param name="enumType">The typeof the enum associated with the type parameter.</param>
        /// <returns>Value of element read, or null if element doesn't exist</returns>
        public object ReadOptionalElementAsEnum(string xPath, Type enumType)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            // Only a missing node gives null. The text must be an exact, case-sensitive member
            // name. Numeric or comma-separated text is rejected here even though Enum.Parse would
            // take it.
            if (!Enum.IsDefined(enumType, node.InnerText))
            {
                throw new FENSALIXEnumSwitchException(node.InnerText);
            }
            return Enum.Parse(enumType, node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public long? ReadOptionalElementAsInt64(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                // Null only for a missing node. An empty element reaches XmlConvert and throws
                // FormatException, as it does in the other optional numeric, date, Boolean and
                // Guid reads.
                return null;
            }

            return XmlConvert.ToInt64(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public int? ReadOptionalElementAsInt32(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            return XmlConvert.ToInt32(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public decimal? ReadOptionalElementAsDecimal(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            return XmlConvert.ToDecimal(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public DateTime? ReadOptionalElementAsDateTime(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            // Same local-time conversion as the required date read.
            return XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public bool? ReadOptionalElementAsBoolean(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            return XmlConvert.ToBoolean(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public Guid? ReadOptionalElementAsGuid(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            return XmlConvert.ToGuid(node.InnerText);
        }

        /// <summary>
        /// Reads the optional element in the document using the specified xPath.
        /// </summary>
        /// <param name="xPath">XPath to the node to read (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>Value of element read, or <see langword="null"/> if element doesn't exist</returns>
        public byte? ReadOptionalElementAsByte(string xPath)
        {
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            if (node == null)
            {
                return null;
            }

            // Only 0 to 255 fit. Larger or negative values throw OverflowException.
            return XmlConvert.ToByte(node.InnerText);
        }

        /// <summary>
        /// Checks whether the specified node exists within the document.
        /// </summary>
        /// <param name="xPath">XPath to the node to check (eg: Simulation/Data) Should not start with "/"</param>
        /// <returns>True if node exists; otherwise false</returns>
        public bool NodeExists(string xPath)
        {
            // Matches any node type the path selects, so an attribute path such as "Data/@id" also
            // counts.
            XmlNode node = _sourceDocument.SelectSingleNode(xPath, _namespaceManager);
            return node != null;
        }
    }
}
