/*
 * Splits a point-of-impact description into a leading numeric code and the remaining text. The
 * description comes from a caller-supplied mapping or, when that mapping is null, from
 * EnumUtility. The one-argument overloads pass null to use the EnumUtility descriptions.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System;

  using FENSALIX.Framework;

  public static class RFAppPointOfImpactExtensions
  {
    public static short? ToPathwaysCode(this RFAppPointOfImpact pointOfImpactType)
    {
      return pointOfImpactType.ToPathwaysCode(null);
    }

    public static short? ToPathwaysCode(this RFAppPointOfImpact pointOfImpactType, Func<RFAppPointOfImpact, string> customDescMapping)
    {
      string descToBeAnalyzed = null;

      if (customDescMapping != null)
      {
        descToBeAnalyzed = customDescMapping(pointOfImpactType);
      }
      else
      {
        descToBeAnalyzed = EnumUtility.GetDescription(pointOfImpactType);
      }

      // Descriptions of three characters or fewer give no code. For example, "12 Front" has length
      // 8 and passes; "12" is parsed to 12 here, and Substring(3) in ToPathwaysDescription gives
      // "Front".
      if (!(descToBeAnalyzed.Length > 3))
      {
        return null;
      }

      short pathwaysCode;
      // Only the first two characters are parsed; the third is skipped by both methods, and a
      // non-numeric prefix returns null.
      string pathwaysCodeString = descToBeAnalyzed.Substring(0, 2);
      if (!short.TryParse(pathwaysCodeString, out pathwaysCode))
      {
        return null;
      }

      return pathwaysCode;
    }

    public static string ToPathwaysDescription(this RFAppPointOfImpact pointOfImpactType)
    {
      return pointOfImpactType.ToPathwaysDescription(null);
    }

    public static string ToPathwaysDescription(this RFAppPointOfImpact pointOfImpactType, Func<RFAppPointOfImpact, string> customDescMapping)
    {
      string descToBeAnalyzed = null;

      if (customDescMapping != null)
      {
        descToBeAnalyzed = customDescMapping(pointOfImpactType);
      }
      else
      {
        descToBeAnalyzed = EnumUtility.GetDescription(pointOfImpactType);
      }

      if (!(descToBeAnalyzed.Length > 3))
      {
        return string.Empty;
      }

      return descToBeAnalyzed.Substring(3);
    }
  }
}
