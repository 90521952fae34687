namespace FENSALIX.Common.DomainObjects {
	using FENSALIX.Framework;

	public static class EstimateSourceUtility {
		// If the software vendor is 'C' and Estimating System Version starts with a number >= 5, it is a native EMS file.
		//
		public static bool IsNativeEms(EmsDocumentBase emsDocument) {
			Asserter.AssertIsNotNull("emsDocument", emsDocument);
			return IsNativeEms(emsDocument.EmsEstimatingPlatform, emsDocument.EstSwVersion);
		}


		public static bool IsNativeEms(string estimateSourceVendorCode, string estimateSoftwareVersion) {
			// The leading digits are parsed as the major version, so "10.1" reads as major version 10.
			if (estimateSourceVendorCode == "C" && !string.IsNullOrEmpty(estimateSoftwareVersion)) {
				var digitCount = 0;
				while (digitCount < estimateSoftwareVersion.Length && estimateSoftwareVersion[digitCount] >= '0' && estimateSoftwareVersion[digitCount] <= '9') digitCount++;
				var majorVersion = estimateSoftwareVersion.Substring(0, digitCount);
				int version;
				if (int.TryParse(majorVersion, out version)) return version >= 5;
			}
			return false;
		}
		
		
		public static string ToEmsVendorCode(string estimateSourceVendorCode) {
			switch (estimateSourceVendorCode) {
				// N maps to the same EMS vendor code as C; any other code throws.
				case "C":
				case "N":
					return "C";
				case "M":
					return "M";
				case "A":
					return "A";
				default:
					throw new FENSALIXEnumSwitchException(estimateSourceVendorCode);
			}
		}
	}
}
