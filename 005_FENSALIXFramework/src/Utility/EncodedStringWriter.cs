using System.IO;
using System.Text;

namespace FENSALIX.Framework.Utility
{
    /// <summary>
    /// Provides a string writer impelmentation that allows callers to specifiy the character encoding.
    /// </summary>
    public class EncodedStringWriter : StringWriter
    {
        /// <summary>
        /// Only the reported Encoding changes. The text is still kept as UTF-16 in the underlying
        /// StringBuilder.
        /// </summary>
        private Encoding _overridenEncoding;

        public EncodedStringWriter(Encoding encoding)
        {
            this._overridenEncoding = encoding;
        }

        public override Encoding Encoding
        {
            get { return this._overridenEncoding; }
        }
    }
}
