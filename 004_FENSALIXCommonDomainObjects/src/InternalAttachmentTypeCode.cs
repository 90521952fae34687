namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides the available attachment type codes that can associated by the estimate tool.
	/// </summary>
	public static class InternalAttachmentTypeCode
	{
		/// <summary>
		/// The attachment type code for an Advisor Report.
		/// </summary>
		public const string AdvisorReport = "A";

        /// <summary>
        /// The attachment type code for a completed VIR report (not yet committed)
        /// </summary>
        public const string VisReport = "I";
		
        /// <summary>
		/// The attachment type code for a market value report.
		/// </summary>
		public const string MarketValueReport = "M";
		
		/// <summary>
		/// The attachment type code for a VIN History Statement.
		/// </summary>
		public const string VinHistoryStatement = "H";

        /// <summary>
        /// The attachment type code for a completed VIR/VOR report (committed)
        /// </summary>
        public const string VIRVORReport = "V";
	}
}
