namespace FENSALIX.Common.DomainObjects
{
	using System.ComponentModel;

	/// <summary>
	/// Enumerated value for the Payer_Program_Flags.Internal_Type column in the database.
	/// </summary>
	public enum PayerInternalType
	{
        /// <summary>
        /// All, used when viewing Insurance Program Definition values
        /// </summary>
        [Description("All")]
        All = 0,

		/// <summary>
		/// Internal, used when viewing Developer Utilities.
		/// </summary>
		[Description("Internal")]
		Internal = 3,

        /// <summary>
        /// Warranty, used when viewing Developer Utilities.
        /// </summary>
        [Description("Warranty")]
        Warranty = 6
	}
}
