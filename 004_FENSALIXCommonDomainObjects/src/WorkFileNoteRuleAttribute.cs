using System;

namespace FENSALIX.Common.DomainObjects 
{
  /// <summary>
  /// Attaches one display rule and one multiplicity rule to a field, at most once per field.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
  public sealed class WorkFileNoteRuleAttribute : Attribute
  {
   
    public WorkFileNoteDisplay DisplayRule { get; set; }

    public WorkFileNoteMultiplicity MultiplicityRule { get; set; }

  }
}
