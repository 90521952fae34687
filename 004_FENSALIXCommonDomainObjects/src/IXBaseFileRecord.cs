namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a record of an xbase file.
	/// </summary>
	public interface IXBaseFileRecord
	{
		/// <summary>
		/// HasMemo reports separately whether the record carries memo data.
		/// </summary>
		XBaseFieldSet Fields { get; }
		bool HasMemo { get; }
	}
}
