/*
 * Holds one estimate line item as a fixed-length record of 45 typed fields. The fields cover
 * identity, part, non-OEM supplier, part adjustment, labor, misc/sublet and betterment data. The
 * constructor lays out the fields. Every property then reads and writes one of them by name
 * through the inherited Fields collection, as a nullable long, decimal, bool or a string. WriteXml
 * emits a "row" element with one child per field, and ReadXml reads a row back by position. Both
 * XML methods therefore have to keep the same field sequence, and the constructor and the tag list
 * follow that sequence too.
 */
using System.Xml;
using System.ComponentModel;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Declares no fields of its own, so all state lives in the inherited Fields collection. The
	/// properties and both XML methods all go through that collection and so always see the same
	/// values.
	/// </summary>
	public class Ems26LineItem : XBaseFileRecordBase, IEmsLineItem
	{
		/// <summary>
		/// Passes false to the base constructor, which the inline note marks as "is var length", so
		/// the record is fixed-length. It then registers all 45 fields by name, type, width and
		/// decimal count. These names are the string keys every property indexer uses, so renaming
		/// one here without renaming it in its property breaks that property's lookup.
		/// </summary>
		public Ems26LineItem()
			: base(/*is var length*/false)
		{
			// The last two arguments are the width and the decimal count. They match the pairs in
			// the Description attributes: db_price, for example, is added as 10,2 and described as
			// DB_PRICE(10,2). Logical fields always take width 1 and no decimals.
			Fields.Add("line_no", FieldType.Number, 3, 0);			// display line number
			Fields.Add("line_ind", FieldType.Character, 3, 0);		// estimate/supplement number when line was added or modified
			Fields.Add("line_ref", FieldType.Number, 3, 0);			// associates current line with another line
			Fields.Add("tran_code", FieldType.Character, 1, 0);		// used to define which transaction the data is for
			Fields.Add("db_ref", FieldType.Character, 7, 0);		// guide number/bar code
			Fields.Add("unq_seq", FieldType.Number, 7, 0);			// unique sequence number
			Fields.Add("who_pays", FieldType.Character, 2, 0);		// who is responsible for payment for this line item
			Fields.Add("line_desc", FieldType.Character, 40, 0);	// line entry description text

			Fields.Add("part_type", FieldType.Character, 4, 0);		// part type code
			Fields.Add("part_des_j", FieldType.Logical, 1, 0);		// description changed by user?
			Fields.Add("glass_flag", FieldType.Logical, 1, 0);		// part is a glass part?
			Fields.Add("oem_partno", FieldType.Character, 25, 0);	// part number from manufacturer (OE or A/M)
			Fields.Add("price_inc", FieldType.Logical, 1, 0);		// is this part included in another part?
			Fields.Add("alt_part_i", FieldType.Logical, 1, 0);		// is this part an alternate part?
			Fields.Add("tax_part", FieldType.Logical, 1, 0);		// is part taxed?
			
			Fields.Add("db_price", FieldType.Number, 10, 2);		// part price from database
			Fields.Add("act_price", FieldType.Number, 10, 2);		// price of part
			Fields.Add("price_j", FieldType.Logical, 1, 0);			// part price changed by user?
			Fields.Add("cert_part", FieldType.Logical, 1, 0);		// part is a CAPA certified part?
			// part_qty is two digits wide with no decimals, matching the "(99)" in the Quantity
			// description.
			Fields.Add("part_qty", FieldType.Number, 2, 0);			// quantity of part

			Fields.Add("alt_co_id", FieldType.Character, 20, 0);	// supplier company id code
			Fields.Add("alt_partno", FieldType.Character, 25, 0);	// supplier part number
			Fields.Add("alt_overrd", FieldType.Logical, 1, 0);		// did user override the alternate part offered/available?
			Fields.Add("alt_partm", FieldType.Character, 45, 0);	// supplier memo
			Fields.Add("prt_dsmk_p", FieldType.Number, 8, 2);		// adjustment percent
			Fields.Add("prt_dsmk_m", FieldType.Number, 10, 2);		// amount of adjustment

			Fields.Add("mod_lbr_ty", FieldType.Character, 4, 0);	// labor type
			Fields.Add("db_hrs", FieldType.Number, 6, 1);			// labor hrs from the database
			Fields.Add("mod_lb_hrs", FieldType.Number, 6, 1);		// labor hours
			Fields.Add("lbr_inc", FieldType.Logical, 1, 0);			// is labor included in another line?
			Fields.Add("lbr_op", FieldType.Character, 4, 0);		// operation code
			Fields.Add("lbr_hrs_j", FieldType.Logical, 1, 0);		// labor hours changed by user?
			Fields.Add("lbr_typ_j", FieldType.Logical, 1, 0);		// labor type changed by user?
			Fields.Add("lbr_op_j", FieldType.Logical, 1, 0);		// labor operation changed by user?
			// paint_stg and paint_tone are one-character numeric fields, so each holds a single
			// digit.
			Fields.Add("paint_stg", FieldType.Number, 1, 0);		// number of paint stages (e.g. 2 or 3)
			Fields.Add("paint_tone", FieldType.Number, 1, 0);		// number of paint tones (e.g. 2 or 3)
			Fields.Add("lbr_tax", FieldType.Logical, 1, 0);			// is labor taxed?
			Fields.Add("lbr_amt", FieldType.Number, 10, 2);			// dollars of labor

			Fields.Add("misc_amt", FieldType.Number, 10, 2);		// sublet/misc. amount
			Fields.Add("misc_sublt", FieldType.Logical, 1, 0);		// is amount sublet?
			Fields.Add("misc_tax", FieldType.Logical, 1, 0);		// is sublet/misc. amt taxed?
			
			Fields.Add("bett_type", FieldType.Character, 4, 0);		// betterment calc type
			// bett_pctg keeps four decimals within a width of nine, as the "(999.9999)" in the
			// BettermentPercent description shows.
			Fields.Add("bett_pctg", FieldType.Number, 9, 4);		// betterment depreciation percentage
			Fields.Add("bett_amt", FieldType.Number, 10, 4);		// betterment amount
			Fields.Add("bett_tax", FieldType.Logical, 1, 0);		// is betterment taxed?
		}

		#region XML Support
		/// <summary>
		/// Element names for the XML form. ROW wraps one record, and the other 45 constants are the
		/// same strings as the field names in the constructor, in the same order. WriteXml uses
		/// them to name each child element, while ReadXml checks only ROW. Renaming a child
		/// constant therefore changes the output without changing what ReadXml accepts.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT			= "lin";
			public const string ROW				= "row";
			public const string LINE_NO			= "line_no";
			public const string LINE_IND		= "line_ind";
			public const string LINE_REF		= "line_ref";
			public const string TRAN_CODE		= "tran_code";
			public const string DB_REF			= "db_ref";
			public const string UNQ_SEQ			= "unq_seq";
			public const string WHO_PAYS		= "who_pays";
			public const string LINE_DESC		= "line_desc";
			public const string PART_TYPE		= "part_type";
			public const string PART_DES_J		= "part_des_j";
			public const string GLASS_FLAG		= "glass_flag";
			public const string OEM_PARTNO		= "oem_partno";
			public const string PRICE_INC		= "price_inc";
			public const string ALT_PART_I		= "alt_part_i";
			public const string TAX_PART		= "tax_part";
			public const string DB_PRICE		= "db_price";
			public const string ACT_PRICE		= "act_price";
			public const string PRICE_J			= "price_j";
			public const string CERT_PART		= "cert_part";
			public const string PART_QTY		= "part_qty";
			public const string ALT_CO_ID		= "alt_co_id";
			public const string ALT_PARTNO		= "alt_partno";
			public const string ALT_OVERRD		= "alt_overrd";
			public const string ALT_PARTM		= "alt_partm";
			public const string PRT_DSMK_P		= "prt_dsmk_p";
			public const string PRT_DSMK_M		= "prt_dsmk_m";
			public const string MOD_LBR_TY		= "mod_lbr_ty";
			public const string DB_HRS			= "db_hrs";
			public const string MOD_LB_HRS		= "mod_lb_hrs";
			public const string LBR_INC			= "lbr_inc";
			public const string LBR_OP			= "lbr_op";
			public const string LBR_HRS_J		= "lbr_hrs_j";
			public const string LBR_TYP_J		= "lbr_typ_j";
			public const string LBR_OP_J		= "lbr_op_j";
			public const string PAINT_STG		= "paint_stg";
			public const string PAINT_TONE		= "paint_tone";
			public const string LBR_TAX			= "lbr_tax";
			public const string LBR_AMT			= "lbr_amt";
			public const string MISC_AMT		= "misc_amt";
			public const string MISC_SUBLT		= "misc_sublt";
			public const string MISC_TAX		= "misc_tax";
			public const string BETT_TYPE		= "bett_type";
			public const string BETT_PCTG		= "bett_pctg";
			public const string BETT_AMT		= "bett_amt";
			public const string BETT_TAX		= "bett_tax";
		}

		/// <summary>
		/// Reports "lin" as this record type's root element name. This is separate from the
		/// per-record "row" element, and WriteXml itself never writes it.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}

		/// <summary>
		/// Loads one record only when the reader is on a "row" element. On any other node it
		/// returns without reading or moving the reader, and every property keeps its value. The
		/// children are read by position, with no expected name passed. They must therefore arrive
		/// in exactly the order WriteXml writes them: a missing, extra or swapped element shifts
		/// every later value into the wrong property.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Steps past the opening row tag so the first read below lands on the line_no
				// child.
				xmlReader.ReadStartElement();

				// Numeric and logical text is turned into nullable values by EmsConverter, while
				// string fields are stored exactly as read.
				LineNumber					= EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				LineIndicator				= XmlUtility.ReadElementString(xmlReader);
				LineReference				= EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				TransactionCode				= XmlUtility.ReadElementString(xmlReader);
				DatabaseReference			= XmlUtility.ReadElementString(xmlReader);

				// Need to convert the loaded value into Int64 before storing
				decimal? dec = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				// The text is parsed as a decimal first, so a value with a fractional part is
				// still accepted. Convert.ToInt64 then rounds to the nearest whole number, with
				// halves going to the even neighbour: "12.5" gives 12 and "13.5" gives 14. A value
				// outside the Int64 range makes Convert.ToInt64 throw OverflowException.
				if (null != dec)
				{
					UniqueSequenceNumber = System.Convert.ToInt64(dec.Value);
				}
				else
				{
					// When the conversion yields null, the sequence number is cleared rather than
					// left at whatever it held before.
					UniqueSequenceNumber = null;
				}

				WhoPays						= XmlUtility.ReadElementString(xmlReader);
				// DamageEntryDescription is the property backed by the line_desc field.
				DamageEntryDescription		= XmlUtility.ReadElementString(xmlReader);	

				// Part block: eighteen values, part_type through prt_dsmk_m, in the same order as
				// the constructor and WriteXml.
				PartType					= XmlUtility.ReadElementString(xmlReader);		
				DescriptionJudgmentFlag		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				GlassPartFlag				= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				OemPartNumber				= XmlUtility.ReadElementString(xmlReader);		
				PriceIncludedIndicator		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				AlternatePartIndicator		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				PartTaxableFlag				= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				DatabasePartPrice			= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				ActualPartPrice				= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				PriceJudgmentFlag			= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				CertifiedFlag				= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				Quantity					= EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));	
				CompanyIDCode				= XmlUtility.ReadElementString(xmlReader);		
				NonOemPartNumber			= XmlUtility.ReadElementString(xmlReader);		
				NonOemSupplierUserOverride	= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				NonOemSupplierMemo			= XmlUtility.ReadElementString(xmlReader);		
				PartAdjustmentPercent		= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				PartAdjustmentAmount		= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	

				// Labor block: twelve values, mod_lbr_ty through lbr_amt.
				LaborType					= XmlUtility.ReadElementString(xmlReader);		
				DatabaseHours				= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				ActualHours					= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				LaborIncludedIndicator		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				Operation					= XmlUtility.ReadElementString(xmlReader);		
				HoursJudgmentFlag			= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				TypeJudgmentFlag			= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				OperationJudgmentFlag		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				PaintStageIndicator			= EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));	
				ToneIndicator				= EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));	
				LaborTaxableFlag			= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				LaborAmount					= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	

				// Misc/sublet block: three values, misc_amt, misc_sublt and misc_tax.
				MiscAmount					= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				MiscSubletFlag				= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	
				MiscTaxableFlag				= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	

				// Betterment block: the last four children. After bett_tax is read, the reader
				// must be on the closing row tag.
				BettermentType				= XmlUtility.ReadElementString(xmlReader);		
				BettermentPercent			= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				BettermentAmount			= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));	
				BettermentTaxableFlag		= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));	

				// Consumes the closing row tag. If the row holds more children than the 45 read
				// above, the reader is on an element instead of an end tag and ReadEndElement
				// throws XmlException.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes the record as one row element with 45 child elements, one per field, in the
		/// constructor's order; ReadXml depends on that order. Numeric values pass through
		/// XmlConverter.ToText, logical values through EmsConverter.ToString, and string values are
		/// written as held. Adding a field means adding its write here and its read at the same
		/// position in ReadXml.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);
			// Each write names its element with the constant of the field it reads, so every
			// element name equals the field name.
			xmlWriter.WriteElementString(XmlTag.LINE_NO,		XmlConverter.ToText(LineNumber));
			xmlWriter.WriteElementString(XmlTag.LINE_IND,		LineIndicator);	
			xmlWriter.WriteElementString(XmlTag.LINE_REF,		XmlConverter.ToText(LineReference));
			xmlWriter.WriteElementString(XmlTag.TRAN_CODE,		TransactionCode);	
			xmlWriter.WriteElementString(XmlTag.DB_REF,			DatabaseReference);	
			xmlWriter.WriteElementString(XmlTag.UNQ_SEQ,		XmlConverter.ToText	(UniqueSequenceNumber));	
			xmlWriter.WriteElementString(XmlTag.WHO_PAYS,		WhoPays);	
			xmlWriter.WriteElementString(XmlTag.LINE_DESC,		DamageEntryDescription);	
		
			xmlWriter.WriteElementString(XmlTag.PART_TYPE,		PartType);	
			// Logical values are written with EmsConverter.ToString and read back with
			// EmsConverter.ToNullableBoolean. The two must agree on the text form, including the
			// one for null.
			xmlWriter.WriteElementString(XmlTag.PART_DES_J,		EmsConverter.ToString(DescriptionJudgmentFlag));	
			xmlWriter.WriteElementString(XmlTag.GLASS_FLAG,		EmsConverter.ToString(GlassPartFlag));	
			xmlWriter.WriteElementString(XmlTag.OEM_PARTNO,		OemPartNumber);	
			xmlWriter.WriteElementString(XmlTag.PRICE_INC,		EmsConverter.ToString(PriceIncludedIndicator));	
			xmlWriter.WriteElementString(XmlTag.ALT_PART_I,		EmsConverter.ToString(AlternatePartIndicator));	
			xmlWriter.WriteElementString(XmlTag.TAX_PART,		EmsConverter.ToString(PartTaxableFlag));	
			// Numbers are written with XmlConverter.ToText but read with
			// EmsConverter.ToNullableDecimal or ToNullableInt64. A format change on the writing
			// side must stay readable by the reading side.
			xmlWriter.WriteElementString(XmlTag.DB_PRICE,		XmlConverter.ToText	(DatabasePartPrice));	
			xmlWriter.WriteElementString(XmlTag.ACT_PRICE,		XmlConverter.ToText	(ActualPartPrice));	
			xmlWriter.WriteElementString(XmlTag.PRICE_J,		EmsConverter.ToString(PriceJudgmentFlag));	
			xmlWriter.WriteElementString(XmlTag.CERT_PART,		EmsConverter.ToString(CertifiedFlag));	
			xmlWriter.WriteElementString(XmlTag.PART_QTY,		XmlConverter.ToText	(Quantity));	
			xmlWriter.WriteElementString(XmlTag.ALT_CO_ID,		CompanyIDCode);	
			xmlWriter.WriteElementString(XmlTag.ALT_PARTNO,		NonOemPartNumber);	
			xmlWriter.WriteElementString(XmlTag.ALT_OVERRD,		EmsConverter.ToString(NonOemSupplierUserOverride));	
			xmlWriter.WriteElementString(XmlTag.ALT_PARTM,		NonOemSupplierMemo);	
			xmlWriter.WriteElementString(XmlTag.PRT_DSMK_P,		XmlConverter.ToText(PartAdjustmentPercent));	
			xmlWriter.WriteElementString(XmlTag.PRT_DSMK_M,		XmlConverter.ToText(PartAdjustmentAmount));	
				
			xmlWriter.WriteElementString(XmlTag.MOD_LBR_TY,		LaborType);	
			xmlWriter.WriteElementString(XmlTag.DB_HRS,			XmlConverter.ToText	(DatabaseHours));	
			xmlWriter.WriteElementString(XmlTag.MOD_LB_HRS,		XmlConverter.ToText	(ActualHours));	
			xmlWriter.WriteElementString(XmlTag.LBR_INC,		EmsConverter.ToString(LaborIncludedIndicator));	
			xmlWriter.WriteElementString(XmlTag.LBR_OP,			Operation);	
			xmlWriter.WriteElementString(XmlTag.LBR_HRS_J,		EmsConverter.ToString(HoursJudgmentFlag));	
			xmlWriter.WriteElementString(XmlTag.LBR_TYP_J,		EmsConverter.ToString(TypeJudgmentFlag));	
			xmlWriter.WriteElementString(XmlTag.LBR_OP_J,		EmsConverter.ToString(OperationJudgmentFlag));	
			xmlWriter.WriteElementString(XmlTag.PAINT_STG,		XmlConverter.ToText	(PaintStageIndicator));	
			xmlWriter.WriteElementString(XmlTag.PAINT_TONE,		XmlConverter.ToText	(ToneIndicator));	
			xmlWriter.WriteElementString(XmlTag.LBR_TAX,		EmsConverter.ToString(LaborTaxableFlag));	
			xmlWriter.WriteElementString(XmlTag.LBR_AMT,		XmlConverter.ToText	(LaborAmount));	

			xmlWriter.WriteElementString(XmlTag.MISC_AMT,		XmlConverter.ToText	(MiscAmount));	
			xmlWriter.WriteElementString(XmlTag.MISC_SUBLT,		EmsConverter.ToString(MiscSubletFlag));	
			xmlWriter.WriteElementString(XmlTag.MISC_TAX,		EmsConverter.ToString(MiscTaxableFlag));	

			xmlWriter.WriteElementString(XmlTag.BETT_TYPE,		BettermentType);	
			xmlWriter.WriteElementString(XmlTag.BETT_PCTG,		XmlConverter.ToText	(BettermentPercent));	
			xmlWriter.WriteElementString(XmlTag.BETT_AMT,		XmlConverter.ToText	(BettermentAmount));	
			xmlWriter.WriteElementString(XmlTag.BETT_TAX,		EmsConverter.ToString(BettermentTaxableFlag));	
			// Closes the row element opened at the start of the method.
			xmlWriter.WriteEndElement();	
		}
		#endregion



		/// <summary>
		/// Each property below wraps one entry of Fields by its string key. The getter converts the
		/// stored value to the property's nullable type, and the setter stores the value as given.
		/// The Category and Description attributes group and label the properties in designer tools
		/// such as a property grid. The text in parentheses repeats the field's width, and its
		/// decimals where it has any, as registered in the constructor.
		/// </summary>
		[Category("Internal Control"), Description("LINE_NO(3) - Display Line Number")]
		public long? LineNumber
		{
			get { return Fields["line_no"].ToNullableInt64(); }
			set { Fields["line_no"].Value = value; }
		}

		/// <summary>
		/// Holds codes such as "E01" or "S01", according to the description. The field is three
		/// characters wide, which fits such a code exactly.
		/// </summary>
		[Category("Internal Control"), Description("LINE_IND(3) - Estimate/Supplement number when line was added or modified (e.g. \"E01\", \"S01\", \"S02\", etc.)")]
		public string LineIndicator
		{
			get { return Fields["line_ind"].ToString();	}
			set { Fields["line_ind"].Value = value; }
		}

		[Category("Internal Control"), Description("LINE_REF(3) - Associates current line with another line number")]
		public long? LineReference
		{
			get { return Fields["line_ref"].ToNullableInt64(); }
			set { Fields["line_ref"].Value = value; }
		}

		[Category("Internal Control"), Description("TRAN_CODE(1) - Defines which transaction the data is for. - refer to Cieca Code Table #22 for more details")]
		public string TransactionCode
		{
			get { return Fields["tran_code"].ToString(); }
			set { Fields["tran_code"].Value = value; }
		}

		[Category("Internal Control"), Description("DB_REF(7) - Guide No./Bar Code")]
		public string DatabaseReference
		{
			get { return Fields["db_ref"].ToString();	}
			set { Fields["db_ref"].Value = value; }
		}

		/// <summary>
		/// Stored as an integer. ReadXml routes it through a decimal first, so a fractional value
		/// in the XML is rounded before it reaches this setter.
		/// </summary>
		[Category("Internal Control"), Description("UNQ_SEQ(7) - Unique Sequence Number")]
		public long? UniqueSequenceNumber
		{
			get { return Fields["unq_seq"].ToNullableInt64(); }
			set { Fields["unq_seq"].Value = value; }
		}

		[Category("Internal Control"), Description("WHO_PAYS(2) - Who is responsible for payment for this line item? - refer to Cieca Code Table #3 for more details")]
		public string WhoPays
		{
			get { return Fields["who_pays"].ToString(); }
			set { Fields["who_pays"].Value = value; }
		}

		/// <summary>
		/// The property name differs from its field name, line_desc, and from its XML tag,
		/// LINE_DESC. Search by the field name when tracing it through the XML methods.
		/// </summary>
		[Category("Internal Control"), Description("LINE_DESC(40) - Line entry description text")]
		public string DamageEntryDescription
		{
			get { return Fields["line_desc"].ToString(); }
			set { Fields["line_desc"].Value = value; }
		}

		/// <summary>
		/// Start of the Part group, whose fields run from part_type to part_qty in the constructor.
		/// </summary>
		[Category("Part"), Description("PART_TYPE(4) - Part type code - refer to Cieca Code Table #18 for more details")]
		public string PartType
		{
			get { return Fields["part_type"].ToString(); }
			set { Fields["part_type"].Value = value; }
		}

		[Category("Part"), Description("PART_DES_J(1) - Description changed by user (T/F)?")]
		public bool? DescriptionJudgmentFlag
		{
			get { return Fields["part_des_j"].ToNullableBoolean(); }
			set { Fields["part_des_j"].Value = value; }
		}

		[Category("Part"), Description("GLASS_FLAG(1) - Is part a glass part (T/F)?")]
		public bool? GlassPartFlag
		{
			get { return Fields["glass_flag"].ToNullableBoolean(); }
			set { Fields["glass_flag"].Value = value; }
		}

		/// <summary>
		/// Holds up to 25 characters, the same width as NonOemPartNumber's alt_partno field.
		/// </summary>
		[Category("Part"), Description("OEM_PARTNO(25) - Part # from manufacturer (OE or A/M)")]
		public string OemPartNumber
		{
			get { return Fields["oem_partno"].ToString(); }
			set { Fields["oem_partno"].Value = value; }
		}

		[Category("Part"), Description("PRICE_INC(1) - Is part included in another part (T/F)?")]
		public bool? PriceIncludedIndicator
		{
			get { return Fields["price_inc"].ToNullableBoolean(); }
			set { Fields["price_inc"].Value = value; }
		}

		[Category("Part"), Description("ALT_PART_I(1) - Is part an alternate part (T/F)?")]
		public bool? AlternatePartIndicator
		{
			get { return Fields["alt_part_i"].ToNullableBoolean(); }
			set { Fields["alt_part_i"].Value = value; }
		}

		[Category("Part"), Description("TAX_PART(1) - Is part taxed (T/F)?")]
		public bool? PartTaxableFlag
		{
			get { return Fields["tax_part"].ToNullableBoolean(); }
			set { Fields["tax_part"].Value = value; }
		}

		/// <summary>
		/// The database price and ActualPartPrice are kept in separate fields, each with two
		/// decimals. Nothing in this class derives one from the other.
		/// </summary>
		[Category("Part"), Description("DB_PRICE(10,2) - Part price from database (-99999.99)")]
		public decimal? DatabasePartPrice
		{
			get { return Fields["db_price"].ToNullableDecimal(); }
			set { Fields["db_price"].Value = value; }
		}

		[Category("Part"), Description("ACT_PRICE(10,2) - Price of part (-99999.99)")]
		public decimal? ActualPartPrice
		{
			get { return Fields["act_price"].ToNullableDecimal(); }
			set { Fields["act_price"].Value = value; }
		}

		[Category("Part"), Description("PRICE_J(1) - Part price changed by user (T/F)?")]
		public bool? PriceJudgmentFlag
		{
			get { return Fields["price_j"].ToNullableBoolean(); }
			set { Fields["price_j"].Value = value; }
		}

		[Category("Part"), Description("CERT_PART(1) - Is part CAPA certified (T/F)?")]
		public bool? CertifiedFlag
		{
			get { return Fields["cert_part"].ToNullableBoolean(); }
			set { Fields["cert_part"].Value = value; }
		}

		/// <summary>
		/// Read and written as a whole number of up to two digits.
		/// </summary>
		[Category("Part"), Description("PART_QTY(2) - Quantity of part (99)")]
		public long? Quantity
		{
			get { return Fields["part_qty"].ToNullableInt64(); }
			set { Fields["part_qty"].Value = value; }
		}

		/// <summary>
		/// Backed by alt_co_id, even though its name lacks the NonOem prefix that the other
		/// properties in this group carry.
		/// </summary>
		[Category("Part - Non-OEM Supplier"), Description("ALT_CO_ID(20) - Non-OEM Supplier company ID code")]
		public string CompanyIDCode
		{
			get { return Fields["alt_co_id"].ToString(); }
			set { Fields["alt_co_id"].Value = value; }
		}

		[Category("Part - Non-OEM Supplier"), Description("ALT_PARTNO(25) - Non-OEM Supplier part number")]
		public string NonOemPartNumber
		{
			get { return Fields["alt_partno"].ToString(); }
			set { Fields["alt_partno"].Value = value; }
		}

		[Category("Part - Non-OEM Supplier"), Description("ALT_OVERRD(1) - Did user override the alternate part offered/available (T/F)?")]
		public bool? NonOemSupplierUserOverride
		{
			get { return Fields["alt_overrd"].ToNullableBoolean(); }
			set { Fields["alt_overrd"].Value = value; }
		}

		[Category("Part - Non-OEM Supplier"), Description("ALT_PARTM(45) - Non-OEM Supplier memo")]
		public string NonOemSupplierMemo
		{
			get { return Fields["alt_partm"].ToString(); }
			set { Fields["alt_partm"].Value = value; }
		}

		/// <summary>
		/// The adjustment percent and PartAdjustmentAmount are stored independently in prt_dsmk_p
		/// and prt_dsmk_m. This class never computes either one from the other.
		/// </summary>
		[Category("Part - Adjustment"), Description("PRT_DSMK_P(8,2) - Adjustment Percent (-999.99)")]
		public decimal? PartAdjustmentPercent
		{
			get { return Fields["prt_dsmk_p"].ToNullableDecimal(); }
			set { Fields["prt_dsmk_p"].Value = value; }
		}

		[Category("Part - Adjustment"), Description("PRT_DSMK_M(10,2) - Amount of Adjustment (-99999.99)")]
		public decimal? PartAdjustmentAmount
		{
			get { return Fields["prt_dsmk_m"].ToNullableDecimal(); }
			set { Fields["prt_dsmk_m"].Value = value; }
		}
				
		/// <summary>
		/// Start of the Labor group. LaborType is backed by mod_lbr_ty, not by a field named after
		/// the property.
		/// </summary>
		[Category("Labor"), Description("MOD_LBR_TY(4) - Labor Type - refer to Cieca Code Table #18 for more details")]
		public string LaborType
		{
			get { return Fields["mod_lbr_ty"].ToString(); }
			set { Fields["mod_lbr_ty"].Value = value; }
		}

		/// <summary>
		/// DatabaseHours and ActualHours map to db_hrs and mod_lb_hrs, each kept to one decimal
		/// place. They are set independently.
		/// </summary>
		[Category("Labor"), Description("DB_HRS(6,1) - Labor hrs from the database (-99.9)")]
		public decimal? DatabaseHours
		{
			get { return Fields["db_hrs"].ToNullableDecimal(); }
			set { Fields["db_hrs"].Value = value; }
		}

		/// <summary>
		/// Backed by mod_lb_hrs, the field whose XML tag is MOD_LB_HRS.
		/// </summary>
		[Category("Labor"), Description("MOD_LB_HRS(6,1) - Labor hours (-99.9)")]
		public decimal? ActualHours
		{
			get { return Fields["mod_lb_hrs"].ToNullableDecimal(); }
			set { Fields["mod_lb_hrs"].Value = value; }
		}

		[Category("Labor"), Description("LBR_INC(1) - Is labor included in another line (T/F)?")]
		public bool? LaborIncludedIndicator
		{
			get { return Fields["lbr_inc"].ToNullableBoolean(); }
			set { Fields["lbr_inc"].Value = value; }
		}

		[Category("Labor"), Description("LBR_OP(4) - Operation code - refer to Cieca Code Table #18 for more details")]
		public string Operation
		{
			get { return Fields["lbr_op"].ToString(); }
			set { Fields["lbr_op"].Value = value; }
		}

		[Category("Labor"), Description("LBR_HRS_J(1) - Labor hours changed by user (T/F)?")]
		public bool? HoursJudgmentFlag
		{
			get { return Fields["lbr_hrs_j"].ToNullableBoolean(); }
			set { Fields["lbr_hrs_j"].Value = value; }
		}

		[Category("Labor"), Description("LBR_TYP_J(1) - Labor type changed by user (T/F)?")]
		public bool? TypeJudgmentFlag
		{
			get { return Fields["lbr_typ_j"].ToNullableBoolean(); }
			set { Fields["lbr_typ_j"].Value = value; }
		}

		[Category("Labor"), Description("LBR_OP_J(1) - Labor operation changed by user (T/F)?")]
		public bool? OperationJudgmentFlag
		{
			get { return Fields["lbr_op_j"].ToNullableBoolean(); }
			set { Fields["lbr_op_j"].Value = value; }
		}

		/// <summary>
		/// Kept in a one-digit field, so values from 0 to 9 fit.
		/// </summary>
		[Category("Labor"), Description("PAINT_STG(1) - Number of paint stages (e.g. 2 or 3, etc.)")]
		public long? PaintStageIndicator
		{
			get { return Fields["paint_stg"].ToNullableInt64(); }
			set { Fields["paint_stg"].Value = value; }
		}

		[Category("Labor"), Description("PAINT_TONE(1) - Number of paint tones (e.g. 2 or 3, etc.)")]
		public long? ToneIndicator
		{
			get { return Fields["paint_tone"].ToNullableInt64(); }
			set { Fields["paint_tone"].Value = value; }
		}

		[Category("Labor"), Description("LBR_TAX(1) - Is labor taxed (T/F)?")]
		public bool? LaborTaxableFlag
		{
			get { return Fields["lbr_tax"].ToNullableBoolean(); }
			set { Fields["lbr_tax"].Value = value; }
		}

		/// <summary>
		/// Holds the labor dollar amount as its own field. It is not calculated here from the hours
		/// or the labor type.
		/// </summary>
		[Category("Labor"), Description("LBR_AMT(10,2) - Dollar amount of labor (-99999.99)")]
		public decimal? LaborAmount
		{
			get { return Fields["lbr_amt"].ToNullableDecimal(); }
			set { Fields["lbr_amt"].Value = value; }
		}

		/// <summary>
		/// Start of the misc/sublet group. Its amount is stored separately from LaborAmount, and
		/// MiscSubletFlag marks how it is classed.
		/// </summary>
		[Category("Labor - Misc./Sublet"), Description("MISC_AMT(10,2) - Sublet/misc. amount (-99999.99)")]
		public decimal? MiscAmount
		{
			get { return Fields["misc_amt"].ToNullableDecimal(); }
			set { Fields["misc_amt"].Value = value; }
		}

		[Category("Labor - Misc./Sublet"), Description("MISC_SUBLT(1) - Is amount a sublet amount (T/F)?")]
		public bool? MiscSubletFlag
		{
			get { return Fields["misc_sublt"].ToNullableBoolean(); }
			set { Fields["misc_sublt"].Value = value; }
		}

		[Category("Labor - Misc./Sublet"), Description("MISC_TAX(1) - Is sublet/misc. amount taxed (T/F)?")]
		public bool? MiscTaxableFlag
		{
			get { return Fields["misc_tax"].ToNullableBoolean(); }
			set { Fields["misc_tax"].Value = value; }
		}
				
		/// <summary>
		/// Start of the Betterment group, whose four fields are the last entries in the
		/// constructor, the tag list and both XML methods.
		/// </summary>
		[Category("Betterment"), Description("BETT_TYPE(4) - Betterment calculation type - refer to Cieca Code Table #18 for more details")]
		public string BettermentType
		{
			get { return Fields["bett_type"].ToString(); }
			set { Fields["bett_type"].Value = value; }
		}

		[Category("Betterment"), Description("BETT_PCTG(9,4) - Betterment depreciation percentage (999.9999)")]
		public decimal? BettermentPercent
		{
			get { return Fields["bett_pctg"].ToNullableDecimal(); }
			set { Fields["bett_pctg"].Value = value; }
		}

		/// <summary>
		/// bett_amt is registered with four decimals, the same scale as bett_pctg.
		/// </summary>
		[Category("Betterment"), Description("BETT_AMT(10,4) - Betterment amount (-99999.99)")]
		public decimal? BettermentAmount
		{
			get { return Fields["bett_amt"].ToNullableDecimal(); }
			set { Fields["bett_amt"].Value = value; }
		}

		/// <summary>
		/// The last property. Its field is the last child that WriteXml writes and ReadXml reads
		/// before the closing row tag.
		/// </summary>
		[Category("Betterment"), Description("BETT_TAX(1) - Is betterment taxed (T/F)?")]
		public bool? BettermentTaxableFlag
		{
			get { return Fields["bett_tax"].ToNullableBoolean(); }
			set { Fields["bett_tax"].Value = value; }
		}
	}
}
