namespace FENSALIX.Framework
{
    /// <summary>
	/// Excepton thrown when any error occurs when attempting to export accounting information
	/// </summary>
	public class FENSALIXAccountingExportException : FENSALIXException
    {
		/// <summary>
		/// Instantiates a blank instance of the class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		public FENSALIXAccountingExportException(string message) : base(message)
        {
        }

		/// <summary>
		/// Instantiates an instance of the class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="innerException">The inner exception.</param>
		public FENSALIXAccountingExportException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
