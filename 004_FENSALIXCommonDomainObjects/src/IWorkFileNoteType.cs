namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Defines the abilities of a work file note type.  This data is offline cachable,
	/// look to the repository of this object to retrieve the work file note types for
	/// a specific identifier.
	/// </summary>
	public interface IWorkFileNoteType
	{
		/// <summary>
		/// The category, display and multiplicity settings each come from their own enum.
		/// </summary>
		string DefaultNoteTitle { get; }
		WorkFileNoteCategory WorkFileNoteCategory { get; }
		WorkFileNoteDisplay WorkFileNoteDisplay { get; }
		/// <summary>
		/// The multiplicity setting governs how many notes of this type a work file may hold.
		/// </summary>
		WorkFileNoteMultiplicity WorkFileNoteMultiplicity { get; }
	}
}
