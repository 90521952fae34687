namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Defines the properties of a work file note
	/// </summary>
	public interface IWorkFileNote
	{
		/// <summary>
		/// A note exposes only its type; note behaviour comes from IWorkFileNoteType.
		/// </summary>
		IWorkFileNoteType WorkFileNoteType { get;}
	}
}
