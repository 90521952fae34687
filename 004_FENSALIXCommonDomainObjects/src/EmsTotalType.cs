using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various FENSALIX EMS tax totaling types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// TOT
	/// </remarks>
	public static class EmsTotalType
	{
		/// <summary>
		/// Designates a total.
		/// </summary>
		public const string Total = "TOT";
	}
}
