using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Line item detail information.
	/// </summary>
	public interface IEmsLineItem : IXBaseFileRecord
	{
		/// <summary>
		/// Sequential integer for each line item
		/// </summary>
		long? LineNumber { get; set; }
		
		/// <summary>
		/// Line item category:
		/// <list type="bullet">
		/// 	<item>7 - line item detail</item>
		/// 	<item>8 - blank line</item>
		/// 	<item>9 - annotation of line item above</item>
		/// </list>
		/// </summary>
		string LineIndicator { get; set; }
		
		/// <summary>
		/// Line number from host system
		/// </summary>
		long? LineReference { get; set; }
		
		/// <summary>
		/// Source file transaction code:
		/// <list type="bullet">
		/// 	<item>1 - Add</item>
		/// 	<item>2 - Update</item>
		/// 	<item>3 - Delete</item>
		/// </list>
		/// </summary>
		string TransactionCode { get; set; }
		
		/// <summary>
		/// Reference to database used by repairer from which prices were obtained
		/// </summary>
		string DatabaseReference { get; set; }
		
		/// <summary>
		/// Assigned by line item partner. Present only when line number missing or not unique
		/// </summary>
		long? UniqueSequenceNumber { get; set; }
		
		/// <summary>
		/// Operation performed on vehicle:
		/// <list type="bullet">
		/// 	<item>R - Replace </item>
		/// 	<item>A - Repair </item>
		/// 	<item>F - Refinish </item>
		/// 	<item>N - Reinstall </item>
		/// 	<item>O - Additional operation </item>
		/// </list>
		/// </summary>
		string WhoPays { get; set; }
		
		/// <summary>
		/// FENSALIX Description
		/// </summary>
		string DamageEntryDescription { get; set; }
		
		/// <summary>
		/// User-defined type or Line operation (ALI):
		/// <list type="bullet">
		/// 	<item>A = Aftermarket (any LN with a NON-OEM part) </item>
		/// 	<item>AO = Aftermarket/OEM Discount</item>
		/// 	<item>O = OEM </item>
		/// 	<item>I = Insurance/Salvage/Crash Certified </item>
		/// 	<item>R = Rebuilt </item>
		/// 	<item>S = Surplus </item>
		/// 	<item>L = Recycled/LKQ </item>
		/// 	<item>M = Remanufactured </item>
		/// 	<item>U = Undersize </item>
		/// 	<item>P = Premium OEM </item>
		/// 	<item>B = Reconditioned </item>
		/// </list>
		/// </summary>
		string PartType { get; set; }
		
		/// <summary>
		/// From section 3.5 Part Description Judgment Flag.
		/// <para></para>
		/// Used for display labor lines when the user can change the type 
		/// after they type in the description.
		/// <para></para>
		/// for parts, overrides the description (e.g. use OEM part description).
		/// </summary>
		bool? DescriptionJudgmentFlag { get; set; }
		
		/// <summary>
		/// Glass flag for all parts:
		/// <list type="bullet">
		/// 	<item>true  = Part is a glass part</item>
		/// 	<item>false = Part is a non glass part</item>
		/// </list>
		/// </summary>
		bool? GlassPartFlag { get; set; }
		
		/// <summary>
		/// OEM part number
		/// </summary>
		string OemPartNumber { get; set; }
		
		/// <summary>
		/// Obsolete Part Price Indicator:
		/// <list type="bullet">
		/// 	<item>true  = Price is included</item>
		/// 	<item>false = Price is not included</item>
		/// </list>
		/// </summary>
		bool? PriceIncludedIndicator { get; set; }
		
		/// <summary>
		/// An alternate "after-market" part number
		/// </summary>
		bool? AlternatePartIndicator { get; set; }
		
		/// <summary>
		/// Part taxable Indicator:
		/// <list type="bullet">
		/// 	<item>true  = Part IS taxable</item>
		/// 	<item>false = Part is NOT taxable</item>
		/// </list>
		/// </summary>
		bool? PartTaxableFlag { get; set; }
		
		/// <summary>
		/// OEM Part Price - 2 decimal places assumed.
		/// <para></para>
		/// <ul>Note:
		/// <li>Values returned by the database msut always be present.</li>
		/// <li>Values input for replacement lines are required.</li>
		/// <li>Values input for betterments are required.</li>
		/// <li>Values input for Bolt-Dor lines not in the database are required.</li>
		/// </ul>Otherwise it may be omitted.
		/// </summary>
		decimal? DatabasePartPrice { get; set; }
		
		/// <summary>
		/// User's final part price - 2 decimal places assumed
		/// </summary>
		decimal? ActualPartPrice { get; set; }
		
		/// <summary>
		/// Part price Judgment Flag:
		/// <list type="bullet">
		/// 	<item>true  = There IS a judgment</item>
		/// 	<item>false = There is NO judgment</item>
		/// </list>
		/// </summary>
		bool? PriceJudgmentFlag { get; set; }
		
		/// <summary>
		/// Certified part flag:
		/// <list type="bullet">
		/// 	<item>true  = Part is a certified part</item>
		/// 	<item>false = Part is not a certified part</item>
		/// </list>
		/// </summary>
		bool? CertifiedFlag { get; set; }
		
		/// <summary>
		/// Part Quantity
		/// </summary>
		long? Quantity { get; set; }
		
		/// <summary>
		/// Company Master List
		/// </summary>
		string CompanyIDCode { get; set; }

        /// <summary>
        /// Non-OEM supplier part number for a line item that has a non-OEM price. 
        /// The CompanyIDCode records the specific NOS source for that part number.
        /// </summary>
        string NonOemPartNumber { get; set; }
        /// <summary>
        /// Indicates the CompanyIDCode field was set by the user. True means the CompanyIDCode was changed by the 
        /// user and overrides the value in the database. 
        /// </summary>
        bool? NonOemSupplierUserOverride { get; set; }
        /// <summary>
        /// Free form text of NOS memos.
        /// </summary>
        string NonOemSupplierMemo { get; set; }

		/// <summary>
		/// Adjustment percent (.25 for 25% part discount). Ranges from 0 to 9.9999.
		/// </summary>
		decimal? PartAdjustmentPercent { get; set; }
		
		/// <summary>
		/// Price Adjustment Amount - two decimal places assumed
		/// </summary>
		decimal? PartAdjustmentAmount { get; set; }	
		
		/// <summary>
		/// Labor Type:
		/// <list type="bullet">
		/// 	<item>LAR = Refinish</item>
		/// 	<item>LAM = Mechanical</item>
		/// 	<item>LAE = Electrical</item>
		/// 	<item>LAS = Structural Repair</item>
		/// 	<item>LAG = Glass</item>
		/// 	<item>LAD = Diag</item>
		/// 	<item>LAU = User-defined type</item>
		/// 	<item>LAT = Labor Total</item>
		/// 	<item>LA1-LA4 = User-defined types</item>
		/// </list>
		/// NOTE: Only "LAR" is required.
		/// </summary>
		string LaborType { get; set; }
		
		/// <summary>
		/// Database labor hours 
		/// </summary>
		decimal? DatabaseHours { get; set; }
		
		/// <summary>
		/// Actual Labor Hours - two decimals
		/// </summary>
		decimal? ActualHours { get; set; }
		
		/// <summary>
		/// Labor included flag:
		/// <list type="bullet">
		/// 	<item>true  = Labor is included</item>
		/// 	<item>false = Labor is not included</item>
		/// </list>
		/// </summary>
		bool? LaborIncludedIndicator { get; set; }
		
		/// <summary>
		/// Description (of operation, not method)
		/// </summary>
		string Operation { get; set; }

		/// <summary>
		/// Labor hours judgment flag:
		/// <list type="bullet">
		/// 	<item>true  = There IS a judgment</item>
		/// 	<item>false = There is NO judgment</item>
		/// </list>
		/// </summary>
		bool? HoursJudgmentFlag { get; set; }
		
		/// <summary>
		/// Clears type:
		/// <list type="bullet">
		/// 	<item>true  = There IS an override</item>
		/// 	<item>false = There is NO override</item>
		/// </list>
		/// </summary>
		bool? TypeJudgmentFlag { get; set; }
		
		/// <summary>
		/// Clears operation:
		/// <list type="bullet">
		/// 	<item>true  = There IS an override</item>
		/// 	<item>false = There is NO override</item>
		/// </list>
		/// </summary>
		bool? OperationJudgmentFlag { get; set; }

		/// <summary>
		/// Number of paint stages:
		/// <list type="bullet">
		/// 	<item>1 = Blend</item>
		/// 	<item>2 = 2 stage</item>
		/// 	<item>3 = 3 stage</item>
		/// 	<item>1?9(n) = Maximum number of paint stages passed to system.</item>
		/// </list>
		/// </summary>
		long? PaintStageIndicator { get; set; }
		
		/// <summary>
		/// Number of tone indicator:
		/// <list type="bullet">
		/// 	<item>1 = 1 Tone</item>
		/// 	<item>2 = 2 Tone</item>
		/// 	<item>3 = 3 Tone</item>
		/// 	<item>1?9(n) = Maximum number of tones</item>
		/// </list>
		/// </summary>
		long? ToneIndicator { get; set; }
		
		/// <summary>
		/// Labor taxable indicator:
		/// <list type="bullet">
		/// 	<item>true  = Labor IS taxable</item>
		/// 	<item>false = Labor is NOT taxable</item>
		/// </list>
		/// </summary>
		bool? LaborTaxableFlag { get; set; }
		
		/// <summary>
		/// Labor amount - 2 decimals
		/// </summary>
		decimal? LaborAmount { get; set; }

		/// <summary>
		/// Miscellaneous amount - 2 decimals
		/// </summary>
		decimal? MiscAmount { get; set; }
		
		/// <summary>
		/// Misc Sublet indicator:
		/// <list type="bullet">
		/// 	<item>true  = Misc is a sublet</item>
		/// 	<item>false = Misc is NOT a sublet</item>
		/// </list>
		/// </summary>
		bool? MiscSubletFlag { get; set; }
		
		/// <summary>
		/// Misc taxable indicator:
		/// <list type="bullet">
		/// 	<item>true  = Misc IS taxable</item>
		/// 	<item>false = Misc is NOT taxable</item>
		/// </list>
		/// </summary>
		bool? MiscTaxableFlag { get; set; }

		/// <summary>
		/// Type of Betterment:
		/// <list type="bullet">
		/// 	<item>PART = Percent of part pricing</item>
		/// 	<item>LABOR = Percent of labor pricing</item>
		/// 	<item>GROSS = Percent of gross pricing</item>
		/// 	<item>AMOUNT = Amount</item>
		/// </list>
		/// </summary>
		string BettermentType { get; set; }

		/// <summary>
		/// Precent of the _ (see type field) for betterment calculation
		/// </summary>
		decimal? BettermentPercent { get; set; }

		/// <summary>
		/// Betterment Amount (if Type=2).  If amount is 0, program calculates
		/// </summary>
		decimal? BettermentAmount { get; set; }	
	
		/// <summary>
		/// Betterment amount indicator:
		/// <list type="bullet">
		/// 	<item>true  = Betterment amount is taxable</item>
		/// 	<item>false = Betterment amount is NOT taxable</item>
		/// </list>
		/// </summary>
		bool? BettermentTaxableFlag { get; set; }
	}
}
