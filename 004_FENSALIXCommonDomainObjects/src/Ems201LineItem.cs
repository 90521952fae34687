using System;
using System.ComponentModel;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Class definition for specification 5.1.1.6  “EMS 201 LINE ITEM”
	/// </summary> 
	public class Ems201LineItem : XBaseFileRecordBase, IEmsLineItem
	{
		#region [ Constructors ]
		
		/// <summary>
		/// The order of Fields.Add calls defines the record layout. Widths and decimal places
		/// follow the specification, for example Number 9,2 holds -99999.99: nine characters
		/// including sign and point, with two decimals. Changing a width or the order changes the
		/// record format.
		/// </summary>
		public Ems201LineItem(): base(false)
		{
			// Each property below reads and writes the named field, so a field name typo here
			// makes the matching property fail at run time rather than at compile time.
			Fields.Add("line_no", FieldType.Number, 3);
			Fields.Add("line_ind", FieldType.Character, 3);
			Fields.Add("line_ref", FieldType.Number, 3);
			Fields.Add("tran_code", FieldType.Character, 1);
			Fields.Add("db_ref", FieldType.Character, 7);
			Fields.Add("unq_seq", FieldType.Number, 4);
			Fields.Add("who_pays", FieldType.Character, 2);
			Fields.Add("line_desc", FieldType.Character, 40);
			Fields.Add("part_type", FieldType.Character, 4);
			Fields.Add("part_des_j", FieldType.Logical, 1);
			Fields.Add("glass_flag", FieldType.Logical, 1);
			Fields.Add("oem_partno", FieldType.Character, 25);
			Fields.Add("price_inc", FieldType.Logical, 1);
			Fields.Add("alt_part_i", FieldType.Logical, 1);
			Fields.Add("tax_part", FieldType.Logical, 1);
			// Price fields use width 9 with 2 decimals. DB_PRICE and ACT_PRICE are kept separately
			// so a user-entered price can differ from the database price; PRICE_J records that it
			// was changed.
			Fields.Add("db_price", FieldType.Number, 9, 2);
			Fields.Add("act_price", FieldType.Number, 9, 2);
			Fields.Add("price_j", FieldType.Logical, 1);
			Fields.Add("cert_part", FieldType.Logical, 1);
			// PART_QTY has width 2, so quantities are limited to 0 through 99.
			Fields.Add("part_qty", FieldType.Number, 2);
			Fields.Add("alt_co_id", FieldType.Character, 20);
			Fields.Add("alt_partno", FieldType.Character, 25);
			Fields.Add("alt_overrd", FieldType.Logical, 1);
			Fields.Add("alt_partm", FieldType.Character, 45);
			// The adjustment percent is 7,2, giving a range down to -999.99. The adjustment amount
			// is 9,2, like the other money fields.
			Fields.Add("prt_dsmk_p", FieldType.Number, 7, 2);
			Fields.Add("prt_dsmk_m", FieldType.Number, 9, 2);
			Fields.Add("mod_lbr_ty", FieldType.Character, 4);
			// Labor hours are 5,1, such as -99.9, which allows only one decimal place of hours.
			Fields.Add("db_hrs", FieldType.Number, 5, 1);
			Fields.Add("mod_lb_hrs", FieldType.Number, 5, 1);
			Fields.Add("lbr_inc", FieldType.Logical, 1);
			Fields.Add("lbr_op", FieldType.Character, 4);
			Fields.Add("lbr_hrs_j", FieldType.Logical, 1);
			Fields.Add("lbr_typ_j", FieldType.Logical, 1);
			Fields.Add("lbr_op_j", FieldType.Logical, 1);
			Fields.Add("paint_stg", FieldType.Number, 1);
			Fields.Add("paint_tone", FieldType.Number, 1);
			Fields.Add("lbr_tax", FieldType.Logical, 1);
			Fields.Add("lbr_amt", FieldType.Number, 9, 2);
			Fields.Add("misc_amt", FieldType.Number, 9, 2);
			Fields.Add("misc_sublt", FieldType.Logical, 1);
			Fields.Add("misc_tax", FieldType.Logical, 1);
			Fields.Add("bett_type", FieldType.Character, 4);
			// BETT_PCTG is 8,4, such as 999.9999, and is the only field with four decimals. The
			// description shows no negative range, unlike the other amounts.
			Fields.Add("bett_pctg", FieldType.Number, 8, 4);
			Fields.Add("bett_amt", FieldType.Number, 9, 2);
			Fields.Add("bett_tax", FieldType.Logical, 1);
		}
		#endregion


		#region [ Public Properties ]


		/// <summary>
		/// Defines the display order of the line item
		/// </summary>
		[Category("Internal Control"), Description("LINE_NO(3) - Display Line Number")]
		public Int64? LineNumber
		{
			// Empty numeric fields come back as null rather than zero, so callers have to
			// distinguish "not entered" from 0.
			get { return Fields["line_no"].ToNullableInt64();}
			set { Fields["line_no"].Value = value; }
		}


		/// <summary>
		/// Stores user inputed code to signify what a line is for, for instance E01 or S01 etc.
		/// </summary>
		[Category("Internal Control"), Description("LINE_IND(3) - Estimate/Supplement number when line was added or modified (e.g. \"E01\", \"S01\", \"S02\", etc.)")]
		public string LineIndicator
		{
			// Character fields are returned through ToString of the field, so any padding or
			// trimming follows the field implementation, not this property.
			get { return Fields["line_ind"].ToString(); }
			set { Fields["line_ind"].Value = value; }
		}


		/// <summary>
		/// Control field used to associate this line to another line.
		/// </summary>
		[Category("Internal Control"), Description("LINE_REF(3) - Associates current line with another line number")]
		public Int64? LineReference
		{
			get { return Fields["line_ref"].ToNullableInt64(); }
			set { Fields["line_ref"].Value = value; }
		}


		/// <summary>
		/// A format code that determines the data displayed by a user and also how the data is edited and validated.
		/// See Section 2.2.3 “Transaction Codes”
		/// </summary>
		[Category("Internal Control"), Description("TRAN_CODE(1) - Defines which transaction the data is for.")]
		public string TransactionCode
		{
			get { return Fields["tran_code"].ToString(); }
			set { Fields["tran_code"].Value = value; }
		}
		
		
		/// <summary>
		/// Usually the Guide # from the Parts pricing database.
		/// </summary>
		[Category("Internal Control"), Description("DB_REF(7) - Guide No./Bar Code")]
		public string DatabaseReference
		{
			get { return Fields["db_ref"].ToString(); }
			set { Fields["db_ref"].Value = value; }
		}

		
		/// <summary>
		/// Used by Clear Estimating as a handle.  Preferrably an index into the array of this in the Estimate.
		/// </summary>
		[Category("Internal Control"), Description("UNQ_SEQ(4) - Unique Sequence Number")]
		public Int64? UniqueSequenceNumber
		{
			get { return Fields["unq_seq"].ToNullableInt64(); }
			set { Fields["unq_seq"].Value = value; }
		}

		
		/// <summary>
		/// The user can specify who pays for the cost of this line item.
		/// </summary>
		[Category("Internal Control"), Description("WHO_PAYS(2) - Who is responsible for payment for this line item?")]
		public string WhoPays
		{
			get { return Fields["who_pays"].ToString(); }
			set { Fields["who_pays"].Value = value; }
		}


		/// <summary>
		/// Short description override for the line entry.
		/// </summary>
		[Category("Internal Control"), Description("LINE_DESC(40) - Line entry description text")]
		public string DamageEntryDescription
		{
			get { return Fields["line_desc"].ToString(); }
			set { Fields["line_desc"].Value = value; }
		}


		/// <summary>
		/// Used by ASE Compliant Estimating.  Typically specifies the part type for OEM parts, GM or FORD.
		/// </summary>
		[Category("Part"), Description("PART_TYPE(4) - Part type code")]
		public string PartType
		{
			get { return Fields["part_type"].ToString(); }
			set { Fields["part_type"].Value = value; }
		}


		/// <summary>
		/// Flag indicating that the user has changed the part descriptionJudgment.
		/// </summary>
		[Category("Part"), Description("PART_DES_J(1) - Description changed by user (T/F)?")]
		public bool? DescriptionJudgmentFlag
		{
			// Logical fields are exposed as bool? so an unset T/F flag stays null instead of
			// defaulting to false.
			get { return Fields["part_des_j"].ToNullableBoolean(); }
			set { Fields["part_des_j"].Value = value; }
		}


		/// <summary>
		/// Flag indicating that the part ia a glass part.
		/// </summary>
		[Category("Part"), Description("GLASS_FLAG(1) - Is part a glass part (T/F)?")]
		public bool? GlassPartFlag
		{
			get { return Fields["glass_flag"].ToNullableBoolean(); }
			set { Fields["glass_flag"].Value = value; }
		}


		/// <summary>
		/// OEM part number from the manufacturer
		/// </summary>
		[Category("Part"), Description("OEM_PARTNO(25) - Part # from manufacturer (OE or A/M)")]
		public string OemPartNumber
		{
			get { return Fields["oem_partno"].ToString(); }
			set { Fields["oem_partno"].Value = value; }
		}


		/// <summary>
		/// Included price, for instance door paint in door part price.
		/// </summary>
		[Category("Part"), Description("PRICE_INC(1) - Is part included in another part (T/F)?")]
		public bool? PriceIncludedIndicator
		{
			get { return Fields["price_inc"].ToNullableBoolean(); }
			set { Fields["price_inc"].Value = value; }
		}


		/// <summary>
		/// Flag indicating this is an alternate part.
		/// </summary>
		[Category("Part"), Description("ALT_PART_I(1) - Is part an alternate part (T/F)?")]
		public bool? AlternatePartIndicator
		{
			get { return Fields["alt_part_i"].ToNullableBoolean(); }
			set { Fields["alt_part_i"].Value = value; }
		}

		/// <summary>
		/// Flag indicating this part is subject to taxation.  Generally policy dependant.
		/// </summary>
		[Category("Part"), Description("TAX_PART(1) - Is part taxed (T/F)?")]
		public bool? PartTaxableFlag
		{
			get { return Fields["tax_part"].ToNullableBoolean(); }
			set { Fields["tax_part"].Value = value; }
		}


		/// <summary>
		/// Part price from the Database.
		/// </summary>
		[Category("Part"), Description("DB_PRICE(9,2) - Part price from database (-99999.99)")]
		public decimal? DatabasePartPrice
		{
			// Values that do not fit the 9,2 layout cannot be represented in the record. The
			// property setter passes the value straight to the field without checking its range
			// here.
			get { return Fields["db_price"].ToNullableDecimal(); }
			set { Fields["db_price"].Value = value; }
		}


		/// <summary>
		/// Actual price entered by the estimator or user.
		/// </summary>
		[Category("Part"), Description("ACT_PRICE(9,2) - Price of part (-99999.99)")]
		public decimal? ActualPartPrice
		{
			get { return Fields["act_price"].ToNullableDecimal(); }
			set { Fields["act_price"].Value = value; }
		}


		/// <summary>
		/// Flag indicating the user has changed the part price.
		/// </summary>
		[Category("Part"), Description("PRICE_J(1) - Part price changed by user (T/F)?")]
		public bool? PriceJudgmentFlag
		{
			get { return Fields["price_j"].ToNullableBoolean(); }
			set { Fields["price_j"].Value = value; }
		}


		/// <summary>
		/// Flag indicating process on the part is eligible for CAPA certification.
		/// This field is poorly used or implemented in Quarovel V4 and Estimatix V4
		/// in terms of implementations.
		/// </summary>
		[Category("Part"), Description("CERT_PART(1) - Is part CAPA certified (T/F)?")]
		public bool? CertifiedFlag
		{
			get { return Fields["cert_part"].ToNullableBoolean(); }
			set { Fields["cert_part"].Value = value; }
		}
	

		/// <summary>
		/// Quantity of part
		/// </summary>
		[Category("Part"), Description("PART_QTY(2) - Quantity of part (99)")]
		public Int64? Quantity
		{
			get { return Fields["part_qty"].ToNullableInt64(); }
			set { Fields["part_qty"].Value = value; }
		}


		/// <summary>
		/// Used in conjuunction with field alt_partno, represents non-OEM part.
		/// alt_co_id + alt_partno tell where the non-OEM part used to represent
		/// this line item price came from.
		/// </summary>
		[Category("Part - Non-OEM Supplier"), Description("ALT_CO_ID(20) - Non-OEM Supplier company ID code")]
		public string CompanyIDCode
		{
			// This value is paired with NonOemPartNumber. The two together identify where the
			// non-OEM part came from, so set or clear them together.
			get { return Fields["alt_co_id"].ToString(); }
			set { Fields["alt_co_id"].Value = value; }
		}


		/// <summary>
		/// Used in conjuunction with field alt_co_id, represents non-OEM part.
		/// alt_co_id + alt_partno tell where the non-OEM part used to represent
		/// this line item price came from.
		/// </summary>
		[Category("Part - Non-OEM Supplier"), Description("ALT_PARTNO(25) - Non-OEM Supplier part number")]
		public string NonOemPartNumber
		{
			get { return Fields["alt_partno"].ToString(); }
			set { Fields["alt_partno"].Value = value; }
		}


		/// <summary>
		/// When the user redundantly overrides the alternate part available/offered as the price
		/// </summary>
		[Category("Part - Non-OEM Supplier"), Description("ALT_OVERRD(1) - Did user override the alternate part offered/available (T/F)?")]
		public bool? NonOemSupplierUserOverride
		{
			get { return Fields["alt_overrd"].ToNullableBoolean(); }
			set { Fields["alt_overrd"].Value = value; }
		}


		/// <summary>
		/// Memo strings about non-OEM part.  Normlly used as a history memo.
		/// </summary>
		[Category("Part - Non-OEM Supplier"), Description("ALT_PARTM(45) - Non-OEM Supplier memo")]
		public string NonOemSupplierMemo
		{
			get { return Fields["alt_partm"].ToString(); }
			set { Fields["alt_partm"].Value = value; }
		}


		/// <summary>
		/// Usually a negative percentage number (such as -10) indicating the amount of depreciation
		/// taken on the part.
		/// </summary>
		[Category("Part - Adjustment"), Description("PRT_DSMK_P(7,2) - Adjustment Percent (-999.99)")]
		public decimal? PartAdjustmentPercent
		{
			// This is stored as a percent number, where -10 means a ten percent reduction, not as
			// a fraction like -0.10.
			get { return Fields["prt_dsmk_p"].ToNullableDecimal(); }
			set { Fields["prt_dsmk_p"].Value = value; }
		}


		/// <summary>
		/// Usually a number (-3.44) indicating the dollar amount of depreciation taken on the part.
		/// </summary>
		[Category("Part - Adjustment"), Description("PRT_DSMK_M(9,2) - Amount of Adjustment (-99999.99)")]
		public decimal? PartAdjustmentAmount
		{
			get { return Fields["prt_dsmk_m"].ToNullableDecimal(); }
			set { Fields["prt_dsmk_m"].Value = value; }
		}


		/// <summary>
		/// Labor type.
		/// </summary>
		[Category("Labor"), Description("MOD_LBR_TY(4) - Labor Type")]
		public string LaborType
		{
			get { return Fields["mod_lbr_ty"].ToString(); }
			set { Fields["mod_lbr_ty"].Value = value; }
		}


		/// <summary>
		/// The hours from the database.
		/// </summary>
		[Category("Labor"), Description("DB_HRS(5,1) - Labor hrs from the database (-99.9)")]
		public decimal? DatabaseHours
		{
			get { return Fields["db_hrs"].ToNullableDecimal(); }
			set { Fields["db_hrs"].Value = value; }
		}


		/// <summary>
		/// Actual hours entered by the user.
		/// </summary>
		[Category("Labor"), Description("MOD_LB_HRS(5,1) - Labor hours (-99.9)")]
		public decimal? ActualHours
		{
			get { return Fields["mod_lb_hrs"].ToNullableDecimal(); }
			set { Fields["mod_lb_hrs"].Value = value; }
		}


		/// <summary>
		/// Included hours, usually matching another line in the estimate.
		/// </summary>
		[Category("Labor"), Description("LBR_INC(1) - Is labor included in another line (T/F)?")]
		public bool? LaborIncludedIndicator
		{
			get { return Fields["lbr_inc"].ToNullableBoolean(); }
			set { Fields["lbr_inc"].Value = value; }
		}


		/// <summary>
		/// Labor operation code.  
		/// </summary>
		[Category("Labor"), Description("LBR_OP(4) - Operation code")]
		public string Operation
		{
			get { return Fields["lbr_op"].ToString(); }
			set { Fields["lbr_op"].Value = value; }
		}



		/// <summary>
		/// Flag indicating user has changed the database labor hours.
		/// </summary>
		[Category("Labor"), Description("LBR_HRS_J(1) - Labor hours changed by user (T/F)?")]
		public bool? HoursJudgmentFlag
		{
			get { return Fields["lbr_hrs_j"].ToNullableBoolean(); }
			set { Fields["lbr_hrs_j"].Value = value; }
		}


		/// <summary>
		/// Flag indicating the user has changed the labor type on this line.
		/// </summary>
		[Category("Labor"), Description("LBR_TYP_J(1) - Labor type changed by user (T/F)?")]
		public bool? TypeJudgmentFlag
		{
			get { return Fields["lbr_typ_j"].ToNullableBoolean(); }
			set { Fields["lbr_typ_j"].Value = value; }
		}


		/// <summary>
		/// Flag indicating the user has changed the operation.
		/// </summary>
		[Category("Labor"), Description("LBR_OP_J(1) - Labor operation changed by user (T/F)?")]
		public bool? OperationJudgmentFlag
		{
			get { return Fields["lbr_op_j"].ToNullableBoolean(); }
			set { Fields["lbr_op_j"].Value = value; }
		}


		/// <summary>
		/// Stage indicator  (2 stage or 3 stage, etc)
		/// </summary>
		[Category("Labor"), Description("PAINT_STG(1) - Number of paint stages (e.g. 2 or 3, etc.)")]
		public Int64? PaintStageIndicator
		{
			// Paint stage and tone are single-digit fields, so only values 0 through 9 fit.
			get { return Fields["paint_stg"].ToNullableInt64(); }
			set { Fields["paint_stg"].Value = value; }
		}


		/// <summary>
		/// Tone indicator  (2 tone or 3 tone, etc)
		/// </summary>
		[Category("Labor"), Description("PAINT_TONE(1) - Number of paint tones (e.g. 2 or 3, etc.)")]
		public Int64? ToneIndicator
		{
			get { return Fields["paint_tone"].ToNullableInt64(); }
			set { Fields["paint_tone"].Value = value; }
		}


		/// <summary>
		/// Set if the labor dollar amount is subject to taxation.
		/// </summary>
		[Category("Labor"), Description("LBR_TAX(1) - Is labor taxed (T/F)?")]
		public bool? LaborTaxableFlag
		{
			get { return Fields["lbr_tax"].ToNullableBoolean(); }
			set { Fields["lbr_tax"].Value = value; }
		}



		/// <summary>
		/// Dollar value of the labor entered.
		/// </summary>
		[Category("Labor"), Description("LBR_AMT(9,2) - Dollar amount of labor (-99999.99)")]
		public decimal? LaborAmount
		{
			get { return Fields["lbr_amt"].ToNullableDecimal(); }
			set { Fields["lbr_amt"].Value = value; }
		}


		/// <summary>
		/// Dollar amount of Miscellaneous or sublet work.
		/// </summary>
		[Category("Labor - Misc./Sublet"), Description("MISC_AMT(9,2) - Sublet/misc. amount (-99999.99)")]
		public decimal? MiscAmount
		{
			get { return Fields["misc_amt"].ToNullableDecimal(); }
			set { Fields["misc_amt"].Value = value; }
		}


		/// <summary>
		/// When true, the amount in misc_amt is designated as a sublet value.
		/// </summary>
		[Category("Labor - Misc./Sublet"), Description("MISC_SUBLT(1) - Is amount a sublet amount (T/F)?")]
		public bool? MiscSubletFlag
		{
			// This flag qualifies MiscAmount: when it is true, that amount is treated as sublet
			// rather than miscellaneous.
			get { return Fields["misc_sublt"].ToNullableBoolean(); }
			set { Fields["misc_sublt"].Value = value; }
		}


		/// <summary>
		/// Flag indicating sublet/miscellaneous amount is taxable.  Generally policy dependant.
		/// </summary>
		[Category("Labor - Misc./Sublet"), Description("MISC_TAX(1) - Is sublet/misc. amount taxed (T/F)?")]
		public bool? MiscTaxableFlag
		{
			get { return Fields["misc_tax"].ToNullableBoolean(); }
			set { Fields["misc_tax"].Value = value; }
		}


		/// <summary>
		/// Operation code used for betterment calculation
		/// </summary>
		[Category("Betterment"), Description("BETT_TYPE(4) - Betterment calculation type")]
		public string BettermentType
		{
			get { return Fields["bett_type"].ToString(); }
			set { Fields["bett_type"].Value = value; }
		}


		/// <summary>
		/// Betterment (depreciation) percent.
		/// </summary>
		[Category("Betterment"), Description("BETT_PCTG(8,4) - Betterment depreciation percentage (999.9999)")]
		public decimal? BettermentPercent
		{
			get { return Fields["bett_pctg"].ToNullableDecimal(); }
			set { Fields["bett_pctg"].Value = value; }
		}


		/// <summary>
		/// Betterment (depreciation) dollar amount adjustment.
		/// </summary>
		[Category("Betterment"), Description("BETT_AMT(9,2) - Betterment amount (-99999.99)")]
		public decimal? BettermentAmount
		{
			get { return Fields["bett_amt"].ToNullableDecimal(); }
			set { Fields["bett_amt"].Value = value; }
		}


		/// <summary>
		/// Flag indicating betterment calculation/line is taxable.
		/// </summary>
		[Category("Betterment"), Description("BETT_TAX(1) - Is betterment taxed (T/F)?")]
		public bool? BettermentTaxableFlag
		{
			get { return Fields["bett_tax"].ToNullableBoolean(); }
			set { Fields["bett_tax"].Value = value; }
		}
		#endregion


		/// <summary>
		/// These tag names must stay identical to the field names registered in the constructor.
		/// The writer emits them, but the reader matches only by position, not by these names.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT		= "lin";
			public const string ROW			= "row";
			public const string LINE_NO		= "line_no";
			public const string LINE_IND	= "line_ind";
			public const string LINE_REF	= "line_ref";
			public const string TRAN_CODE	= "tran_code";
			public const string DB_REF		= "db_ref";
			public const string UNQ_SEQ		= "unq_seq";
			public const string WHO_PAYS	= "who_pays";
			public const string LINE_DESC	= "line_desc";
			public const string PART_TYPE	= "part_type";
			public const string PART_DES_J	= "part_des_j";
			public const string GLASS_FLAG	= "glass_flag";
			public const string OEM_PARTNO	= "oem_partno";
			public const string PRICE_INC	= "price_inc";
			public const string ALT_PART_I	= "alt_part_i";
			public const string TAX_PART	= "tax_part";
			public const string DB_PRICE	= "db_price";
			public const string ACT_PRICE	= "act_price";
			public const string PRICE_J		= "price_j";
			public const string CERT_PART	= "cert_part";
			public const string PART_QTY	= "part_qty";
			public const string ALT_CO_ID	= "alt_co_id";
			public const string ALT_PARTNO	= "alt_partno";
			public const string ALT_OVERRD	= "alt_overrd";
			public const string ALT_PARTM	= "alt_partm";
			public const string PRT_DSMK_P	= "prt_dsmk_p";
			public const string PRT_DSMK_M	= "prt_dsmk_m";
			public const string MOD_LBR_TY	= "mod_lbr_ty";
			public const string DB_HRS		= "db_hrs";
			public const string MOD_LB_HRS	= "mod_lb_hrs";
			public const string LBR_INC		= "lbr_inc";
			public const string LBR_OP		= "lbr_op";
			public const string LBR_HRS_J	= "lbr_hrs_j";
			public const string LBR_TYP_J	= "lbr_typ_j";
			public const string LBR_OP_J	= "lbr_op_j";
			public const string PAINT_STG	= "paint_stg";
			public const string PAINT_TONE	= "paint_tone";
			public const string LBR_TAX		= "lbr_tax";
			public const string LBR_AMT		= "lbr_amt";
			public const string MISC_AMT	= "misc_amt";
			public const string MISC_SUBLT	= "misc_sublt";
			public const string MISC_TAX	= "misc_tax";
			public const string BETT_TYPE	= "bett_type";
			public const string BETT_PCTG	= "bett_pctg";
			public const string BETT_AMT	= "bett_amt";
			public const string BETT_TAX	= "bett_tax";
		}

		
		#region [ IXmlSerializable Members ]

		
		/// <summary>
		/// XmlTagRoot names the enclosing element that holds many rows. Each instance itself writes
		/// only a single row element.
		/// </summary>
		override public string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}

		
		override public void ReadXml(XmlReader xmlReader)
		{
			// Any element other than a row element leaves the reader where it is and leaves every
			// field unchanged, so a caller looping over rows must advance the reader itself in
			// that case.
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Children are read strictly by position, in the same order that WriteXml emits
				// them. The element names inside the row are never checked. Reordering, adding or
				// dropping a field on one side only shifts every later value into the wrong
				// property.
				xmlReader.ReadStartElement();
				LineNumber = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				LineIndicator = XmlUtility.ReadElementString(xmlReader);
				LineReference = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				TransactionCode = XmlUtility.ReadElementString(xmlReader);
				DatabaseReference = XmlUtility.ReadElementString(xmlReader);
				// UNQ_SEQ is parsed as a decimal and then converted, rather than parsed directly
				// as an integer, so text with a fractional part is still accepted. Convert.ToInt64
				// rounds to the nearest even integer, so "12.5" becomes 12 and "13.5" becomes 14.
				// An empty element stays null.
				decimal? tmp = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				UniqueSequenceNumber = (tmp.HasValue ? Convert.ToInt64(tmp.Value) : (Int64?)null);
				WhoPays = XmlUtility.ReadElementString(xmlReader);
				DamageEntryDescription = XmlUtility.ReadElementString(xmlReader);
				PartType = XmlUtility.ReadElementString(xmlReader);
				DescriptionJudgmentFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				GlassPartFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				OemPartNumber = XmlUtility.ReadElementString(xmlReader);
				PriceIncludedIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				AlternatePartIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				PartTaxableFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				DatabasePartPrice = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				ActualPartPrice = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				PriceJudgmentFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				CertifiedFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				Quantity = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				CompanyIDCode = XmlUtility.ReadElementString(xmlReader);
				NonOemPartNumber = XmlUtility.ReadElementString(xmlReader);
				NonOemSupplierUserOverride = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				NonOemSupplierMemo = XmlUtility.ReadElementString(xmlReader);
				PartAdjustmentPercent = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				PartAdjustmentAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				LaborType = XmlUtility.ReadElementString(xmlReader);
				DatabaseHours = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				ActualHours = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				LaborIncludedIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				Operation = XmlUtility.ReadElementString(xmlReader);
				HoursJudgmentFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				TypeJudgmentFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				OperationJudgmentFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				PaintStageIndicator = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				ToneIndicator = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				LaborTaxableFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				LaborAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				MiscAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				MiscSubletFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				MiscTaxableFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				BettermentType = XmlUtility.ReadElementString(xmlReader);
				BettermentPercent = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				BettermentAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				BettermentTaxableFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				// Every child element must have been consumed before this point; otherwise
				// ReadEndElement finds a start tag instead of the row's end tag and throws.
				xmlReader.ReadEndElement();
			}
		}


		override public void WriteXml(XmlWriter xmlWriter)
		{
			// The element order written here is the contract that ReadXml depends on, since
			// ReadXml reads by position. Keep both methods in the same order as the field list in
			// the constructor.
			xmlWriter.WriteStartElement(XmlTag.ROW);
			// Numbers and decimals go through XmlConverter.ToText, while logical fields go through
			// EmsConverter.ToString. Each field has to be read back with the matching EmsConverter
			// parser in ReadXml to round-trip.
			xmlWriter.WriteElementString(XmlTag.LINE_NO, XmlConverter.ToText(LineNumber));
			xmlWriter.WriteElementString(XmlTag.LINE_IND, LineIndicator);
			xmlWriter.WriteElementString(XmlTag.LINE_REF, XmlConverter.ToText(LineReference));
			xmlWriter.WriteElementString(XmlTag.TRAN_CODE, TransactionCode);
			xmlWriter.WriteElementString(XmlTag.DB_REF, DatabaseReference);
			xmlWriter.WriteElementString(XmlTag.UNQ_SEQ, XmlConverter.ToText(UniqueSequenceNumber));
			xmlWriter.WriteElementString(XmlTag.WHO_PAYS, WhoPays);
			xmlWriter.WriteElementString(XmlTag.LINE_DESC, DamageEntryDescription);
			xmlWriter.WriteElementString(XmlTag.PART_TYPE, PartType);
			xmlWriter.WriteElementString(XmlTag.PART_DES_J, EmsConverter.ToString(DescriptionJudgmentFlag));
			xmlWriter.WriteElementString(XmlTag.GLASS_FLAG, EmsConverter.ToString(GlassPartFlag));
			xmlWriter.WriteElementString(XmlTag.OEM_PARTNO, OemPartNumber);
			xmlWriter.WriteElementString(XmlTag.PRICE_INC, EmsConverter.ToString(PriceIncludedIndicator));
			xmlWriter.WriteElementString(XmlTag.ALT_PART_I, EmsConverter.ToString(AlternatePartIndicator));
			xmlWriter.WriteElementString(XmlTag.TAX_PART, EmsConverter.ToString(PartTaxableFlag));
			xmlWriter.WriteElementString(XmlTag.DB_PRICE, XmlConverter.ToText(DatabasePartPrice));
			xmlWriter.WriteElementString(XmlTag.ACT_PRICE, XmlConverter.ToText(ActualPartPrice));
			xmlWriter.WriteElementString(XmlTag.PRICE_J, EmsConverter.ToString(PriceJudgmentFlag));
			xmlWriter.WriteElementString(XmlTag.CERT_PART, EmsConverter.ToString(CertifiedFlag));
			xmlWriter.WriteElementString(XmlTag.PART_QTY, XmlConverter.ToText(Quantity));
			xmlWriter.WriteElementString(XmlTag.ALT_CO_ID, CompanyIDCode);
			xmlWriter.WriteElementString(XmlTag.ALT_PARTNO, NonOemPartNumber);
			xmlWriter.WriteElementString(XmlTag.ALT_OVERRD, EmsConverter.ToString(NonOemSupplierUserOverride));
			xmlWriter.WriteElementString(XmlTag.ALT_PARTM, NonOemSupplierMemo);
			xmlWriter.WriteElementString(XmlTag.PRT_DSMK_P, XmlConverter.ToText(PartAdjustmentPercent));
			xmlWriter.WriteElementString(XmlTag.PRT_DSMK_M, XmlConverter.ToText(PartAdjustmentAmount));
			xmlWriter.WriteElementString(XmlTag.MOD_LBR_TY, LaborType);
			xmlWriter.WriteElementString(XmlTag.DB_HRS, XmlConverter.ToText(DatabaseHours));
			xmlWriter.WriteElementString(XmlTag.MOD_LB_HRS, XmlConverter.ToText(ActualHours));
			xmlWriter.WriteElementString(XmlTag.LBR_INC, EmsConverter.ToString(LaborIncludedIndicator));
			xmlWriter.WriteElementString(XmlTag.LBR_OP, Operation);
			xmlWriter.WriteElementString(XmlTag.LBR_HRS_J, EmsConverter.ToString(HoursJudgmentFlag));
			xmlWriter.WriteElementString(XmlTag.LBR_TYP_J, EmsConverter.ToString(TypeJudgmentFlag));
			xmlWriter.WriteElementString(XmlTag.LBR_OP_J, EmsConverter.ToString(OperationJudgmentFlag));
			xmlWriter.WriteElementString(XmlTag.PAINT_STG, XmlConverter.ToText(PaintStageIndicator));
			xmlWriter.WriteElementString(XmlTag.PAINT_TONE, XmlConverter.ToText(ToneIndicator));
			xmlWriter.WriteElementString(XmlTag.LBR_TAX, EmsConverter.ToString(LaborTaxableFlag));
			xmlWriter.WriteElementString(XmlTag.LBR_AMT, XmlConverter.ToText(LaborAmount));
			xmlWriter.WriteElementString(XmlTag.MISC_AMT, XmlConverter.ToText(MiscAmount));
			xmlWriter.WriteElementString(XmlTag.MISC_SUBLT, EmsConverter.ToString(MiscSubletFlag));
			xmlWriter.WriteElementString(XmlTag.MISC_TAX, EmsConverter.ToString(MiscTaxableFlag));
			xmlWriter.WriteElementString(XmlTag.BETT_TYPE, BettermentType);
			xmlWriter.WriteElementString(XmlTag.BETT_PCTG, XmlConverter.ToText(BettermentPercent));
			xmlWriter.WriteElementString(XmlTag.BETT_AMT, XmlConverter.ToText(BettermentAmount));
			xmlWriter.WriteElementString(XmlTag.BETT_TAX, EmsConverter.ToString(BettermentTaxableFlag));
			// Closes ROW
			xmlWriter.WriteEndElement();
		}


		#endregion
	}
}
