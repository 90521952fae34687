/*
 * Replaces every character the platform rejects in file names, or in paths, with a caller-given
 * string, one replacement per character; an empty replaceWith simply removes them.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace FENSALIX.Framework
{
    public static class PathUtility
    {
        public static string RemoveInvalidFileNameChars(string path, string replaceWith)
        {
            // Regex.Escape keeps characters such as '\' and '|' literal inside the [ ] class built
            // next. On Windows, ("a:b?.txt", "_") gives "a_b_.txt".
            string pattern = Regex.Escape(new string(Path.GetInvalidFileNameChars()));

            string regex = string.Format("[{0}]", pattern);

            return Regex.Replace(path, regex, replaceWith);
        }

        public static string RemoveInvalidPathChars(string path, string replaceWith)
        {
            string pattern = Regex.Escape(new string(Path.GetInvalidPathChars()));

            string regex = string.Format("[{0}]", pattern);

            return Regex.Replace(path, regex, replaceWith);
        }
    }
}
