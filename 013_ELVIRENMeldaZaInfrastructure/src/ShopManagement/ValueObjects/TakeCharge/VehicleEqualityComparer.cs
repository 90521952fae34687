/*
 * Treats two VehicleModel objects as equal when both their CUST_ID and VEH_ID match. Two nulls
 * count as equal.
 */
using System.Collections.Generic;
using ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge
{
    public class VehicleEqualityComparer : IEqualityComparer<VehicleModel>
    {
        public bool Equals(VehicleModel x, VehicleModel y)
        {
            if (x == null && y == null)
                return true;
            if (x == null || y == null)
                return false;
            return (x.CUST_ID == y.CUST_ID && x.VEH_ID == y.VEH_ID);
        }

        public int GetHashCode(VehicleModel obj)
        {
            // XOR lets swapped ids collide, so (1, 2) and (2, 1) both hash to 3, and equal ids
            // such as (5, 5) give 0. A null obj throws here.
            return (obj.CUST_ID.GetHashCode() ^ obj.VEH_ID.GetHashCode());
        }

        public static VehicleEqualityComparer Instance { get; } = new VehicleEqualityComparer();
    }
}
