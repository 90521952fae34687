using System;
using FENSALIX.Framework;
using System.IO;
using System.Collections.Generic;
using System.Collections;

namespace FENSALIX.Framework
{
    /// <summary>
    /// For performing searches of the file system.
    /// </summary>
    public static class FileSystemQuery
    {
        /// <summary>
        /// Finds the first by extension.  Returns first occurrence only.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public static FileHeader FindByExtension(string path, string extension)
        {
            // Both arguments are checked before the file system is touched.
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("extension", extension);

            // Wildcards are rejected because the extension is wrapped into the pattern "*.{ext}"
            // below.
            Asserter.Assert(!extension.Contains("*"), "Extension must not contain '*'");
            Asserter.Assert(!extension.Contains("?"), "Extension must not contain '?'");

            // For example, extension "txt" becomes the pattern "*.txt". Only the top folder is
            // searched.
            string[] files = Directory.GetFiles(path, string.Format("*.{0}", extension), SearchOption.TopDirectoryOnly);

            // The first element is taken, but GetFiles gives no defined ordering, so "first" can
            // vary between calls.
            if (files.Length > 0)
                return new FileHeader(files[0]);

            // No match returns null, not an empty header. Callers must check for it.
            return null;
        }

        /// <summary>
        /// Finds the first by search pattern.  Returns first occurrence only.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <returns></returns>
        public static FileHeader FindBySearchPattern(string path, string searchPattern)
        {
            // Unlike FindByExtension, this passes the pattern through unchanged, so wildcards are
            // allowed.
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);

            // Searches only the top folder. Use the overload that takes a SearchOption to include
            // subfolders.
            string[] files = Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly);

            if (files.Length > 0)
                return new FileHeader(files[0]);

