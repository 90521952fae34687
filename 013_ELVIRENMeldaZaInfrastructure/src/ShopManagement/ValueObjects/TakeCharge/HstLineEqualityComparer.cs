/*
 * Treats two history lines as equal when INV_ID matches and DESCRIP matches after trimming. The
 * hash uses INV_ID alone, so lines that differ only in description land in the same bucket.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

public class HstLineEqualityComparer : IEqualityComparer<HstLinesModel>
{
    public static HstLineEqualityComparer Instance { get; } = new();

    public bool Equals(HstLinesModel? x, HstLinesModel? y)
    {
        if (x is null && y is null)
        {
            return true;
        }

        if (x is null || y is null)
        {
            return false;
        }

        // Example: descriptions "Oil change " and "Oil change" compare as equal. Trim is called on
        // DESCRIP directly, so both lines need a non-null DESCRIP.
        return x.INV_ID == y.INV_ID
                && x.DESCRIP.Trim() == y.DESCRIP.Trim();
    }

    public int GetHashCode(HstLinesModel obj)
    {
        // INV_ID must be non-null here, because GetHashCode is called on it directly.
        return obj.INV_ID.GetHashCode();
    }
}
