/*
 * Outcome of a labor assignment change: 0 is success, 1 and 2 name a repair order state or worker
 * problem.
 */
namespace FENSALIX.One.DomainObjects
{
  public enum LaborAssignmentChangeResultCode
  {
    Success = 0,

    InvalidRepairOrderState = 1,

    InvalidWorker = 2
  }
}
