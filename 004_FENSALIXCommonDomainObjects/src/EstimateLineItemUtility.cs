using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Utility functions for core FENSALIX Pathways EstimateLineItem.
  /// </summary>
  public static class EstimateLineItemUtility
  {
    /// <summary>
    /// Combines the discount and markup into a single value (markup minus discount).
    /// </summary>
    /// <param name="discount">The discount.</param>
    /// <param name="markup">The markup.</param>
    /// <returns></returns>
    public static decimal NormalizeDiscountMarkup(decimal? discount, decimal? markup)
    {
      // Markup adds and discount subtracts. Null and zero are both ignored. For example, markup 10
      // and discount 3 give 7, and both null give 0.
      decimal normalize = 0;

      if (markup.HasValue && (markup.Value != 0))
      {
        normalize = normalize + markup.Value;
      }
      if (discount.HasValue && (discount.Value != 0))
      {
        normalize = normalize + (-1 * discount.Value);
      }
      return normalize;
    }

    /// <summary>
    /// Returns the extended price of the part.
    /// </summary>
    /// <param name="quantity">The quantity.</param>
    /// <param name="price">The price.</param>
    /// <returns></returns>
    public static decimal ComputeExtendedPrice(int? quantity, decimal? price)
    {
      // If either quantity or price is null the result is 0. For example, 3 at 12.50 gives 37.50.
      if (quantity != null && price != null)
        return (decimal)quantity * (decimal)price;
      else
        return 0.0M;
    }

    /// <summary>
    /// Gets the supplement summary with the highest number.
    /// </summary>
    /// <param name="laborType">Type of the labor.</param>
    /// <param name="laborSummaries">The labor summaries.</param>
    /// <returns></returns>
    public static LaborSupplementSummary GetLatestLaborSupplementSummary(LaborType laborType, DualKeyDictionary<LaborType, string, LaborSupplementSummary> laborSummaries)
    {
      // Returns null when no summary matches laborType. Starting from int.MinValue means the first
      // match is always taken. On equal versions the earliest one enumerated is kept.
      LaborSupplementSummary latestLaborSummary = null;
      int latestSupplementVersion = int.MinValue;

      foreach (DualKeyValuePair<LaborType, string, LaborSupplementSummary> supplementSummaryPair in laborSummaries)
      {
        if (supplementSummaryPair.Key1 == laborType)
        {
          // Assumes every matching summary has a non-null SupplementNumber.
          int supplementVersion = getSupplementVersion(supplementSummaryPair.Value.SupplementNumber);
          if (supplementVersion > latestSupplementVersion)
          {
            latestSupplementVersion = supplementVersion;
            latestLaborSummary = supplementSummaryPair.Value;
          }
        }
      }

      return latestLaborSummary;
    }

    private static int getSupplementVersion(string supplementNumber)
    {
      // An empty supplement number ranks as 0, the same as "E00".
      if (supplementNumber.Length == 0)
      {
        return 0;
      }
      // Recreate what appears in the Estimate File, and convert it to an increasing number.  
      // For example, E01 => 001, S01 => 101, S24 => 124
      string version = string.Empty;
      // Any first letter other than "e" or "E" gets the prefix 1. The input needs at least three
      // characters: only characters 2 and 3 are kept, and they must be digits for int.Parse to
      // succeed.
      if (supplementNumber.Substring(0, 1).ToLower() == "e")
      {
        version += "0";
      }
      else
      {
        version += "1";
      }
      version += supplementNumber.Substring(1, 2);
      return int.Parse(version);
    }
  }
}
