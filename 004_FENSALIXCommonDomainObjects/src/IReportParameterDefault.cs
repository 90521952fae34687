namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a parameter to publish a report by that has a default xml value.
	/// </summary>
	public interface IReportParameterDefault
	{
		/// <summary>
		/// Resets the parameter to its default xml value.
		/// </summary>
		void SetDefault();
	}
}
