/*
 * Treats two Customer2Model objects as equal when both CUSTNO and PRICUSRID match. It hashes on
 * CUSTNO alone, which stays consistent because equal objects share CUSTNO; a null CUSTNO makes
 * GetHashCode throw.
 */
using System.Collections.Generic;
using ELVIREN.MeldaZa.Services.Models;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public class Customer2Comparer: IEqualityComparer<Customer2Model>
    {
        public bool Equals(Customer2Model x, Customer2Model y)
        {
            return x.CUSTNO == y.CUSTNO && x.PRICUSRID == y.PRICUSRID;
        }

        public int GetHashCode(Customer2Model obj)
        {
            return obj.CUSTNO.GetHashCode();
        }
    }
}
