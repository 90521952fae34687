/*
 * Orders ClaimTypeData by DisplayName using string CompareTo. When either argument is null it
 * returns 1, so the first argument is ranked after the second.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Sort method of type ClaimTypeData
    /// </summary>
    public class ClaimTypeComparer: IComparer<ClaimTypeData>
    {
        public Int32 Compare(ClaimTypeData claimType1, ClaimTypeData claimType2)
        {
            Int32 result = 1;
            if (claimType1 != null && claimType2 != null)
            {
                result = claimType1.DisplayName.CompareTo(claimType2.DisplayName);
            }
            return result;
        }
    }
}
