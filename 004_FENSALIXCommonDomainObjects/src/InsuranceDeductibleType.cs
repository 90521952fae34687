using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents how a specific deductible amount is indicated on an estimate.
	/// </summary>
	public enum InsuranceDeductibleType : int
	{
		/// <summary>
		/// Deductible is presented as an amount.
		/// </summary>
		[Description("$")]
		Amount = 1,

		/// <summary>
		/// Deductible is presented a percentage.
		/// </summary>
		[Description("%")]
		Percent = 2,

		/// <summary>
		/// Deductible is presented as an actual cash value.
		/// </summary>
		[Description("ACV")]
		ActualCashValue = 3
	}
}
