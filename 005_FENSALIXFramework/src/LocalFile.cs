/*
 * Holds a file's bare name and its contents, and writes both to and reads both from XML, with the
 * contents stored as base64 text. Every value passes through the checking property setters, so
 * data read from XML meets the same rules as data given to the constructor. Instances sort by file
 * name, ignoring case.
 */
using System;
using FENSALIX.Framework;
using System.Xml;

namespace FENSALIX.Framework
{
    public sealed class LocalFile : XmlConvertableBase, IComparable
    {
        private string _fileName;
        private byte[] _fileBytes;

        private sealed class XmlTag
        {
            public const string Root = "localFile";
            public const string FileName = "fileName";
            public const string FileBytes = "fileBytes";
        }

        public LocalFile(string fileName, byte[] fileBytes)
        {
            // GetFileName drops any directory part, so "C:\data\a.txt" becomes "a.txt"; the setter
            // then requires 1 to 255 characters.
            FileName = System.IO.Path.GetFileName(fileName);
            FileBytes = fileBytes;
        }

        /// <summary>
        /// Leaves both fields null until ReadXml fills them.
        /// </summary>
        public LocalFile() {}

        public string FileName
        {
            get { return _fileName; }
            private set
            {
                Asserter.AssertIsValidString("FileName", value, 1, 255, false);
                _fileName = value;
            }
        }

        public byte[] FileBytes
        {
            get { return _fileBytes; }
            private set
            {
                Asserter.AssertIsNotNull("FileBytes", value);
                _fileBytes = value;
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            LocalFile localFileObj = obj as LocalFile;

            // Returning 1 places this instance after any null or non-LocalFile object.
            if (localFileObj == null)
                return 1; //We're obviously not going to be looking for nulls

            // The comparison ignores case, so "A.txt" and "a.txt" compare as 0.
            return string.Compare(FileName, localFileObj.FileName, true);
        }

        #endregion //IComparable Members

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Exposes the same root tag without needing an instance.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileName, this.FileName);
            // Raw bytes are written as base64 text so they fit in an element.
            Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileBytes, Convert.ToBase64String(_fileBytes));
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Reads the elements in the same order WriteXml writes them, and the setters apply the
            // name and null checks again.
            this.FileName = Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileName);
            this.FileBytes = Convert.FromBase64String(Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileBytes));
        }

        #endregion //XmlConvertableBase Implementation
    }
}
