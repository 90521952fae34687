using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various rate types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// ALL, BAB, DR, ED, FR, GAR, GIN, GMR, GPA, IFR, LFO, MH, MR, OM, PA, PS, PSA, REM,
	/// RRI, SBC, SBD, SBE, SBF, SBM, SBP, SFR, SMR, SR, SRM, T, TC, TE, TEP, TH, TR, TRK
	/// </remarks>
	public static class EmsRateType
	{
		/// <summary>
		/// Global - Applies to all rate types.
		/// </summary>
		[Description("Global - Applies to all rate types")]
		public const string Global = "ALL";
	}
}
