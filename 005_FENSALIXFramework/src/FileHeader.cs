using System;
using System.IO;

namespace FENSALIX.Framework
{
    /// <summary>
    /// A snapshot of a file's details taken once, at construction. Later changes to the file are
    /// not reflected.
    /// </summary>
    public class FileHeader
    {
        /// <summary>
        /// Default constructor simply calls FileHeader(fileName, true), see constructor below.
        /// </summary>
        public FileHeader(string fileName)
            : this(fileName, true)
        {
        }

        /// <summary>
        /// Constructor accepting a fileName, such as "C:\Folder\filename.dat" with throwExceptionIfNotExists
        /// which is used to indicate whether we should consider the nonexistence of the referenced file to
        /// be exceptional, i.e., should we throw an exception due to the file not existing.  If true an exception
        /// will be thrown in the case the referenced file does not exist, since the file length wouldn't be available.
        /// </summary>
        public FileHeader(string fileName, bool throwExceptionIfNotExists)
        {
            // Called outside the try block, so whatever it throws is not wrapped in
            // FENSALIXException.
            Asserter.AssertIsNotNull("fileName", fileName);
            try
            {
                var fi = new FileInfo(fileName);

                Exists = fi.Exists;
                CreationTime = fi.CreationTime;
                LastWriteTime = fi.LastWriteTime;
                FullName = fi.FullName;
                DirectoryName = fi.DirectoryName;
                Name = fi.Name;
                // For "report.dat" this gives "report", and Extension gives ".dat".
                NameWithoutExtension = Path.GetFileNameWithoutExtension(Name);
                Extension = fi.Extension;
                FileAttributes = fi.Attributes;

                // FileInfo.Length throws for a missing file. With throwExceptionIfNotExists true,
                // that becomes a FENSALIXException. Otherwise Length stays 0.
                if (Exists || throwExceptionIfNotExists)
                    Length = fi.Length;
            }
            catch (Exception exc)
            {
                throw new FENSALIXException(String.Format("Error occurred when creating file header for file: {0}", fileName), exc);
            }
        }

        public bool Exists { get; private set; }

        public DateTime CreationTime { get; private set; }
        public string DirectoryName { get; private set; }
        public string Extension { get; private set; }
        public FileAttributes FileAttributes { get; private set; }
        public string FullName { get; private set; }
        public DateTime LastWriteTime { get; private set; }
        public long Length { get; private set; }
        public string Name { get; private set; }
        public string NameWithoutExtension { get; private set; }
    }
}
