/*
 * Describes the repair-facility kind of work file note with fixed answers: an empty default title,
 * the RepairFacility category, display only when a note exists, and several notes allowed.
 */
namespace FENSALIX.Common.DomainObjects
{
  public sealed class RepairFacilityNoteType : IWorkFileNoteType
  {
    #region IWorkFileNoteType Members
    public string DefaultNoteTitle
    {
      get { return string.Empty; }
    }

    public WorkFileNoteCategory WorkFileNoteCategory
    {
      get { return WorkFileNoteCategory.RepairFacility; }
    }

    public WorkFileNoteDisplay WorkFileNoteDisplay
    {
      get { return WorkFileNoteDisplay.OnlyWhenNoteExists; }
    }

    public WorkFileNoteMultiplicity WorkFileNoteMultiplicity
    {
      get { return WorkFileNoteMultiplicity.Multiple; }
    }
    #endregion
  }
}
