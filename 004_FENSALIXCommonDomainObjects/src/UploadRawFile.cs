/*
 * Represents a single uploaded file: its name, its bytes and an attachment flag, written to XML
 * with the bytes as a Base64 string. The public constructor asserts the name and bytes are not
 * null. The internal constructor leaves them null for UploadRawFiles to fill through ReadXml.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    public sealed class UploadRawFile: XmlConvertableBase
    {
        private sealed class XmlTag
        {
            public const string Root = "uploadRawFile";
            public const string IsAttachment = "isAttachment";
            public const string FileName = "fileName";
            public const string FileBytes = "fileBytes";
        }

        private bool _isAttachment = false;
        private string _fileName = null;
        private byte[] _fileBytes = null;

        internal UploadRawFile()
        {
        }

        public UploadRawFile(string fileName, byte[] fileBytes, bool isAttachment)
        {
            this.setFileName(fileName);
            this.setFileBytes(fileBytes);
            _isAttachment = isAttachment;
        }

        public bool IsAttachment
        {
            get
            {
                return _isAttachment;
            }
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changes made through it alter what
        /// WriteXml will encode.
        /// </summary>
        public byte[] GetBytes()
        {
            return _fileBytes;
        }

        private void setFileName(string fileName)
        {
            Asserter.AssertIsNotNull("FileName", fileName);
            _fileName = fileName;
        }
        private void setFileBytes(byte[] fileBytes)
        {
            Asserter.AssertIsNotNull("FileBytes", fileBytes);
            _fileBytes = fileBytes;
        }

        public override string XmlTagRoot
        {
            get { return UploadRawFile.XmlTag.Root; }
        }

        /// <summary>
        /// Static form of the root tag, letting UploadRawFiles recognise these elements by name
        /// before it creates an instance.
        /// </summary>
        public static string XmlRoot
        {
            get { return UploadRawFile.XmlTag.Root; }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, UploadRawFile.XmlTag.IsAttachment, _isAttachment);
            XmlUtility.WriteRequiredElement(xmlWriter, UploadRawFile.XmlTag.FileName, _fileName);
            // Base64 turns every three bytes into four characters, so bytes 1, 2, 3 become "AQID".
            // ReadXml reverses this with FromBase64String.
            XmlUtility.WriteRequiredElement(xmlWriter, UploadRawFile.XmlTag.FileBytes, Convert.ToBase64String(_fileBytes));
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _isAttachment = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, UploadRawFile.XmlTag.IsAttachment);
            // ReadXml assigns the fields directly rather than through setFileName and
            // setFileBytes, so the not-null assertions do not run here.
            _fileName = XmlUtility.ReadRequiredElement(xmlReader, UploadRawFile.XmlTag.FileName);
            _fileBytes = Convert.FromBase64String(XmlUtility.ReadRequiredElement(xmlReader, UploadRawFile.XmlTag.FileBytes));
        }
    }


}
