/*
 * Treats two customers as equal when their CUST_ID values match; two nulls are equal and a single
 * null is not. The hash uses CUST_ID alone, which keeps it consistent with Equals.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

public class CustomerEqualityComparer : IEqualityComparer<CustomerModel>
{
    public static CustomerEqualityComparer Instance { get; } = new();

    public bool Equals(CustomerModel? x, CustomerModel? y)
    {
        if (x is null && y is null)
        {
            return true;
        }

        if (x is null || y is null)
        {
            return false;
        }

        return x.CUST_ID == y.CUST_ID;
    }

    public int GetHashCode(CustomerModel obj)
    {
        return obj.CUST_ID.GetHashCode();
    }
}
