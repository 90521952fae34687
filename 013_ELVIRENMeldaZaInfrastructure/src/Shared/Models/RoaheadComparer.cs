/*
 * Equates RoaheadModel objects by PRIRAHID alone and hashes on the same key. Two objects whose
 * PRIRAHID is null count as equal and both hash to 0.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public class RoaheadComparer: IEqualityComparer<RoaheadModel>
    {
        public bool Equals(RoaheadModel x, RoaheadModel y)
        {
            return x.PRIRAHID == y.PRIRAHID;
        }

        public int GetHashCode(RoaheadModel obj)
        {
            return obj.PRIRAHID.GetHashCode();
        }
    }
}
