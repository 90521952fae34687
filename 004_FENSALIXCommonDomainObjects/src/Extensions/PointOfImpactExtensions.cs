/*
 * Maps PointOfImpact values to and from Pathways codes and descriptions, and to a numeric Ceica
 * code. The Pathways direction splits an enum description into a two-digit code and a label. That
 * description comes from EnumUtility or from a caller's delegate. The reverse direction uses a
 * fixed switch, a claim-type offset or a caller's mapping.
 */
namespace FENSALIX.Common.DomainObjects.Extensions {
	using System;
	using FENSALIX.Framework;

	public static class PointOfImpactExtensions {
		#region === Methods ===
		public static short? ToPathwaysCode(this PointOfImpact pointOfImpactType) {
			return ToPathwaysCode(pointOfImpactType, null); 
		}

		/// <summary>
		/// The description is expected as two digits, one separator character, then the label, so
		/// "05 Left" gives 5. Strings of three characters or fewer, or whose first two characters
		/// do not parse, give null. The delegate must return a non-null string, because Length is
		/// read directly.
		/// </summary>
		public static short? ToPathwaysCode(this PointOfImpact pointOfImpactType, Func<PointOfImpact, string> customDescMapping) {
			var poiStr = customDescMapping != null ? customDescMapping(pointOfImpactType) : EnumUtility.GetDescription(pointOfImpactType);
			short poi;
			if (poiStr.Length > 3 && short.TryParse(poiStr.Substring(0, 2), out poi)) {
				return poi;
			}
			return null;
		}

		public static string ToPathwaysDescription(this PointOfImpact pointOfImpactType) {
			return ToPathwaysDescription(pointOfImpactType, null);
		}

		/// <summary>
		/// Uses the same layout as ToPathwaysCode and returns everything after the third character,
		/// so "05 Left" gives "Left". Three characters or fewer give an empty string.
		/// </summary>
		public static string ToPathwaysDescription(this PointOfImpact pointOfImpactType, Func<PointOfImpact, string> customDescMapping) {
			var poiStr = customDescMapping != null ? customDescMapping(pointOfImpactType) : EnumUtility.GetDescription(pointOfImpactType);
			if (poiStr.Length > 3) return poiStr.Substring(3);
			return string.Empty;
		}

		// For claim type 6 the Pathways code is offset by 1000 and cast straight to the point of impact;
		//   all other claim types go through the explicit code mapping below.
		public static PointOfImpact FromPathwaysCode(this short pathwaysPoi) {
			// Claim type 1 keeps the full overload on the switch path unless a delegate is given.
			return FromPathwaysCode(pathwaysPoi, 1, null);
		}

		public static PointOfImpact FromPathwaysCode(this short pathwaysPoi, Func<short, PointOfImpact> customCodeMapping) {
			return FromPathwaysCode(pathwaysPoi, 1, customCodeMapping);
		}

		public static PointOfImpact FromPathwaysCode(this short pathwaysPoi, byte claimTypeId) {
			return FromPathwaysCode(pathwaysPoi, claimTypeId, null);
		}

		/// <summary>
		/// A supplied delegate takes precedence over everything, including claimTypeId. Without
		/// one, codes outside 1 to 29 throw FENSALIXEnumSwitchException. From 25 onward the codes
		/// do not match the member numbers, for example 27 gives POIHail.
		/// </summary>
		public static PointOfImpact FromPathwaysCode(this short pathwaysPoi, byte claimTypeId, Func<short, PointOfImpact> customCodeMapping) {
			if (customCodeMapping != null)
				return customCodeMapping(pathwaysPoi);
			if (claimTypeId == 6) {
				pathwaysPoi += 1000; // see the comment above
				return (PointOfImpact)pathwaysPoi;
			}
			
			switch (pathwaysPoi) {
				case 1: return PointOfImpact.POI1;
				case 2: return PointOfImpact.POI2;
				case 3: return PointOfImpact.POI3;
				case 4: return PointOfImpact.POI4;
				case 5: return PointOfImpact.POI5;
				case 6: return PointOfImpact.POI6;
				case 7: return PointOfImpact.POI7;
				case 8: return PointOfImpact.POI8;
				case 9: return PointOfImpact.POI9;
				case 10: return PointOfImpact.POI10;
				case 11: return PointOfImpact.POI11;
				case 12: return PointOfImpact.POI12;
				case 13: return PointOfImpact.POI13;
				case 14: return PointOfImpact.POI14;
				case 15: return PointOfImpact.POI15;
				case 16: return PointOfImpact.POI16;
				case 17: return PointOfImpact.POI17;
				case 18: return PointOfImpact.POI18;
				case 19: return PointOfImpact.POI19;
				case 20: return PointOfImpact.POI20;
				case 21: return PointOfImpact.POI21;
				case 22: return PointOfImpact.POI22;
				case 23: return PointOfImpact.POI23;
				case 24: return PointOfImpact.POI24;
				case 25: return PointOfImpact.POI29;
				case 26: return PointOfImpact.POI30;
				case 27: return PointOfImpact.POIHail;
				case 28: return PointOfImpact.POIGlass;
				case 29: return PointOfImpact.POI32;
				default: throw new FENSALIXEnumSwitchException(pathwaysPoi.ToString());
			}
		}

		/// <summary>
		/// Parses the enum member name rather than its description. POI12 gives 12, while a name
		/// such as POIHail, whose tail is not a number, falls back to 64.
		/// </summary>
		public static short ToCeicaCode(this PointOfImpact pointOfImpactType) {
			var poiStr = pointOfImpactType.ToString();
			short poi;
			if (poiStr.StartsWith("POI") && short.TryParse(poiStr.Substring(3), out poi)) {
				return poi;
			}
			return 64; 
		}
		#endregion Methods
	}
}
