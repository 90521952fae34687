using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  ///  This class contains static helper methods for converting lookup tables used by estimates collections.
  /// </summary>
  public static class EstimateLookupConverter
  {
    #region To Text Methods
    /// <summary>
    ///  converts enum value to displayed text
    /// </summary>
    /// <param name="value">value to be converted to displayed text</param>
    /// <returns>string converted from given value</returns>
    public static string ToText(AdditionalCostType? value)
    {
      // A null input gives "", never null, so callers can concatenate the result without checking
      // it.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      // This gives the enum member name. A value with no name, such as an unchecked cast from an
      // integer, comes out as its number in digits.
      return value.ToString();
    }

    /// <summary>
    /// Converts a charge type enum to string.
    /// </summary>
    /// <param name="value">The charge type to convert to a string</param>
    /// <returns>The charge type enum in string format.</returns>
    public static string ToText(ChargeType? value)
    {
      // A missing value is shown as an empty string.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts a labor type enum to string.
    /// </summary>
    /// <param name="value">The labor type to convert to a string</param>
    /// <returns>The labor type enum in string format.</returns>
    public static string ToText(LaborType? value)
    {
      // Null gives "", never null.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts a material type enum to string.
    /// </summary>
    /// <param name="value">The material type to convert to a string</param>
    /// <returns>The material type enum in string format.</returns>
    public static string ToText(MaterialType? value)
    {
      // Null gives an empty string.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts an operation type enum to string.
    /// </summary>
    /// <param name="value">The operation type to convert to a string</param>
    /// <returns>The operation type enum in string format.</returns>
    public static string ToText(OperationType? value)
    {
      // Null gives "".
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts a part type enum to string.
    /// </summary>
    /// <param name="value">The part type to convert to a string</param>
    /// <returns>The part type enum in string format.</returns>
    public static string ToText(PartType? value)
    {
      // A missing value is shown as "".
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts a point of impact enum to string.
    /// </summary>
    /// <param name="value">The point of impact to convert to a string</param>
    /// <returns>The point of impact enum in string format.</returns>
    public static string ToText(PointOfImpact? value)
    {
      // This returns the enum name, such as "POI12", not the CIECA code. Use ToCiecaCode for the
      // numeric code.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }

    /// <summary>
    /// Converts a vehicle condition to a string.
    /// </summary>
    /// <param name="value">The vehicle condition to convert to a string</param>
    /// <returns>The vehicle condition in string form.</returns>
    public static string ToText(VehicleCondition? value)
    {
      // Null gives an empty string.
      if (!value.HasValue)
      {
        return string.Empty;
      }

      return value.ToString();
    }
    #endregion

    #region To Nullable Methods
    /// <summary>
    /// Converts an integer to an additional cost type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to an additional cost</param>
    /// <returns>The integer in additional cost format.</returns>
    public static AdditionalCostType? ToNullableAdditionalCostType(int? value)
    {
      // The integer is cast without a range check. An undefined number gives an enum value with no
      // name, and ToText then shows the number as digits.
      if (value == null) return null;

      return (AdditionalCostType)value.Value;
    }

    /// <summary>
    /// Converts a string to an additional cost type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to an additional cost type</param>
    /// <returns>The string in additional cost type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid additional cost flag.</exception>
    public static AdditionalCostType? ToNullableAdditionalCostType(string value)
    {
      // A whitespace-only string counts as empty and returns null. Only non-blank text reaches
      // ExplicitParse, which may throw.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }

      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.AdditionalCostType>(value);
    }

    /// <summary>
    /// Converts an integer to a betterment type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to betterment type</param>
    /// <returns>The integer in betterment type format.</returns>
    public static BettermentType? ToNullableBettermentType(int? value)
    {
      // The cast performs no validation, so any integer is accepted.
      if (value == null) return null;

      return (BettermentType)value.Value;
    }

    /// <summary>
    /// Converts a string to a betterment type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to a betterment type</param>
    /// <returns>The string in betterment type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid betterment type.</exception>
    public static BettermentType? ToNullableBettermentType(string value)
    {
      // A whitespace-only string returns null, the same as null or "".
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }

      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.BettermentType>(value);
    }

    /// <summary>
    /// Converts an integer to a charge type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to charge type</param>
    /// <returns>The integer in charge type format.</returns>
    public static ChargeType? ToNullableChargeType(int? value)
    {
      // Any integer is accepted, including values ChargeType does not define.
      if (value == null) return null;

      return (ChargeType)value.Value;
    }

    /// <summary>
    /// Converts a string to a charge type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to charge type</param>
    /// <returns>The string in charge type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid charge type.</exception>
    public static ChargeType? ToNullableChargeType(string value)
    {
      // A blank string gives null. Non-blank text that cannot be parsed throws and is not mapped
      // to null.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }

      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.ChargeType>(value);
    }

    /// <summary>
    /// Converts an integer to a labor type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to labor type</param>
    /// <returns>The integer in labor type format.</returns>
    public static LaborType? ToNullableLaborType(int? value)
    {
      // This overload does no range check. Use ToNullableLaborTypeOrDefault to fall back on
      // undefined numbers.
      if (value == null) return null;

      return (LaborType)value.Value;
    }

    /// <summary>
    /// Converts a string to a labor type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to labor type</param>
    /// <returns>The string in labor type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid labor type.</exception>
    public static LaborType? ToNullableLaborType(string value)
    {
      // A blank string gives null. Unparseable non-blank text throws.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }

      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.LaborType>(value);
    }

    /// <summary>
    /// Converts an integer value to a labor type.  If the conversion fails, it returns the specified <paramref name="defaultValue"/>.
    /// </summary>
    /// <param name="value">The integer value to convert.</param>
    /// <param name="defaultValue">The value to return if the conversion fails.</param>
    /// <returns>The <paramref name="value"/> converted to the proper <see cref="FENSALIX.Common.DomainObjects.LaborType"/> or the <paramref name="defaultValue"/>.</returns>
    public static LaborType? ToNullableLaborTypeOrDefault(int? value, LaborType? defaultValue)
    {
      // A null input returns null, not defaultValue. defaultValue is used only when a non-null
      // number is not a defined LaborType.
      if (value == null)
        return null;

      // This starting value only satisfies the ref parameter. The method returns laborType only
      // when TryGetFromValue reports success.
      LaborType laborType = LaborType.LAU;
      if (EnumUtility.TryGetFromValue(value.Value, ref laborType))
      {
        return laborType;
      }
      else
      {
        return defaultValue;
      }
    }

    /// <summary>
    /// Converts a string to a labor type.  If the conversion fails, it returns the specified <paramref name="defaultValue"/>.
    /// </summary>
    /// <param name="value">The string to convert.</param>
    /// <param name="defaultValue">The value to return if the conversion fails.</param>
    /// <returns>The <paramref name="value"/> converted to the proper <see cref="FENSALIX.Common.DomainObjects.LaborType"/> or the <paramref name="defaultValue"/>.</returns>
    public static LaborType? ToNullableLaborTypeOrDefault(string value, LaborType? defaultValue)
    {
      // Only null is mapped to null here. Unlike ToNullableLaborType(string), an empty or blank
      // string is not treated as null. It goes to TryParse and, if that fails, defaultValue is
      // returned.
      if (value == null)
        return null;

      // This is the same placeholder as in the integer overload. It is returned only when TryParse
      // succeeds.
      LaborType laborType = LaborType.LAU;
      if (EnumUtility.TryParse(value, ref laborType))
      {
        return laborType;
      }
      else
      {
        return defaultValue;
      }
    }


    /// <summary>
    /// Converts an integer to a material type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to material type</param>
    /// <returns>The integer in material type format.</returns>
    public static MaterialType? ToNullableMaterialType(int? value)
    {
      // Any integer is cast as it is, without checking it against MaterialType.
      if (value == null) return null;

      return (MaterialType)value.Value;
    }

    /// <summary>
    /// Converts a string to a material type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to material type</param>
    /// <returns>The string in material type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid material type.</exception>
    public static MaterialType? ToNullableMaterialType(string value)
    {
      // Whitespace-only text is treated the same as null.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }

      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.MaterialType>(value);
    }

    /// <summary>
    /// Converts an integer to an operation type.  If the conversion fails, it returns 
    /// the specified <paramref name="defaultValue"/>.
    /// </summary>
    /// <param name="value">The integer value to convert.</param>
    /// <param name="defaultValue">The value to return if the conversion fails.</param>
    /// <returns>The <paramref name="value"/> converted to the proper 
    /// <see cref="FENSALIX.Common.DomainObjects.OperationType"/> or <paramref name="defaultValue"/>.</returns>
    public static OperationType? ToNullableOperationTypeOrDefault(int? value, OperationType? defaultValue)
    {
      // A null input returns null even if defaultValue is set. defaultValue only covers a number
      // that OperationType does not define.
      if (value == null)
        return null;

      // This initial value matters only as the ref argument. It is returned only when
      // TryGetFromValue succeeds.
      OperationType operationType = OperationType.OP0;
      if (EnumUtility.TryGetFromValue(value.Value, ref operationType))
      {
        return operationType;
      }
      else
      {
        return defaultValue;
      }
    }

    /// <summary>
    /// Converts a string to an operation type.  If the conversion fails, it returns 
    /// the specified <paramref name="defaultValue"/>.
    /// </summary>
    /// <param name="value">The string value to convert.</param>
    /// <param name="defaultValue">The value to return if the conversion fails.</param>
    /// <returns>The <paramref name="value"/> converted to the proper 
    /// <see cref="FENSALIX.Common.DomainObjects.OperationType"/> or <paramref name="defaultValue"/>.</returns>
    public static OperationType? ToNullableOperationTypeOrDefault(string value, OperationType? defaultValue)
    {
      // An empty or blank string is not turned into null here. It is passed to TryParse and falls
      // back to defaultValue if parsing fails.
      if (value == null)
        return null;

      // This is a placeholder for the ref argument. It is used only when TryParse reports success.
      OperationType operationType = OperationType.OP0;
      if (EnumUtility.TryParse(value, ref operationType))
      {
        return operationType;
      }
      else
      {
        return defaultValue;
      }
    }

    /// <summary>
    /// Converts an integer to an operation type.
    /// </summary>
    /// <param name="value">The integer value to convert.</param>	
    public static OperationType? ToNullableOperationType(int? value)
    {
      if (value == null)
        return null;

      // Unlike the OrDefault overload, this cast does not check the number, so an undefined value
      // becomes an OperationType without a name.
      return (OperationType)value;
    }

    /// <summary>
    /// Converts a string to an operation type.
    /// </summary>
    /// <param name="value">The string value to convert.</param>
    public static OperationType? ToNullableOperationType(string value)
    {
      // A blank string such as "   " counts as empty and returns null. Any other text goes to
      // ExplicitParse, which throws if the text cannot be parsed.
      if (value == null || value.Trim().Length == 0)
        return null;
      else
        return EnumUtility.ExplicitParse<OperationType>(value);
    }

    /// <summary>
    /// Converts an integer to a part type.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to part type</param>
    /// <returns>The integer in part type format.</returns>
    public static PartType? ToNullablePartType(int? value)
    {
      // No check is made that PartType defines the number.
      if (value == null) return null;

      return (PartType)value.Value;
    }

    /// <summary>
    /// Converts a string to a part type.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to part type</param>
    /// <returns>The string in part type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid part type.</exception>
    public static PartType? ToNullablePartType(string value)
    {
      // A blank string gives null. Anything else must parse, or the call throws.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.PartType>(value);
    }

    /// <summary>
    /// Converts an integer to a vehicle condition enum.  Returns null if value is null.
    /// </summary>
    /// <param name="value">The integer to convert to vehicle condition</param>
    /// <returns>The integer in vehicle condition format.</returns>
    public static VehicleCondition? ToNullableVehicleCondition(int? value)
    {
      // The cast does not validate, so undefined numbers pass through.
      if (value == null) return null;

      return (VehicleCondition)value.Value;
    }

    /// <summary>
    /// Converts a string to a vehicle condition.  Returns null if value is null or empty string.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to vehicle condition</param>
    /// <returns>The string in vehicle condition format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid vehicle condition.</exception>
    public static VehicleCondition? ToNullableVehicleCondition(string value)
    {
      // Whitespace-only text returns null. Other text must parse, or the call throws.
      if (value == null || value.Trim().Length == 0)
      {
        return null;
      }
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.VehicleCondition>(value);
    }

    #endregion

    #region To Non-Nullable Methods

    /// <summary>
    /// Converts a string to an additional cost type
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to an additional cost type</param> 
    /// <returns>The string in additional cost type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid additional cost flag.</exception>
    public static AdditionalCostType ToAdditionalCostType(string value)
    {
      // Unlike ToNullableAdditionalCostType, there is no null or blank guard. Every input,
      // including null and "", is passed directly to ExplicitParse.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.AdditionalCostType>(value);
    }

    /// <summary>
    /// Converts a string to a betterment type
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to a betterment type</param>
    /// <returns>The string in betterment type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid betterment type.</exception>
    public static BettermentType ToBettermentType(string value)
    {
      // There is no null or blank guard, so empty input is handled only by ExplicitParse.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.BettermentType>(value);
    }

    /// <summary>
    /// Converts a string to a charge type
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to charge type</param>
    /// <returns>The string in charge type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid charge type.</exception>
    public static ChargeType ToChargeType(string value)
    {
      // Null or blank input is not converted to a default and goes straight to ExplicitParse.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.ChargeType>(value);
    }

    /// <summary>
    /// Converts a string to a labor type
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to labor type</param>
    /// <returns>The string in labor type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid labor type.</exception>
    public static LaborType ToLaborType(string value)
    {
      // There is no fallback value. Use ToNullableLaborTypeOrDefault when bad input should not
      // throw.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.LaborType>(value);
    }

    /// <summary>
    /// Converts a string to a material type.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to material type</param>
    /// <returns>The string in material type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid material type.</exception>
    public static MaterialType ToMaterialType(string value)
    {
      // Empty input is not special-cased here.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.MaterialType>(value);
    }

    /// <summary>
    /// Converts a string to an operation type.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to operation type</param>
    /// <returns>The string in operation type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid operation type.</exception>
    public static OperationType ToOperationType(string value)
    {
      // Null and blank strings reach ExplicitParse unchanged.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.OperationType>(value);
    }

    /// <summary>
    /// Converts a string to a part type.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to part type</param>
    /// <returns>The string in part type format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid part type.</exception>
    public static PartType ToPartType(string value)
    {
      // There is no null or empty check before parsing.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.PartType>(value);
    }

    /// <summary>
    /// Converts a string to a point of impact.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to point of impact</param>
    /// <returns>The string in point of impact format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid point of impact.</exception>
    public static PointOfImpact ToPointOfImpact(string value)
    {
      // This parses the enum name, not a CIECA code. Use FromCiecaCode for numeric codes such as
      // "12".
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.PointOfImpact>(value);
    }

    /// <summary>
    /// Converts a string to a vehicle condition.
    /// </summary>
    /// <remarks>If the value is not null or empty, this method will throw an exception if it can't parse the value.</remarks>
    /// <param name="value">The string to convert to vehicle condition</param>
    /// <returns>The string in vehicle condition format.</returns>
    /// <exception cref="FENSALIXInvalidArgumentException">The string value to be converted is not a valid vehicle condition.</exception>
    public static VehicleCondition ToVehicleCondition(string value)
    {
      // Null or blank input goes straight to ExplicitParse.
      return EnumUtility.ExplicitParse<FENSALIX.Common.DomainObjects.VehicleCondition>(value);
    }

    #endregion

    #region Specialized Conversions

    /// <summary>
    /// This helper method allows upper level code to determine what they need to emit, until 6.9.12.4000+ assemblies are deployed and we can remove this sillyness.
    /// </summary>
    public static string ConvertCiecaCodeToBackwardCompatible(string ciecaCode)
    {
      string result = ciecaCode;
      // Only the exact strings "66" and "67" are rewritten, both to "64". Any other value,
      // including null or a padded form such as "066", comes back unchanged. For example, "67"
      // gives "64" and "12" gives "12".
      switch (ciecaCode)
      {
        case "66":
          result = "64";
          break;
        case "67":
          result = "64";
          break;
        default:
          break;
      }
      return result;
    }

    #region Point of Impact

    /// <summary>
    ///  converts point of impact cieca format
    /// </summary>
    /// <param name="pointOfImpact">point of impact</param>
    /// <returns>point of impact value in cieca format</returns>
    public static string ToCiecaCode(PointOfImpact pointOfImpact)
    {
      // Each code is the numeric suffix of the enum name, for POI0 to POI65 only. FromCiecaCode
      // reverses this mapping, so the two switches must be kept in step. Any other value,
      // including an integer cast to PointOfImpact that has no name, throws.
      switch (pointOfImpact)
      {
        case PointOfImpact.POI0:
          return "0";
        case PointOfImpact.POI1:
          return "1";
        case PointOfImpact.POI2:
          return "2";
        case PointOfImpact.POI3:
          return "3";
        case PointOfImpact.POI4:
          return "4";
        case PointOfImpact.POI5:
          return "5";
        case PointOfImpact.POI6:
          return "6";
        case PointOfImpact.POI7:
          return "7";
        case PointOfImpact.POI8:
          return "8";
        case PointOfImpact.POI9:
          return "9";
        case PointOfImpact.POI10:
          return "10";
        case PointOfImpact.POI11:
          return "11";
        case PointOfImpact.POI12:
          return "12";
        case PointOfImpact.POI13:
          return "13";
        case PointOfImpact.POI14:
          return "14";
        case PointOfImpact.POI15:
          return "15";
        case PointOfImpact.POI16:
          return "16";
        case PointOfImpact.POI17:
          return "17";
        case PointOfImpact.POI18:
          return "18";
        case PointOfImpact.POI19:
          return "19";
        case PointOfImpact.POI20:
          return "20";
        case PointOfImpact.POI21:
          return "21";
        case PointOfImpact.POI22:
          return "22";
        case PointOfImpact.POI23:
          return "23";
        case PointOfImpact.POI24:
          return "24";
        case PointOfImpact.POI25:
          return "25";
        case PointOfImpact.POI26:
          return "26";
        case PointOfImpact.POI27:
          return "27";
        case PointOfImpact.POI28:
          return "28";
        case PointOfImpact.POI29:
          return "29";
        case PointOfImpact.POI30:
          return "30";
        case PointOfImpact.POI31:
          return "31";
        case PointOfImpact.POI32:
          return "32";
        case PointOfImpact.POI33:
          return "33";
        case PointOfImpact.POI34:
          return "34";
        case PointOfImpact.POI35:
          return "35";
        case PointOfImpact.POI36:
          return "36";
        case PointOfImpact.POI37:
          return "37";
        case PointOfImpact.POI38:
          return "38";
        case PointOfImpact.POI39:
          return "39";
        case PointOfImpact.POI40:
          return "40";
        case PointOfImpact.POI41:
          return "41";
        case PointOfImpact.POI42:
          return "42";
        case PointOfImpact.POI43:
          return "43";
        case PointOfImpact.POI44:
          return "44";
        case PointOfImpact.POI45:
          return "45";
        case PointOfImpact.POI46:
          return "46";
        case PointOfImpact.POI47:
          return "47";
        case PointOfImpact.POI48:
          return "48";
        case PointOfImpact.POI49:
          return "49";
        case PointOfImpact.POI50:
          return "50";
        case PointOfImpact.POI51:
          return "51";
        case PointOfImpact.POI52:
          return "52";
        case PointOfImpact.POI53:
          return "53";
        case PointOfImpact.POI54:
          return "54";
        case PointOfImpact.POI55:
          return "55";
        case PointOfImpact.POI56:
          return "56";
        case PointOfImpact.POI57:
          return "57";
        case PointOfImpact.POI58:
          return "58";
        case PointOfImpact.POI59:
          return "59";
        case PointOfImpact.POI60:
          return "60";
        case PointOfImpact.POI61:
          return "61";
        case PointOfImpact.POI62:
          return "62";
        case PointOfImpact.POI63:
          return "63";
        case PointOfImpact.POI64:
          return "64";
        case PointOfImpact.POI65:
          return "65";
        default:
          throw new FENSALIXEnumSwitchException(pointOfImpact);
      }
    }

    /// <summary>
    ///  converts cieca format to point of impact
    /// </summary>
    /// <param name="ciecaCode">point of impact value in cieca format</param>
    /// <returns>point of impact</returns>
    public static PointOfImpact FromCiecaCode(string ciecaCode)
    {
      int ipoi;
      // Digit strings are normalised first so they match the case labels. Int32.TryParse accepts
      // surrounding whitespace, a sign and leading zeros, so "07", " 7" and "+7" all become "7".
      // Text that isn't a number is left as it is and reaches the default case.
      if (ciecaCode != null && Int32.TryParse(ciecaCode, out ipoi))
      {
        ciecaCode = ipoi.ToString();
      }

      // A null code, or one that is not a plain integer from 0 to 65, falls to the default case.
      // That case throws instead of returning a value, so callers that expect bad input should use
      // TryFindFromCiecaCode.
      switch (ciecaCode)
      {
        case "0":
          return PointOfImpact.POI0;
        case "1":
          return PointOfImpact.POI1;
        case "2":
          return PointOfImpact.POI2;
        case "3":
          return PointOfImpact.POI3;
        case "4":
          return PointOfImpact.POI4;
        case "5":
          return PointOfImpact.POI5;
        case "6":
          return PointOfImpact.POI6;
        case "7":
          return PointOfImpact.POI7;
        case "8":
          return PointOfImpact.POI8;
        case "9":
          return PointOfImpact.POI9;
        case "10":
          return PointOfImpact.POI10;
        case "11":
          return PointOfImpact.POI11;
        case "12":
          return PointOfImpact.POI12;
        case "13":
          return PointOfImpact.POI13;
        case "14":
          return PointOfImpact.POI14;
        case "15":
          return PointOfImpact.POI15;
        case "16":
          return PointOfImpact.POI16;
        case "17":
          return PointOfImpact.POI17;
        case "18":
          return PointOfImpact.POI18;
        case "19":
          return PointOfImpact.POI19;
        case "20":
          return PointOfImpact.POI20;
        case "21":
          return PointOfImpact.POI21;
        case "22":
          return PointOfImpact.POI22;
        case "23":
          return PointOfImpact.POI23;
        case "24":
          return PointOfImpact.POI24;
        case "25":
          return PointOfImpact.POI25;
        case "26":
          return PointOfImpact.POI26;
        case "27":
          return PointOfImpact.POI27;
        case "28":
          return PointOfImpact.POI28;
        case "29":
          return PointOfImpact.POI29;
        case "30":
          return PointOfImpact.POI30;
        case "31":
          return PointOfImpact.POI31;
        case "32":
          return PointOfImpact.POI32;
        case "33":
          return PointOfImpact.POI33;
        case "34":
          return PointOfImpact.POI34;
        case "35":
          return PointOfImpact.POI35;
        case "36":
          return PointOfImpact.POI36;
        case "37":
          return PointOfImpact.POI37;
        case "38":
          return PointOfImpact.POI38;
        case "39":
          return PointOfImpact.POI39;
        case "40":
          return PointOfImpact.POI40;
        case "41":
          return PointOfImpact.POI41;
        case "42":
          return PointOfImpact.POI42;
        case "43":
          return PointOfImpact.POI43;
        case "44":
          return PointOfImpact.POI44;
        case "45":
          return PointOfImpact.POI45;
        case "46":
          return PointOfImpact.POI46;
        case "47":
          return PointOfImpact.POI47;
        case "48":
          return PointOfImpact.POI48;
        case "49":
          return PointOfImpact.POI49;
        case "50":
          return PointOfImpact.POI50;
        case "51":
          return PointOfImpact.POI51;
        case "52":
          return PointOfImpact.POI52;
        case "53":
          return PointOfImpact.POI53;
        case "54":
          return PointOfImpact.POI54;
        case "55":
          return PointOfImpact.POI55;
        case "56":
          return PointOfImpact.POI56;
        case "57":
          return PointOfImpact.POI57;
        case "58":
          return PointOfImpact.POI58;
        case "59":
          return PointOfImpact.POI59;
        case "60":
          return PointOfImpact.POI60;
        case "61":
          return PointOfImpact.POI61;
        case "62":
          return PointOfImpact.POI62;
        case "63":
          return PointOfImpact.POI63;
        case "64":
          return PointOfImpact.POI64;
        case "65":
          return PointOfImpact.POI65;
        default:
          // The message quotes the code after normalisation, so a leading-zero input such as "070"
          // is reported as "70".
          throw new FENSALIXEnumSwitchException("The POI, \"" + ciecaCode + "\" could not be mapped.");
      }
    }

    /// <summary>
    ///  converts cieca format to point of impact
    /// </summary>
    /// <param name="ciecaCode">point of impact value in cieca format</param>
    /// <param name="pointOfImpact">point of impact</param>
    /// <returns>point of impact</returns>
    public static bool TryFindFromCiecaCode(string ciecaCode, out PointOfImpact? pointOfImpact)
    {
      int ipoi;
      // This is the same normalisation as in FromCiecaCode, so both methods accept exactly the
      // same inputs. For example, "03" succeeds here and gives POI3.
      if (ciecaCode != null && Int32.TryParse(ciecaCode, out ipoi))
      {
        ciecaCode = ipoi.ToString();
      }

      // This method never throws for an unmapped code. The out value is set on every path: it is
      // null together with false, or a POI value together with true.
      switch (ciecaCode)
      {
        case "0":
          pointOfImpact = PointOfImpact.POI0;
          return true;
        case "1":
          pointOfImpact = PointOfImpact.POI1;
          return true;
        case "2":
          pointOfImpact = PointOfImpact.POI2;
          return true;
        case "3":
          pointOfImpact = PointOfImpact.POI3;
          return true;
        case "4":
          pointOfImpact = PointOfImpact.POI4;
          return true;
        case "5":
          pointOfImpact = PointOfImpact.POI5;
          return true;
        case "6":
          pointOfImpact = PointOfImpact.POI6;
          return true;
        case "7":
          pointOfImpact = PointOfImpact.POI7;
          return true;
        case "8":
          pointOfImpact = PointOfImpact.POI8;
          return true;
        case "9":
          pointOfImpact = PointOfImpact.POI9;
          return true;
        case "10":
          pointOfImpact = PointOfImpact.POI10;
          return true;
        case "11":
          pointOfImpact = PointOfImpact.POI11;
          return true;
        case "12":
          pointOfImpact = PointOfImpact.POI12;
          return true;
        case "13":
          pointOfImpact = PointOfImpact.POI13;
          return true;
        case "14":
          pointOfImpact = PointOfImpact.POI14;
          return true;
        case "15":
          pointOfImpact = PointOfImpact.POI15;
          return true;
        case "16":
          pointOfImpact = PointOfImpact.POI16;
          return true;
        case "17":
          pointOfImpact = PointOfImpact.POI17;
          return true;
        case "18":
          pointOfImpact = PointOfImpact.POI18;
          return true;
        case "19":
          pointOfImpact = PointOfImpact.POI19;
          return true;
        case "20":
          pointOfImpact = PointOfImpact.POI20;
          return true;
        case "21":
          pointOfImpact = PointOfImpact.POI21;
          return true;
        case "22":
          pointOfImpact = PointOfImpact.POI22;
          return true;
        case "23":
          pointOfImpact = PointOfImpact.POI23;
          return true;
        case "24":
          pointOfImpact = PointOfImpact.POI24;
          return true;
        case "25":
          pointOfImpact = PointOfImpact.POI25;
          return true;
        case "26":
          pointOfImpact = PointOfImpact.POI26;
          return true;
        case "27":
          pointOfImpact = PointOfImpact.POI27;
          return true;
        case "28":
          pointOfImpact = PointOfImpact.POI28;
          return true;
        case "29":
          pointOfImpact = PointOfImpact.POI29;
          return true;
        case "30":
          pointOfImpact = PointOfImpact.POI30;
          return true;
        case "31":
          pointOfImpact = PointOfImpact.POI31;
          return true;
        case "32":
          pointOfImpact = PointOfImpact.POI32;
          return true;
        case "33":
          pointOfImpact = PointOfImpact.POI33;
          return true;
        case "34":
          pointOfImpact = PointOfImpact.POI34;
          return true;
        case "35":
          pointOfImpact = PointOfImpact.POI35;
          return true;
        case "36":
          pointOfImpact = PointOfImpact.POI36;
          return true;
        case "37":
          pointOfImpact = PointOfImpact.POI37;
          return true;
        case "38":
          pointOfImpact = PointOfImpact.POI38;
          return true;
        case "39":
          pointOfImpact = PointOfImpact.POI39;
          return true;
        case "40":
          pointOfImpact = PointOfImpact.POI40;
          return true;
        case "41":
          pointOfImpact = PointOfImpact.POI41;
          return true;
        case "42":
          pointOfImpact = PointOfImpact.POI42;
          return true;
        case "43":
          pointOfImpact = PointOfImpact.POI43;
          return true;
        case "44":
          pointOfImpact = PointOfImpact.POI44;
          return true;
        case "45":
          pointOfImpact = PointOfImpact.POI45;
          return true;
        case "46":
          pointOfImpact = PointOfImpact.POI46;
          return true;
        case "47":
          pointOfImpact = PointOfImpact.POI47;
          return true;
        case "48":
          pointOfImpact = PointOfImpact.POI48;
          return true;
        case "49":
          pointOfImpact = PointOfImpact.POI49;
          return true;
        case "50":
          pointOfImpact = PointOfImpact.POI50;
          return true;
        case "51":
          pointOfImpact = PointOfImpact.POI51;
          return true;
        case "52":
          pointOfImpact = PointOfImpact.POI52;
          return true;
        case "53":
          pointOfImpact = PointOfImpact.POI53;
          return true;
        case "54":
          pointOfImpact = PointOfImpact.POI54;
          return true;
        case "55":
          pointOfImpact = PointOfImpact.POI55;
          return true;
        case "56":
          pointOfImpact = PointOfImpact.POI56;
          return true;
        case "57":
          pointOfImpact = PointOfImpact.POI57;
          return true;
        case "58":
          pointOfImpact = PointOfImpact.POI58;
          return true;
        case "59":
          pointOfImpact = PointOfImpact.POI59;
          return true;
        case "60":
          pointOfImpact = PointOfImpact.POI60;
          return true;
        case "61":
          pointOfImpact = PointOfImpact.POI61;
          return true;
        case "62":
          pointOfImpact = PointOfImpact.POI62;
          return true;
        case "63":
          pointOfImpact = PointOfImpact.POI63;
          return true;
        case "64":
          pointOfImpact = PointOfImpact.POI64;
          return true;
        case "65":
          pointOfImpact = PointOfImpact.POI65;
          return true;
        default:
          pointOfImpact = null;
          return false;
      }
    }




    /// <summary>
    /// The split calls below use a literal ',' and not this constant. The delimiter written to the
    /// output and the one used for reading input must stay the same, or lists produced here cannot
    /// be read back.
    /// </summary>
    private const string POINT_OF_IMPACT_DELIMITER = ",";


    /// <summary>
    /// Converts a list of cieca codes separated by POINT_OF_IMPACT_DELIMITER's 
    /// to <see cref="FENSALIX.Common.DomainObjects.PointOfImpact"/> ids.
    /// </summary>
    public static string MapSecondaryPointsOfImpactFromCieca(string secondaryPointsOfImpactCodes)
    {
      PointOfImpact impact;
      string strCode;

      string result = string.Empty;

      string input = secondaryPointsOfImpactCodes ?? string.Empty;

      // Items are trimmed and empty items are skipped. This means "1, ,5", ",1" and "1,5," are all
      // read as the two codes 1 and 5.
      foreach (string code in input.Split(new char[] { ',' }))
      {
        strCode = code.Trim();
        if (strCode.Length == 0)
          continue;

        // Any exception from an unmappable code is swallowed, so one bad entry does not stop the
        // rest of the list from converting.
        try
        {
          if (result.Length > 0)
            result += POINT_OF_IMPACT_DELIMITER;

          impact = EstimateLookupConverter.FromCiecaCode(strCode);
          // The output holds the enum's integer value, not the CIECA code. For input "01, 5" the
          // output is (int)PointOfImpact.POI1 and (int)PointOfImpact.POI5, joined by the
          // delimiter.
          int iImpact = (int)impact;
          result += iImpact;
        }
        catch { }
      }

      // A null, empty or all-blank input gives null, never an empty string.
      if (result.Trim() == string.Empty)
        return null;
      else
        return result;

    }

    /// <summary>
    /// Converts a list of <see cref="FENSALIX.Common.DomainObjects.PointOfImpact"/> ids separated by POINT_OF_IMPACT_DELIMITER's 
    /// to cieca codes.
    /// </summary>
    public static string MapSecondaryPointsOfImpactFromID(string secondaryPointsOfImpactIDs)
    {
      PointOfImpact impact;
      string strCode;

      string result = string.Empty;

      string input = secondaryPointsOfImpactIDs ?? string.Empty;

      foreach (string id in input.Split(new char[] { ',' }))
      {
        strCode = id.Trim();
        if (strCode.Length == 0)
          continue;

        try
        {
          if (result.Length > 0)
            result += POINT_OF_IMPACT_DELIMITER;

          // The cast does not check that the enum defines the number. An undefined id passes here
          // and then throws in ToCiecaCode, and that exception is swallowed by the catch below.
          impact = (PointOfImpact)int.Parse(strCode);
          // The output holds CIECA codes. This makes the method the reverse of
          // MapSecondaryPointsOfImpactFromCieca for ids that are defined.
          result += EstimateLookupConverter.ToCiecaCode(impact);
        }
        catch { }
      }

      // As with the CIECA-to-id direction, an input with no usable items gives null.
      if (result.Trim() == string.Empty)
        return null;
      else
        return result;

    }

    #endregion

    #endregion
  }
}
