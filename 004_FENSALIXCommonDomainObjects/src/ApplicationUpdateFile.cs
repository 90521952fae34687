using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents an update file.
    /// </summary>
    public sealed class ApplicationUpdateFile : XmlConvertableBase
    {
        string _sourceFileName;
        string _destFileName;

        /// <summary>
        /// The name of the source file to download.
        /// </summary>
        public string SourceFileName
        {
            get { return _sourceFileName; }
            // Empty names are rejected, including during ReadXml, since reading uses these
            // setters.
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("SourceFileName", value);
                _sourceFileName = value;
            }
        } // SourceFileName

        /// <summary>
        /// The name of the destination file to place the download.
        /// </summary>
        public string DestFileName
        {
            get { return _destFileName; }
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("DestFileName", value);
                _destFileName = value;
            }
        } // DestFileName

        /// <summary>
        /// Gets the XML root tag to use when serializing this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        } // XmlTagRoot

        /// <summary>
        /// Reads from an XML stream and initializes the object data.
        /// </summary>
        /// <param name="xmlReader">The XML reader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            SourceFileName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SourceFileName);
            DestFileName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DestFileName);
        } // ReadXml()

        /// <summary>
        /// Writes the object data to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The XML writer to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SourceFileName, SourceFileName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DestFileName, DestFileName);
        } // WriteXml()

        public class XmlTag
        {
            public const string Root = "applicationUpdateFile";
            public const string SourceFileName = "sourceFileName";
            public const string DestFileName = "destFileName";
        } // class XmlTag
    } // class ApplicationUpdateFile
} // namespace
