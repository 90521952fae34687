using System.IO;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// This class translates the xbase header block into its own object.
    /// </summary>
    public class HeaderBlock : ByteBlock {

        #region Constructors and Destructors

        /// <summary>
        /// The 32-byte table header is kept only as raw bytes. DataFile counts fields and rows
        /// itself.
        /// </summary>
        public HeaderBlock(Stream inputStream) : base(inputStream, 32) {}

        #endregion
    }
}
