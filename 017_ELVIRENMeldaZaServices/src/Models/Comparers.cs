/*
 * Equality comparers for the model types, each keyed only on id fields, for use in hash-based
 * collections. The Comparers class exposes one shared static instance of each comparer.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Services.Models
{
    public static class Comparers
    {
        public static CustinvtComparer Custinvt { get; } = new CustinvtComparer();
        public static CustomerComparer Customer { get; } = new CustomerComparer();
        public static Customer2Comparer Customer2 { get; } = new Customer2Comparer();
        public static RoaheadComparer Roahead { get; } = new RoaheadComparer();
    }

    public class CustinvtComparer : IEqualityComparer<CustinvtModel>
    {
        public bool Equals(CustinvtModel x, CustinvtModel y)
        {
            // PRIUNID is a long?, so two nulls compare equal, and a null hashes to 0 below.
            return x.PRIUNID == y.PRIUNID;
        }

        public int GetHashCode(CustinvtModel obj)
        {
            return obj.PRIUNID.GetHashCode();
        }
    }

    /// <summary>
    /// Matches Customer2Model records on CUSTNO alone, ordinal and case-sensitive. Two records with
    /// the same CUSTNO but different PRICUSRID are equal here but distinct under Customer2Comparer.
    /// </summary>
    public class CustomerComparer : IEqualityComparer<Customer2Model>
    {
        public bool Equals(Customer2Model x, Customer2Model y)
        {
            return string.Equals(x.CUSTNO, y.CUSTNO);
        }

        public int GetHashCode(Customer2Model obj)
        {
            return obj.CUSTNO.GetHashCode();
        }
    }

    public class Customer2Comparer : IEqualityComparer<Customer2Model>
    {
        public bool Equals(Customer2Model x, Customer2Model y)
        {
            return string.Equals(x.CUSTNO, y.CUSTNO) && x.PRICUSRID == y.PRICUSRID;
        }

        public int GetHashCode(Customer2Model obj)
        {
            // Hashing CUSTNO alone agrees with Equals, because records equal on both fields share
            // CUSTNO. Records that differ only in PRICUSRID land in the same bucket.
            return obj.CUSTNO.GetHashCode();
        }
    }

    public class RoaheadComparer : IEqualityComparer<RoaheadModel>
    {
        public bool Equals(RoaheadModel x, RoaheadModel y)
        {
            // Compares nullable ids, so two records without a PRIRAHID count as one.
            return x.PRIRAHID == y.PRIRAHID;
        }

        public int GetHashCode(RoaheadModel obj)
        {
            return obj.PRIRAHID.GetHashCode();
        }
    }
}
