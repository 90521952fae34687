/*
 * Groups the raw files of one upload under a base file name and an input format, and finds a file
 * by its extension. Entries are built from dictionaries that map names or file headers to bytes.
 * WriteXml writes the base name and then each file inside an uploadFiles element. ReadXml reads
 * the base name, steps into that element and reads uploadRawFile elements for as long as they
 * follow. Files created by either constructor are flagged as not attachments.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Linq;
    using System.IO;

    /// <summary>
    /// Essential data of an uploading.
    /// </summary>
    public sealed class UploadRawFiles : XmlConvertableBase, IUploadRawData
    {
        private sealed class XmlTag
        {
            public const string Root = "uploadRawFiles";
            public const string BaseFileName = "baseFileName";
            public const string UploadFiles = "uploadFiles";
        }

        private string _baseFileName = null;
        private UploadInputFormat _uploadInputFormat;
        /// <summary>
        /// Null after the parameterless constructor until ReadXml creates it, so the indexer,
        /// UploadFiles and AddUploadFile need ReadXml to have run first on such an instance.
        /// </summary>
        private List<UploadRawFile> _uploadFiles;

        public UploadRawFiles()
        {
        }

        public UploadRawFile this[string extension]
        {
            get
            {
                // Linear search in list order; the first matching file wins, so with "a.oem" and
                // "b.OEM" the key "oem" returns a.oem.
                foreach (UploadRawFile uploadFile in _uploadFiles)
                {
                    string fileExtension = Path.GetExtension(uploadFile.FileName);
                    if (fileExtension.Length > 0) fileExtension = fileExtension.Substring(1); // ".oem/.nsc/.500" -> "oem/nsc/500"
                    // The comparison ignores case, so "OEM" matches "x.oem". A file with no
                    // extension gives "" and matches only the key "".
                    if (string.Compare(extension, fileExtension, true) == 0) return uploadFile;
                }
                // A missing extension throws IndexOutOfRangeException instead of returning null,
                // so callers must either catch it or know the file is present.
                throw new IndexOutOfRangeException("Cannot find a \"" + extension + "\" file in this collection.");
            }
        }

        public UploadRawFiles(string baseFileName, UploadInputFormat uploadInputFormat, Dictionary<string, byte[]> uploadFiles)
        {
            this.BaseFileName = baseFileName;
            this.UploadInputFormat = uploadInputFormat;
            _uploadFiles = new List<UploadRawFile>();
            foreach (KeyValuePair<string, byte[]> uploadFile in uploadFiles)
            {
                // Each dictionary key becomes a file name, and every file is flagged isAttachment
                // false.
                _uploadFiles.Add(new UploadRawFile(uploadFile.Key, uploadFile.Value, false));
            }
        }

        public UploadRawFiles(string baseFileName, UploadInputFormat uploadInputFormat, Dictionary<FileHeader, byte[]> uploadFiles)
        {
            this.BaseFileName = baseFileName;
            this.UploadInputFormat = uploadInputFormat;
            _uploadFiles = new List<UploadRawFile>();
            foreach (KeyValuePair<FileHeader, byte[]> uploadFile in uploadFiles)
            {
                // The header's Name becomes the file name; the byte array is passed on as given.
                _uploadFiles.Add(new UploadRawFile(uploadFile.Key.Name, uploadFile.Value, false));
            }
        }

        public string BaseFileName
        {
            get
            {
                return _baseFileName;
            }
            private set
            {
                Asserter.AssertIsNotNull("BaseFileName", value);
                _baseFileName = value;
            }
        }

        public UploadInputFormat UploadInputFormat
        {
            get
            {
                return _uploadInputFormat;
            }
            private set
            {
                Asserter.AssertIsNotNull("UploadInputFormat", value);
                _uploadInputFormat = value;
            }
        }
        public UploadRawFile[] UploadFiles
        {
            get
            {
                // ToArray returns a new array, so changing it leaves the collection unchanged; use
                // AddUploadFile to add entries.
                return _uploadFiles.ToArray();
            }
        }

        public void AddUploadFile(UploadRawFile uploadRawFile)
        {
            Asserter.AssertIsNotNull("UploadRawFile", uploadRawFile);
            _uploadFiles.Add(uploadRawFile);
        }

        public override string XmlTagRoot
        {
            get { return UploadRawFiles.XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _baseFileName = XmlUtility.ReadRequiredElement(xmlReader, UploadRawFiles.XmlTag.BaseFileName);

            // Steps past the uploadFiles wrapper element that WriteXml emits, so the loop below
            // starts on its first child.
            xmlReader.Read();
            
            _uploadFiles = new List<UploadRawFile>();
            // Stops at the first element not named uploadRawFile. Each ReadFullXml call must leave
            // the reader past the element it consumed, or the loop would not advance.
            while (xmlReader.Name == UploadRawFile.XmlRoot)
            {
                UploadRawFile uploadRawFile = new UploadRawFile();

                uploadRawFile.ReadFullXml(xmlReader);
                _uploadFiles.Add(uploadRawFile);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, UploadRawFiles.XmlTag.BaseFileName, _baseFileName);
            xmlWriter.WriteStartElement(UploadRawFiles.XmlTag.UploadFiles);
            foreach (UploadRawFile uploadRawFile in _uploadFiles)
            {
                uploadRawFile.WriteFullXml(xmlWriter);
            }
            xmlWriter.WriteEndElement();
        }
    }
}
