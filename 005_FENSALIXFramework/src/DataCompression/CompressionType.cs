namespace FENSALIX.Framework.DataCompression
{
    /// <summary>
    /// Available compression algorithms.
    /// </summary>
    public enum CompressionType
    {
        /// <summary>
        /// Zip/GZip compression
        /// </summary>
        GZip
    }
}
