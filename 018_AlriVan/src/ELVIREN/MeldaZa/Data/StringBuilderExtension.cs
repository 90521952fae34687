using System.Text;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Extends the StringBuilder class.
    /// </summary>
    public static class StringBuilderExtension
    {
        /// <summary>
        /// Replaces all characters in the string with the NULL character.
        /// </summary>
        /// <param name="stringBuilder"></param>
        public static void ZeroMemory(this StringBuilder stringBuilder)
        {
            ZeroMemory(stringBuilder, 0, stringBuilder.Length);
        }
        /// <summary>
        /// Replaces all characters in the string with the NULL character.
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        public static void ZeroMemory(this StringBuilder stringBuilder, int startIndex, int length)
        {
            // Clears positions startIndex to startIndex+length−1, from last to first. For example,
            // start 2 with length 3 clears 4, 3, 2. Length zero does nothing, and out-of-range
            // indices throw.
            for (int count = length - 1; count >= 0; count--)
            {
                stringBuilder[startIndex + count] = '\x0';
            }
       }
    }
}
