/*
 * Encodes estimate kinds and their sequence numbers into a single short estimate ID and decodes
 * them back. IDs 10, 30 and 40 map to unrelated prior damage, related prior damage and total loss.
 * ID 51 maps to the estimate and 100 to 199 to supplements; everything else is Default. The
 * number, the short label such as "E01" or "S05", and the next allowed ID are all derived from
 * GetEstimateTypeFromEstimateId.
 */
namespace FENSALIX.Common.DomainObjects {
	using System;
	using FENSALIX.Framework;

	public static class WorkfileEstimateTypeUtility {
		public const short MaximumNoOfEstimate = 1;
		public const short MaximumNoOfSupplement = 99;


		public static WorkfileEstimateType GetEstimateTypeFromEstimateId(short estimateId) {
			var estimateType = WorkfileEstimateType.Default;
			switch (estimateId) {
				case 10: estimateType = WorkfileEstimateType.UnrelatedPriorDamage;
					break;
				case 30: estimateType = WorkfileEstimateType.RelatedPriorDamage;
					break;
				case 40: estimateType = WorkfileEstimateType.TotalLoss;
					break;
				default: if (estimateId == 50 + 1) estimateType = WorkfileEstimateType.Estimate; else if (estimateId >= 100 + 0 && estimateId <= 100 + 99) estimateType = WorkfileEstimateType.Supplement;
					break;
			}
			
			return estimateType;
		}
		
		/// <summary>
		/// Subtracts the kind's base, so 51 gives 1 and 105 gives 5. A Default ID above 50, such as
		/// 75, still gives 25. ID 100 gives 0, because the test is strictly greater than 100.
		/// </summary>
		public static short GetEstimateNumberFromEstimateId(short estimateId) {
			var estimateNumber = (short)0;
			var estimateType = GetEstimateTypeFromEstimateId(estimateId);
			switch (estimateType) {
				case WorkfileEstimateType.Default:
				case WorkfileEstimateType.Estimate:
					if (estimateId > 50) estimateNumber = (short)(estimateId - 50);
					break;
				case WorkfileEstimateType.Supplement:
					if (estimateId > 100) estimateNumber = (short)(estimateId - 100);
					break;
				default:
					estimateNumber = 0;
					break;
			}
			return estimateNumber;
		}

		public static string GetEstimateShortDescription(short estimateId) {
			var estimateType = GetEstimateTypeFromEstimateId(estimateId);
			var estimateNumber = GetEstimateNumberFromEstimateId(estimateId);
			string description;
			switch (estimateType) {
				case WorkfileEstimateType.Default:
					// Default IDs are labelled by their number alone. A number above 1 reads as a
					// supplement and anything else as an estimate, so ID 0 gives "E00" and ID 60
					// gives "S10". Numbers up to 9 are padded to two digits.
					description = estimateNumber > 1 ? "S" : "E";
					if (estimateNumber <= 9) description += "0";
					description += estimateNumber;
					break;
				case WorkfileEstimateType.Estimate:
					description = "E";
					if (estimateNumber <= 9) description += "0";
					description += estimateNumber;
					break;
				case WorkfileEstimateType.Supplement:
					description = "S";
					if (estimateNumber <= 9) description += "0";
					description += estimateNumber;
					break;
				case WorkfileEstimateType.RelatedPriorDamage: description = "RPD";
					break;
				case WorkfileEstimateType.UnrelatedPriorDamage: description = "UPD";
					break;
				case WorkfileEstimateType.TotalLoss: description = "TTL";
					break;
				// Reached only by an enum value not listed above.
				default: throw new FENSALIXEnumSwitchException(estimateType);
			}

			return description;
		}

		public static string GetEstimateShortDescription(short estimateId, string defaultValue) {
			var estimateType = GetEstimateTypeFromEstimateId(estimateId);
			var estimateNumber = GetEstimateNumberFromEstimateId(estimateId);
			string description;
			switch (estimateType) {
				case WorkfileEstimateType.Estimate:
					description = "E";
					if (estimateNumber <= 9) description += "0";
					description += estimateNumber;
					break;
				case WorkfileEstimateType.Supplement:
					description = "S";
					if (estimateNumber <= 9) description += "0";
					description += estimateNumber;
					break;
				case WorkfileEstimateType.RelatedPriorDamage: description = "RPD";
					break;
				case WorkfileEstimateType.UnrelatedPriorDamage: description = "UPD";
					break;
				case WorkfileEstimateType.TotalLoss: description = "TTL";
					break;
				// Unlike the other overload, Default IDs return the caller's fallback instead of a
				// built label.
				default: description = defaultValue;
					break;
			}

			return description;
		}

		/// <summary>
		/// Builds the next ID from the enum's numeric value plus the requested number, and returns
		/// false with 0 when the step is not allowed. A supplement needs a non-zero last ID. After
		/// the estimate only supplement 1 is accepted, and after supplement n only n + 1 below 99,
		/// so last ID 103 with number 4 passes. Prior-damage and total-loss kinds require number 0.
		/// </summary>
		public static bool TryGetNewEstimateId(short lastEstimateId, WorkfileEstimateType estimateType, short estimateNumber, out short newEstimateId) {
			if (lastEstimateId == 0 && estimateType == WorkfileEstimateType.Supplement) {
				newEstimateId = 0;
				return false;
			} 

			switch (estimateType) {
				case WorkfileEstimateType.Estimate: {
					if (estimateNumber == 1) {
						newEstimateId = (short)((short)estimateType + estimateNumber);
						return true;
					}
					break;
				}
				case WorkfileEstimateType.Supplement:
					var lastEstimateType = GetEstimateTypeFromEstimateId(lastEstimateId);
					switch (lastEstimateType) {
						case WorkfileEstimateType.Estimate: {
							if (estimateNumber == 1) {
								newEstimateId = (short)((short)estimateType + estimateNumber);
								return true;
							}
							break;
						}
						case WorkfileEstimateType.Supplement: {
							var lastEstimateNumber = GetEstimateNumberFromEstimateId(lastEstimateId);
							if (estimateNumber == lastEstimateNumber + 1 && estimateNumber < 99) {
								newEstimateId = (short)((short)estimateType + estimateNumber);
								return true;
							}
							break;
						}
					}
					break;
				case WorkfileEstimateType.UnrelatedPriorDamage:
				case WorkfileEstimateType.RelatedPriorDamage:
				case WorkfileEstimateType.TotalLoss: {
					if (estimateNumber == 0) {
						newEstimateId = (short)estimateType;
						return true;
					}
					break;
				}
			}
			newEstimateId = 0; // default
			return false;
		}

		/// <summary>
		/// Only the exact text "E01" maps to 51. Any string starting with S or s adds 100 to the
		/// number after that letter, so "S05" gives 105. Empty, null or other text gives 0, and so
		/// does an unparsable suffix, because the conversion exception is swallowed.
		/// </summary>
		public static short GetEstimateIdFromString(string estimateVersion) {
			try {
				if (String.IsNullOrEmpty(estimateVersion)) {
					return 0;
				}
				if (estimateVersion == "E01") {
					return 51;
				}
				if (String.Compare(estimateVersion.Left(1), "S", true) == 0) {
					return (short)(Convert.ToInt16(estimateVersion.Substring(1)) + 100);
				}
			} catch {}
			return 0;
		}
	}
}
