using System.Text;

namespace FENSALIX.Framework.Utility
{
    public static class StringBuilderExtension
    {
        public static void ZeroMemory(this StringBuilder stringBuilder)
        {
            ZeroMemory(stringBuilder, 0, stringBuilder.Length);
        }

        /// <summary>
        /// Indices count from startIndex. The length is not checked against the builder, so going
        /// past its end throws ArgumentOutOfRangeException.
        /// </summary>
        public static void ZeroMemory(this StringBuilder stringBuilder, int startIndex, int length)
        {
            // we need to clear in the reverse order so that after we have set
            // the length, it is truely the current length
            // This is needed because if we reduce the length by a bunch, then give it back
            // the string is left with defaults filled back in - not what we need
            for (int i = length - 1; i >= 0; i--)
            {
                // replace the values with a \0
                stringBuilder[i + startIndex] = '\0';
            }
        }
    }
}
