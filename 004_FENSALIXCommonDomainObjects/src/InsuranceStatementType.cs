using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// The allowed statement types.
	/// </summary>
	public enum InsuranceStatementType : int
	{
		/// <summary>
		/// An unrecorded verbal statement.
		/// </summary>
		[Description("Verbal / Non-recorded")]
		VerbalNonRecorded = 1,

		/// <summary>
		/// A verbal statement which has been recorded.
		/// </summary>
		[Description("Verbal / Recorded")]
		VerbalRecorded = 2,

		/// <summary>
		/// A video statement.
		/// </summary>
		Video = 3,

		/// <summary>
		/// A written statement.
		/// </summary>
		Written = 4
	}
}
