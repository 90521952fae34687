/*
 * Describes the insurance-message kind of work file note with fixed answers: the default title
 * "Insurance Message", the InsuranceMessages category, display only when a note exists, and
 * several notes allowed.
 */
namespace FENSALIX.Common.DomainObjects
{
  public sealed class InsuranceMessageRepairFacilityNoteType : IWorkFileNoteType
  {
    #region IWorkFileNoteType Members
    public string DefaultNoteTitle
    {
      get { return "Insurance Message"; }
    }

    public WorkFileNoteCategory WorkFileNoteCategory
    {
      get { return WorkFileNoteCategory.InsuranceMessages; }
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