            return null;
        }

        /// <summary>
        /// Finds the first by search pattern.  Returns first occurrence only.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <param name="searchOption">The search option.</param>
        /// <returns></returns>
        public static FileHeader FindBySearchPattern(string path, string searchPattern, SearchOption searchOption)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);
            // SearchOption is an enum, so this null check always passes.
            Asserter.AssertIsNotNull("searchOption", searchOption);

            // With AllDirectories, the match may come from any subfolder, and which one comes
            // first is not defined.
            string[] files = Directory.GetFiles(path, searchPattern, searchOption);

            if (files.Length > 0)
                return new FileHeader(files[0]);

            // No match returns null. Callers must check for it.
            return null;
        }

        /// <summary>
        /// Finds all by extension.  Returns an array, which may have a zero length, containing all
        /// FileHeaders of matches.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public static FileHeader[] FindAllByExtension(string path, string extension)
        {
            // The all-match variants return an empty array, never null, when nothing matches.
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("extension", extension);

            Asserter.Assert(!extension.Contains("*"), "Extension must not contain '*'");
            Asserter.Assert(!extension.Contains("?"), "Extension must not contain '?'");

            // Same pattern as FindByExtension: "txt" becomes "*.txt", top folder only.
            string[] files = Directory.GetFiles(path, string.Format("*.{0}", extension), SearchOption.TopDirectoryOnly);

            if (files.Length > 0)
            {
                FileHeader[] fileHeaders = new FileHeader[files.Length];

                for (int i = 0; i < files.Length; i++)
                {
                    fileHeaders[i] = new FileHeader(files[i]);
                }

                return fileHeaders;
            }

            

            return new FileHeader[0];
        }


        /// <summary>
        /// Finds all by search pattern.  Returns an array, which may have a zero length, containing all
        /// FileHeaders of matches.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <returns></returns>
        public static FileHeader[] FindAllBySearchPattern(string path, string searchPattern)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);

            // Each path found here becomes one FileHeader, kept in the same order as GetFiles
            // returns them.
            string[] files = Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly);

            if (files.Length > 0)
            {
                FileHeader[] fileHeaders = new FileHeader[files.Length];

                for (int i = 0; i < files.Length; i++)
                {
                    fileHeaders[i] = new FileHeader(files[i]);
                }

                return fileHeaders;
            }

            // An empty array on no match lets callers iterate without a null check.
            return new FileHeader[0];
        }

        /// <summary>
        /// Finds all by search pattern.  Returns an array, which may have a zero length, containing all
        /// FileHeaders of matches.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <param name="searchOption">The search option.</param>
        public static FileHeader[] FindAllBySearchPattern(string path, string searchPattern, SearchOption searchOption)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);
            Asserter.AssertIsNotNull("searchOption", searchOption);

            // An AllDirectories search throws if any subfolder cannot be accessed, and no partial
            // results are returned.
            string[] files = Directory.GetFiles(path, searchPattern, searchOption);

            if (files.Length > 0)
            {
                FileHeader[] fileHeaders = new FileHeader[files.Length];

                for (int i = 0; i < files.Length; i++)
                {
                    fileHeaders[i] = new FileHeader(files[i]);
                }

                return fileHeaders;
            }

            return new FileHeader[0];
        }

        /// <summary>
        /// Finds all by search pattern and date.  Returns an array of all files no older then
        /// <c>createWithinTimeSpan</c>
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <param name="createdWithinTimeSpan">The created within time span.</param>
        /// <returns></returns>
        public static FileHeader[] FindAllBySearchPatternAndDate(string path, string searchPattern, TimeSpan createdWithinTimeSpan)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);

            // Every file matching the pattern is wrapped in a header first, then filtered by age.
            string[] files = Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly);

            List<FileHeader> fileHeaders = new List<FileHeader>();

            foreach (string file in files)
            {
                FileHeader fileHeader = new FileHeader(file);

                // Age is measured against local time, so CreationTime must be local too.
                // DateTime.Now is read again for each file.
                TimeSpan ageInDays = DateTime.Now.Subtract(fileHeader.CreationTime);

                // The boundary is inclusive. For example, with a span of 1 day, a file created
                // exactly 24 hours ago is kept. A creation time in the future gives a negative age
                // and is always kept.
                if (ageInDays <= createdWithinTimeSpan)
                    fileHeaders.Add(fileHeader);
            }

            return fileHeaders.ToArray();
        }

        /// <summary>
        /// Finds all by search pattern and date.  Returns an array of all files no older then
        /// <c>createWithinTimeSpan</c>
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPattern">The search pattern.</param>
        /// <param name="createdWithinTimeSpan">The created within time span.</param>
        /// <param name="searchOption">The search option.</param>
        /// <returns></returns>
        public static FileHeader[] FindAllBySearchPatternAndDate(string path, string searchPattern, TimeSpan createdWithinTimeSpan, SearchOption searchOption)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPattern", searchPattern);
            Asserter.AssertIsNotNull("searchOption", searchOption);

            string[] files = Directory.GetFiles(path, searchPattern, searchOption);

            List<FileHeader> fileHeaders = new List<FileHeader>();

            foreach (string file in files)
            {
                FileHeader fileHeader = new FileHeader(file);

                // Same filter as the two-level overload, but applied across the chosen search
                // depth.
                TimeSpan ageInDays = DateTime.Now.Subtract(fileHeader.CreationTime); 

                if (ageInDays <= createdWithinTimeSpan)
                    fileHeaders.Add(fileHeader);
            }

            return fileHeaders.ToArray();
        }

        /// <summary>
        /// Finds all by multi pattern search.  This method goes out and gets hits of files that match *any* of the patterns.  *Dupes are not
        /// included* (clumped up into one search pattern ), as it is a <c>Dictionary</c> of <c>string, <FileHeader /></c>.  So duplicate hits is
        /// automatically eliminated.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="searchPatterns">The search patterns.</param>
        /// <param name="searchOption">The search option.</param>
        /// <returns></returns>
        public static Dictionary<string, FileHeader> FindAllByMultiPatternSearch(string path, ArrayList searchPatterns, SearchOption searchOption)
        {
            Asserter.AssertIsNotNull("path", path);
            Asserter.AssertIsNotNull("searchPatterns", searchPatterns);
            Asserter.AssertIsNotNull("searchOption", searchOption);

            Dictionary<string, FileHeader> retVal = new Dictionary<string, FileHeader>();

            // Every entry must be a string. A non-string entry in the ArrayList throws
            // InvalidCastException when the loop reaches it.
            foreach (string searchPattern in searchPatterns)
            {
                // Each pattern triggers a separate directory scan, so overlapping patterns cost
                // repeated scans.
                string[] files = Directory.GetFiles(path, searchPattern, searchOption);

                for (int i = 0; i < files.Length; i++)
                {
                    //If we have this hit already, don't add it again, as it will combine duplicates
                    if (!retVal.ContainsKey(files[i]))
                        retVal.Add(files[i], new FileHeader(files[i]));
                }
            }

            return retVal;
        }
    }
}
