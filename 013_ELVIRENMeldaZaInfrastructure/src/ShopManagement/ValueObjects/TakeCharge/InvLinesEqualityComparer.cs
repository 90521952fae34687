/*
 * Treats two invoice lines as equal when INV_ID matches and DESCRIP matches after trimming, with
 * two nulls equal and a single null unequal.
 */
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge;

public class InvLinesEqualityComparer : IEqualityComparer<InvLinesModel>
{
    public static InvLinesEqualityComparer Instance { get; } = new();

    public bool Equals(InvLinesModel? x, InvLinesModel? y)
    {
        if (x is null && y is null)
        {
            return true;
        }

        if (x is null || y is null)
        {
            return false;
        }

        return x.INV_ID == y.INV_ID
                && x.DESCRIP.Trim() == y.DESCRIP.Trim();
    } 

    /// <summary>
    /// The hash uses INV_ID alone, so it stays consistent with Equals, and lines that differ only
    /// in DESCRIP share a bucket.
    /// </summary>
    public int GetHashCode(InvLinesModel obj)
    {
        return obj.INV_ID.GetHashCode();
    }
}
