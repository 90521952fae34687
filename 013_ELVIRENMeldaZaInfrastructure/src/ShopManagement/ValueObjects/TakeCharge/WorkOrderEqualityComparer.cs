/*
 * Treats two WorkOrderModel objects as equal when JOB_ID, CUST_ID and VEH_ID all match. Two nulls
 * count as equal.
 */
using System.Collections.Generic;
using ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge
{
    public class WorkOrderEqualityComparer : IEqualityComparer<WorkOrderModel>
    {
        public bool Equals(WorkOrderModel x, WorkOrderModel y)
        {
            if (x == null && y == null)
                return true;
            if (x == null || y == null)
                return false;
            // Lifted == on these nullable fields counts two nulls as equal, so orders with no
            // JOB_ID but the same customer and vehicle match.
            return (x.JOB_ID == y.JOB_ID && x.CUST_ID == y.CUST_ID && x.VEH_ID == y.VEH_ID);
        }

        public int GetHashCode(WorkOrderModel obj)
        {
            // A null Nullable hashes to 0, so missing ids add nothing to the XOR. For example,
            // JOB_ID 3 with both other ids null hashes to 3.
            return (obj.CUST_ID.GetHashCode() ^ obj.JOB_ID.GetHashCode() ^ obj.VEH_ID.GetHashCode());
        }

        public static WorkOrderEqualityComparer Instance { get; } = new WorkOrderEqualityComparer();
    }
}
