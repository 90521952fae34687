using System;

namespace FENSALIX.Core.DomainObjects
{
    /// <summary>
    /// Exception type for data-layer failures; it inherits the Guid rules of FENSALIXException.
    /// </summary>
    public class FENSALIXDataException : FENSALIXException
    {
        public FENSALIXDataException(string message) : base(message)
        {
        }

        /// <summary>
        /// A FENSALIXException passed as ex hands its Guid on to this exception.
        /// </summary>
        public FENSALIXDataException(string message, Exception ex) : base(message, ex)
        {
        }
    }
}
