/*
 * Replaces the contents of a SecureString with the characters of a plain string, appending one at
 * a time. A null or empty value leaves it empty, and the same instance is returned for chaining.
 */
using System.Security;

namespace FENSALIX.Framework
{
    public static class SecureStringExtensions
    {
        public static SecureString Load(this SecureString item, string value)
        {
            item.Clear();

            if (!string.IsNullOrEmpty(value))
            {
                foreach (char p in value)
                {
                    item.AppendChar(p);
                }
            }

            return item;
        }
    }
}
