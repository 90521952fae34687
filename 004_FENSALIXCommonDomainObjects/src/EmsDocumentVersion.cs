using System;
using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants designating document version codes.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// CO, DM, EM, ME, RD, SV, UD, UP, VN
	/// </remarks>
	public static class EmsDocumentVersion
	{
		/// <summary>
		/// Document version code for a correction.
		/// </summary>
		[Description("Correction")]
		public const string Correction = "CO";

		/// <summary>
		/// Document version code for a prior damage report.
		/// </summary>
		[Description("Prior Damage Report")]
		public const string PriorDamageReport = "DM";

		/// <summary>
		/// Document version code for an original document.
		/// </summary>
		[Description("Original")]
		public const string Original = "EM";

		/// <summary>
		/// Document version code for a memorandum.
		/// </summary>
		[Description("Memorandum")]
		public const string Memorandum = "ME";

		/// <summary>
		/// Document version code for a related prior damage report.
		/// </summary>
		[Description("Related Prior Damage Report")]
		public const string RelatedPriorDamageReport = "RD";

		/// <summary>
		/// Document version code for a supplement.
		/// </summary>
		[Description("Supplement")]
		public const string Supplement = "SV";

		/// <summary>
		/// Document version code for an unrelated prior damage report.
		/// </summary>
		[Description("Unrelated Prior Damage Report")]
		public const string UnrelatedPriorDamageReport = "UD";

		/// <summary>
		/// Document version code for an update.
		/// </summary>
		[Description("Update")]
		public const string Update = "UP";

		/// <summary>
		/// Document version code for a version.
		/// </summary>
		[Description("Version")]
		public const string Version = "VN";
	}
}
