using System.Linq;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various FENSALIX EMS tax types.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// CB, LS
	/// </remarks>
	public static class EmsTaxType
	{
		/// <summary>
		/// Threshold tax.
		/// </summary>
		[Description("Threshold Tax")]
		public const string ThresholdTax = "CB";

		/// <summary>
		/// State and local sales tax.
		/// </summary>
		[Description("State and Local Sales Tax")]
		public const string StateAndLocalSalesTax = "LS";
	}
}
