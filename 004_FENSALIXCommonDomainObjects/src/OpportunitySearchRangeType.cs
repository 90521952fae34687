namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
	/// Opportunity Search RangeType Enumerated Type.
	/// </summary>
	public enum OpportunitySearchRangeType : byte
	{
        /// <summary>
		/// Range type is Create Date.
		/// </summary>
        [Description("Workfile Create Date")]
		CreateDate = 1,

		/// <summary>
		/// Range type is Close Date.
		/// </summary>
        [Description("Workfile Closed Date")]
		CloseDate = 2,

		/// <summary>
		/// Range type is Vehicle In Date
		/// </summary>
        [Description("Vehicle In Date")]
        VehicleInDate = 3,

		/// <summary>
		/// Range type is Vehicle Out Date
		/// </summary>
        [Description("Vehicle Out Date")]
        VehicleOutDate = 4,
	}
}
