/*
 * Maps work file note categories to note types and back. GetTypesByCategory returns the types in
 * one category, and GetCategoryByType returns the category of one type. The two switches must
 * describe the same grouping, so a type added to one needs the matching entry in the other. Any
 * value without a case throws FENSALIXEnumSwitchException.
 */
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  public static class WorkFileNoteLookupUtility
  {
    public static ICollection<WorkFileNoteType> GetTypesByCategory(WorkFileNoteCategory workFileNoteCategory)
    {
      // A new list is built on each call, so callers may change it without affecting later calls.
      List<WorkFileNoteType> workFileTypes = new List<WorkFileNoteType>();
      
      switch(workFileNoteCategory)
      {
        case WorkFileNoteCategory.RepairFacility:
          workFileTypes.Add(WorkFileNoteType.RepairFacility);
          break;

        case WorkFileNoteCategory.Contact:
          workFileTypes.Add(WorkFileNoteType.Contact);
          break;

        // For example, Damage yields PriorDamage, FrameDamage and ImpactDamage in that order, and
        // GetCategoryByType maps each of those back to Damage.
        case WorkFileNoteCategory.Damage:
          workFileTypes.Add(WorkFileNoteType.PriorDamage);
          workFileTypes.Add(WorkFileNoteType.FrameDamage);
          workFileTypes.Add(WorkFileNoteType.ImpactDamage);
          break;

        case WorkFileNoteCategory.Estimate:
          workFileTypes.Add(WorkFileNoteType.Estimate);
          workFileTypes.Add(WorkFileNoteType.EstimateLine);
          workFileTypes.Add(WorkFileNoteType.UpdEstimate);
          workFileTypes.Add(WorkFileNoteType.UpdEstimateLine);
          break;

        case WorkFileNoteCategory.InsuranceMessages:
          workFileTypes.Add(WorkFileNoteType.InsuranceMessage);
          break;

        case WorkFileNoteCategory.TowingWorksheet:
          workFileTypes.Add(WorkFileNoteType.TowingWorksheet);
          break;

        default:
          throw new FENSALIXEnumSwitchException(workFileNoteCategory);
      }

      return workFileTypes;
    }

    public static WorkFileNoteCategory GetCategoryByType(WorkFileNoteType workFileNoteType)
    {
      switch(workFileNoteType)
      {
        case WorkFileNoteType.RepairFacility:
          return WorkFileNoteCategory.RepairFacility;

        case WorkFileNoteType.Contact:
          return WorkFileNoteCategory.Contact;

        // Four types share the Estimate category, matching the four entries the Estimate case adds
        // above.
        case WorkFileNoteType.Estimate:
        case WorkFileNoteType.EstimateLine:
        case WorkFileNoteType.UpdEstimate:
        case WorkFileNoteType.UpdEstimateLine:
          return WorkFileNoteCategory.Estimate;

        case WorkFileNoteType.PriorDamage:
        case WorkFileNoteType.FrameDamage:
        case WorkFileNoteType.ImpactDamage:
          return WorkFileNoteCategory.Damage;

        case WorkFileNoteType.TowingWorksheet:
          return WorkFileNoteCategory.TowingWorksheet;

        case WorkFileNoteType.InsuranceMessage:
          return WorkFileNoteCategory.InsuranceMessages;

        default:
          throw new FENSALIXEnumSwitchException(workFileNoteType);
      }
    }
  }
}
