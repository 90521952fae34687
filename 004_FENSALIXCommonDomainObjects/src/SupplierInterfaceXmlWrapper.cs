using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Wrapper class for serializing supplier interface information.
    /// </summary>
    public class SupplierInterfaceXmlWrapper : XmlVersionConvertableBase
    {
        /// <summary>
        /// Gets or sets the name of the file to send to the supplier interface.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the data should be output with the byte order mark (BOM).
        /// </summary>
        /// <value>
        ///   <c>true</c> if the data is output with the byte order mark (BOM); otherwise, <c>false</c>.
        /// </value>
        public bool OutputBom { get; set; }
        
        /// <summary>
        /// Memory stream to be read from subroutines (that write to the XMLWriter).
        /// </summary>
        /// <value>The stream of file data (InterfaceFile.PartData).</value>
        public SegmentedMemoryStream DataStream { get; set; }

        /// <summary>
        /// Gets or sets the string to be read from subroutines.  Will return Null if DataStream is used.
        /// </summary>
        /// <value>The string of file data (PartData).</value>
        public string Data { get; set; }

        /// <summary>
        /// XML wrapper for the supplier interface
        /// </summary>
        public SupplierInterfaceXmlWrapper()
        {
        }

        /// <summary>
        /// XML wrapper for the supplier interface
        /// </summary>
        public SupplierInterfaceXmlWrapper(string filename, string data)
        {
            FileName = filename;
            Data = data;
        }

        private static class XmlTag
        {
            public const string Root = "supplierInterfaceXmlWrapper";
            public const string FileName = "fileName";
            public const string OutputBom = "outputBom";
            public const string Data = "data";
        }

        /// <summary>
        /// Gets the XML tag root.
        /// </summary>
        /// <value>
        /// The XML tag root.
        /// </value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the same order WriteXml writes them: fileName, outputBom, then
            // data.
            FileName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileName);
            // A missing outputBom element is read as false.
            OutputBom = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.OutputBom) ?? false;
            // Data is read only if the reader is positioned on the data element. Otherwise both
            // Data and DataStream keep their current values.
            if (xmlReader.Name == XmlTag.Data)
            {
                Data = null;          
                // Non-empty content that the reader can hand out in chunks is streamed into
                // DataStream, and Data stays null. An empty element, or a reader without chunk
                // support, falls back to reading into the Data string.
                if (xmlReader.CanReadValueChunk && !xmlReader.IsEmptyElement)
                {
                    // The stream grows in 8192-byte segments, so large payloads are never held in
                    // one contiguous buffer.
                    DataStream = new SegmentedMemoryStream(8192u);
                    var settings = new XmlWriterSettings
                                       {
                                           Encoding = System.Text.Encoding.UTF8,
                                           OmitXmlDeclaration = true,
                                           CheckCharacters = false
                                       };
                    // The writer targets DataStream directly, so the bytes land in the stream as
                    // UTF-8 without an XML declaration.
                    var writer = XmlWriter.Create(DataStream, settings);
                    // Moves from the data start tag onto its text content, which ReadValueChunk
                    // needs.
                    xmlReader.Read();
                    var buffer = new Char[8192];
                    int size;
                    // The loop ends when ReadValueChunk returns 0, meaning the text node is
                    // exhausted.
                    while (0 < (size = xmlReader.ReadValueChunk(buffer, 0, buffer.Length)))
                    {
                        // WriteRaw copies the characters without escaping, so the stream holds the
                        // text as the reader returned it.
                        writer.WriteRaw(buffer, 0, size);
                    }
                    // Flushing before rewinding makes sure every buffered character has reached
                    // DataStream.
                    writer.Flush();
                    // Rewinds so consumers read the data from its first byte.
                    DataStream.Position = 0;
                    // These two reads must stay in this order so the reader ends after the data
                    // element for the caller.
                    xmlReader.Read();     // this reads to end of data
                    xmlReader.Read();     // this reads the </data> tag
                }
                else
                {
                    Data = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Data);
                }
            }
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileName, FileName);
            // OutputBom is written through the versioned helper with 24 as the version it depends
            // on.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.OutputBom, versionNumber, 24, OutputBom);
            // Only the Data string is written; DataStream is never serialized by this method.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Data, Data);
        }
    }
}
