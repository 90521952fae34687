/*
 * Exception for rejected quick search input; its message passes straight to the base.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class QuickSearchFormatException : FENSALIXException
    {
        public QuickSearchFormatException(string message)
            : base(message)
        {
        }
    }
}
