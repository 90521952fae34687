using System;
using System.IO;
using FENSALIX.Framework;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Static helpers over System.IO. The plain methods let IO exceptions propagate, while the Try
    /// variants check for existence first and then swallow every exception.
    /// </summary>
    public static class FileManager
    {
        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <param name="fullPath">The full path of the file.</param>
        /// <returns>
        /// 	<c>true</c> if the specified file exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool FileExists (string fullPath)
        {
            return File.Exists(fullPath);
        }

        /// <summary>
        /// Determines whether the specified directory exists.
        /// </summary>
        /// <param name="folderPath">The folder path to the directory.</param>
        /// <returns>
        /// 	<c>true</c> if the specified directory exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool DirectoryExists(string folderPath)
        {
            return Directory.Exists(folderPath); 
        }

        /// <summary>
        /// Cleans the specified folder.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <exception cref="DirectoryNotFoundException">
        /// Exceptions thrown when the directory is not found.
        /// </exception>
        /// <exception cref="IOException">
        /// Exceptions thrown when IO in general goes wrong.
        /// </exception>
        public static void CleanDirectory(string folderPath)
        {
            // Only files directly in the folder are deleted. Subfolders and their contents are
            // left in place, and a missing folder throws from GetFiles.
            DirectoryInfo folder = new DirectoryInfo(folderPath);

            FileInfo[] fileList = folder.GetFiles();
            foreach (FileInfo file in fileList)
            {
                // The first file that cannot be deleted stops the loop, so the files after it stay
                // in place.
                DeleteFile(file.FullName);
            }
        }

        /// <summary>
        /// Deletes the file located at the specified path.  Handles cases
        /// of readonly file deletion as well.
        /// </summary>
        /// <param name="fullPath">The full path to the file.</param>
        /// <exception cref="UnauthorizedAccessException">
        /// Exceptions thrown when the user does not have the required access.
        /// </exception>
        /// <exception cref="IOException">
        /// Exceptions thrown when IO in general goes wrong.
        /// </exception>
        public static void DeleteFile(string fullPath)
        {
            FileInfo file = new FileInfo(fullPath);
            // File.Delete fails on a read-only file, so the read-only attribute is cleared first.
            if ((file.Attributes & FileAttributes.ReadOnly) > 0)
            {
                // This replaces the whole attribute set, not just the read-only flag. The file is
                // deleted next, so losing the other attributes does not matter.
                file.Attributes = FileAttributes.Archive;
            }
            File.Delete(fullPath);
        }

        /// <summary>
        /// Tries the clean directory, checking for existance.  Suppresses
        /// all exceptions.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public static void TryCleanDirectory(string folderPath)
        {
            // A missing folder is treated as nothing to clean, and the method returns without
            // error.
            if (!Directory.Exists(folderPath))
                return;

            try
            {
                DirectoryInfo folder = new DirectoryInfo(folderPath);

                FileInfo[] fileList = folder.GetFiles();
                foreach (FileInfo file in fileList)
                {
                    // A file that fails to delete is skipped and the rest are still tried. The
                    // false result is ignored.
                    TryDeleteFile(file.FullName);
                }
            }
            catch (Exception)
            {
                
                //Catch anything else
            }
        }

        /// <summary>
        /// Tries the delete directory, checking for existance.  Suppresses
        /// all exceptions.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        public static void TryDeleteDirectory(string folderPath)
        {
            if (!Directory.Exists(folderPath))
                return;
            
            try
            {
                DirectoryInfo folder = new DirectoryInfo(folderPath);

                // The recursive delete does not clear read-only attributes, so a read-only file
                // anywhere below makes it throw, which is then swallowed. Files removed before the
                // failure stay deleted.
                folder.Delete(true);
            }
            catch (Exception)
            {
                
                //Catch anything else
            }
        }

        /// <summary>
        /// Tries the delete attempt.  Suppresses all exceptions, and returns <c>true</c> if the file deletion was success, or <c>false</c>
        /// if not.
        /// </summary>
        /// <param name="fullPath">The full path.</param>
        /// <returns>
        /// 	<c>true</c> if successfully deleted; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryDeleteFile(string fullPath)
        {
            // An already-missing file counts as successfully deleted, so callers can treat true as
            // "file is gone".
            if (!FileManager.FileExists(fullPath))
            {
                return true;
            }

            FileInfo file = new FileInfo(fullPath);
            if ((file.Attributes & FileAttributes.ReadOnly) > 0)
            {
                // Setting attributes can fail separately from deleting, for example on access
                // rights, so each step has its own catch.
                try
                {
                    file.Attributes = FileAttributes.Archive;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Manual file copy technique of some files. Note: uses a default buffering of 4mb
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destPath">The dest path.</param>
        public static void BufferedFileCopy(string sourcePath, string destPath)
        {
            // 1024 * 4096 = 4,194,304 bytes, which is 4 MB per block.
            int blockSize = 1024 * 4096;

            BufferedFileCopy(sourcePath, destPath, blockSize);
        }

        /// <summary>
        /// Manual file copy technique of some files. Use a custom buffering size
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destPath">The destination path.</param>
        /// <param name="bufferSize">Size of the buffer.</param>
        public static void BufferedFileCopy(string sourcePath, string destPath, int bufferSize)
        {
            using (FileStream source = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // FileMode.Create overwrites an existing destination. If the source cannot be
                // opened, the destination is never touched.
                using (FileStream dest = new FileStream(destPath, FileMode.Create))
                {
                    // The whole block is allocated up front, so a large bufferSize costs that much
                    // memory even for a small file.
                    byte[] buffer = new byte[bufferSize];

                    // The length is read once per pass. For example, a 10 MB file with 4 MB blocks
                    // copies 4, 4, then 2 MB.
                    while (source.Position < source.Length)
                    {
                        int lengthToCopy = (int)Math.Min(source.Length - source.Position, bufferSize);

                        // Read may return fewer bytes than requested, so only the bytes it
                        // actually read are written.
                        lengthToCopy = source.Read(buffer, 0, lengthToCopy);
                        dest.Write(buffer, 0, lengthToCopy);
                    }
                }
            }
        }

    }
}
