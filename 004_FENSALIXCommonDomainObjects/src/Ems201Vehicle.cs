/*
 * Holds one vehicle record of twenty-eight fields. Most are fixed-width Character fields exposed
 * as string properties; two are one-digit Number fields exposed as nullable Int64, and three are
 * Memo fields. The constructor declares each field with its type and width, and each property
 * reads or writes one field by key. ReadXml and WriteXml carry the record to and from a "row"
 * element whose children follow the constructor's field order. ReadXml takes values by position,
 * then skips any extra children up to the row's end tag, so an incoming row may hold more elements
 * than WriteXml produces.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
	// 201 - Vehicle
	public class Ems201Vehicle : XBaseFileRecordBase
	{
    	#region Construction [Public]

		/// <summary>
		/// Passes true to the base constructor, where Ems201Total passes false. The widths given
		/// here are the ones repeated in parentheses in each property's Description, so the two
		/// should be changed together.
		/// </summary>
		public Ems201Vehicle() : base(true)
		{
			// A single two-character code, matching the NN format and the 0-1 occurrence count in
			// the PrimaryPointofImpact description.
			Fields.Add("impact_1", FieldType.Character, 2);
			// Thirty characters leave room for up to fifteen two-character codes, as the
			// description allows: 15 × 2 = 30.
			Fields.Add("impact_2", FieldType.Character, 30);
			// The three Memo fields (dmg_memo, v_options and v_memo) are each declared with width
			// 10, the "(10)" shown in their descriptions. Their text is still exposed as a plain
			// string through ToString.
			Fields.Add("dmg_memo", FieldType.Memo, 10);
			Fields.Add("db_v_code", FieldType.Character, 7);
			Fields.Add("plate_no", FieldType.Character, 10);
			Fields.Add("plate_st", FieldType.Character, 2);
			Fields.Add("v_vin", FieldType.Character, 25);
			Fields.Add("v_cond", FieldType.Character, 2);
			// Four characters fit the MMYY form from the description, with two digits for the
			// month followed by two for the year.
			Fields.Add("v_prod_dt", FieldType.Character, 4);
			// Only two characters, per the V_MODEL_YR(2) description, and nothing in this class
			// expands it to a full year.
			Fields.Add("v_model_yr", FieldType.Character, 2);
			Fields.Add("v_makecode", FieldType.Character, 12);
			Fields.Add("v_makedesc", FieldType.Character, 20);
			Fields.Add("v_model", FieldType.Character, 50);
			Fields.Add("v_type", FieldType.Character, 2);
			Fields.Add("v_bstyle", FieldType.Character, 20);
			Fields.Add("v_trimcode", FieldType.Character, 20);
			Fields.Add("trim_color", FieldType.Character, 20);
			Fields.Add("v_mldgcode", FieldType.Character, 20);
			Fields.Add("v_engine", FieldType.Character, 20);
			Fields.Add("v_mileage", FieldType.Character, 6);
			Fields.Add("v_options", FieldType.Memo, 10);
			Fields.Add("v_color", FieldType.Character, 20);
			// v_tone and v_stage are the only Number fields here. Each is one character wide with
			// no decimal count, so it holds a single digit, and its property is a nullable Int64
			// rather than a string.
			Fields.Add("v_tone", FieldType.Number, 1);
			Fields.Add("v_stage", FieldType.Number, 1);
			Fields.Add("paint_cd1", FieldType.Character, 15);
			Fields.Add("paint_cd2", FieldType.Character, 15);
			Fields.Add("paint_cd3", FieldType.Character, 15);
			Fields.Add("v_memo", FieldType.Memo, 10);
		}

    	#endregion

		#region Properties [Public]

		[Category("Vehicle - Claim Related"), Description("IMPACT_1(2) - Code for the Vehicle's Primary Area of Impact Format: NN (Times: 0-1)")]
		public string PrimaryPointofImpact
		{
			// String properties return the field through ToString and store the assigned string,
			// or null, directly in Value. Every string property in this class follows this same
			// pattern with its own key.
			get {return Fields["impact_1"].ToString();}
			set {Fields["impact_1"].Value = value;}
		}

		[Category("Vehicle - Claim Related"), Description("IMPACT_2(30) - Codes for the Vehicle's Secondary Area of Impact Format: NN (Times: 0-15)")]
		public string SecondaryPointofImpact
		{
			get {return Fields["impact_2"].ToString();}
			set {Fields["impact_2"].Value = value;}
		}

		[Category("Vehicle - Claim Related"), Description("DMG_MEMO(10) - Damage notes")]
		public string DamageMemo
		{
			get {return Fields["dmg_memo"].ToString();}
			set {Fields["dmg_memo"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("DB_V_CODE(7) - Database Vendor's vehicle information reference code")]
		public string DatabaseVehicleCode
		{
			get {return Fields["db_v_code"].ToString();}
			set {Fields["db_v_code"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("PLATE_NO(10) - Vehicle license plate/tag number")]
		public string LicensePlateNumber
		{
			get {return Fields["plate_no"].ToString();}
			set {Fields["plate_no"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("PLATE_ST(2) - Vehicle license plate state/province")]
		public string LicensePlateStateProvince
		{
			get {return Fields["plate_st"].ToString();}
			set {Fields["plate_st"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_VIN(25) - Vehicle Identification Number")]
		public string VIN
		{
			get {return Fields["v_vin"].ToString();}
			set {Fields["v_vin"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_COND(2) - Vehicle condition")]
		public string VehicleCondition
		{
			get {return Fields["v_cond"].ToString();}
			set {Fields["v_cond"].Value = value;}
		}

		/// <summary>
		/// The property is a string, so nothing checks that the value actually follows MMYY.
		/// </summary>
		[Category("Vehicle - Identification"), Description("V_PROD_DT(4) - Vehicle production date (MMYY)")]
		public string ProductionDate
		{
			get {return Fields["v_prod_dt"].ToString();}
			set {Fields["v_prod_dt"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MODEL_YR(2) - Vehicle model year")]
		public string Year
		{
			get {return Fields["v_model_yr"].ToString();}
			set {Fields["v_model_yr"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MAKECODE(12) - Vehicle make code as defined by Information provider")]
		public string MakeCode
		{
			get {return Fields["v_makecode"].ToString();}
			set {Fields["v_makecode"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MAKEDESC(20) - Vehicle make description")]
		public string MakeDescription
		{
			get {return Fields["v_makedesc"].ToString();}
			set {Fields["v_makedesc"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MODEL(50) - Vehicle model description/name")]
		public string Model
		{
			get {return Fields["v_model"].ToString();}
			set {Fields["v_model"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_TYPE(2) - Vehicle type/category")]
		public string VehicleType
		{
			get {return Fields["v_type"].ToString();}
			set {Fields["v_type"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_BSTYLE(20) - Vehicle body style")]
		public string BodyStyle
		{
			get {return Fields["v_bstyle"].ToString();}
			set {Fields["v_bstyle"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_TRIMCODE(20) - Vehicle trim code")]
		public string TrimCode
		{
			get {return Fields["v_trimcode"].ToString();}
			set {Fields["v_trimcode"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("TRIM_COLOR(20) - Vehicle trim color")]
		public string TrimColor
		{
			get {return Fields["trim_color"].ToString();}
			set {Fields["trim_color"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MLDGCODE(20) - Vehicle molding code")]
		public string MoldingCode
		{
			get {return Fields["v_mldgcode"].ToString();}
			set {Fields["v_mldgcode"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_ENGINE(20) - Vehicle engine size (e.g. 4 or 6 cylinder)")]
		public string EngineSize
		{
			get {return Fields["v_engine"].ToString();}
			set {Fields["v_engine"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_MILEAGE(6) - Vehicle odometer reading")]
		public string Mileage
		{
			get {return Fields["v_mileage"].ToString();}
			set {Fields["v_mileage"].Value = value;}
		}

		/// <summary>
		/// By its description, this memo string holds any number of entries, each a code, a
		/// semicolon and text ending in a carriage return. Nothing in this class splits or checks
		/// those entries.
		/// </summary>
		[Category("Vehicle - Identification"), Description("V_OPTIONS(10) - Vehicle options (list) Format: \"XXXXXX;XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX <CR>\" (Times:  0-n)")]
		public string OptionsList
		{
			get {return Fields["v_options"].ToString();}
			set {Fields["v_options"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_COLOR(20) - Vehicle exterior color")]
		public string Color
		{
			get {return Fields["v_color"].ToString();}
			set {Fields["v_color"].Value = value;}
		}

		[Category("Vehicle - Identification"), Description("V_TONE(1) - Number of paint tones on vehicle (e.g. 2 or 3, etc.)")]
		public Int64? ToneIndicator
		{
			// Reads through ToNullableInt64 and stores the nullable value as is. ReadXml fills it
			// through EmsConverter.ToNullableInt64, and WriteXml writes it back with ToText.
			get {return Fields["v_tone"].ToNullableInt64();}
			set {Fields["v_tone"].Value = value;}
		}

		[Category("Vehicle - Paint"), Description("V_STAGE(1) - Number of paint stages on vehicle (e.g. 2 or 3, etc)")]
		public Int64? PaintStageIndicator
		{
			// Same conversion path as ToneIndicator, using the one-digit "v_stage" field.
			get {return Fields["v_stage"].ToNullableInt64();}
			set {Fields["v_stage"].Value = value;}
		}

		[Category("Vehicle - Paint"), Description("PAINT_CD1(15) - OEM paint code or color")]
		public string PaintCode1
		{
			get {return Fields["paint_cd1"].ToString();}
			set {Fields["paint_cd1"].Value = value;}
		}

		[Category("Vehicle - Paint"), Description("PAINT_CD2(15) - OEM paint code or color")]
		public string PaintCode2
		{
			get {return Fields["paint_cd2"].ToString();}
			set {Fields["paint_cd2"].Value = value;}
		}

		[Category("Vehicle - Paint"), Description("PAINT_CD3(15) - OEM paint code or color")]
		public string PaintCode3
		{
			get {return Fields["paint_cd3"].ToString();}
			set {Fields["paint_cd3"].Value = value;}
		}

		[Category("Vehicle - Miscellaneous"), Description("V_MEMO(10) - Vehicle notes")]
		public string VehicleMemo
		{
			// Last field in constructor order, so it is also the last child that ReadXml expects
			// and WriteXml writes.
			get {return Fields["v_memo"].ToString();}
			set {Fields["v_memo"].Value = value;}
		}

		#endregion

		#region Properties [Public] [Xml]

		/// <summary>
		/// Gives the base class "veh" as this record type's root tag name. Each record is still
		/// wrapped in its own "row" element.
		/// </summary>
		public override string XmlTagRoot {get {return XmlTag.ROOT;}}

		#region Subclass XmlTag

		/// <summary>
		/// ROOT and ROW frame the data. Each remaining constant equals the matching field key from
		/// the constructor, so every XML element carries its field's name.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT = "veh";
			public const string ROW = "row";

			public const string IMPACT_1 = "impact_1";
			public const string IMPACT_2 = "impact_2";
			public const string DMG_MEMO = "dmg_memo";
			public const string DB_V_CODE = "db_v_code";
			public const string PLATE_NO = "plate_no";
			public const string PLATE_ST = "plate_st";
			public const string V_VIN = "v_vin";
			public const string V_COND = "v_cond";
			public const string V_PROD_DT = "v_prod_dt";
			public const string V_MODEL_YR = "v_model_yr";
			public const string V_MAKECODE = "v_makecode";
			public const string V_MAKEDESC = "v_makedesc";
			public const string V_MODEL = "v_model";
			public const string V_TYPE = "v_type";
			public const string V_BSTYLE = "v_bstyle";
			public const string V_TRIMCODE = "v_trimcode";
			public const string TRIM_COLOR = "trim_color";
			public const string V_MLDGCODE = "v_mldgcode";
			public const string V_ENGINE = "v_engine";
			public const string V_MILEAGE = "v_mileage";
			public const string V_OPTIONS = "v_options";
			public const string V_COLOR = "v_color";
			public const string V_TONE = "v_tone";
			public const string V_STAGE = "v_stage";
			public const string PAINT_CD1 = "paint_cd1";
			public const string PAINT_CD2 = "paint_cd2";
			public const string PAINT_CD3 = "paint_cd3";
			public const string V_MEMO = "v_memo";
		}

		#endregion

		#endregion

		#region Methods [Public] [Xml]

		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			// Does nothing unless the reader sits on a "row" element, so both the reader position
			// and the field values stay unchanged otherwise.
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Steps past the "row" start tag so that the reader is on the first child.
				xmlReader.ReadStartElement();

				// Values are taken by position, since no element name is passed. The nth child
				// fills the nth property whatever its tag, so this order must match WriteXml and
				// the constructor. String fields are assigned the text without conversion.
				this.PrimaryPointofImpact = XmlUtility.ReadElementString(xmlReader);
				this.SecondaryPointofImpact = XmlUtility.ReadElementString(xmlReader);
				this.DamageMemo = XmlUtility.ReadElementString(xmlReader);
				this.DatabaseVehicleCode = XmlUtility.ReadElementString(xmlReader);
				this.LicensePlateNumber = XmlUtility.ReadElementString(xmlReader);
				this.LicensePlateStateProvince = XmlUtility.ReadElementString(xmlReader);
				this.VIN = XmlUtility.ReadElementString(xmlReader);
				this.VehicleCondition = XmlUtility.ReadElementString(xmlReader);
				this.ProductionDate = XmlUtility.ReadElementString(xmlReader);
				this.Year = XmlUtility.ReadElementString(xmlReader);
				this.MakeCode = XmlUtility.ReadElementString(xmlReader);
				this.MakeDescription = XmlUtility.ReadElementString(xmlReader);
				this.Model = XmlUtility.ReadElementString(xmlReader);
				this.VehicleType = XmlUtility.ReadElementString(xmlReader);
				this.BodyStyle = XmlUtility.ReadElementString(xmlReader);
				this.TrimCode =XmlUtility.ReadElementString(xmlReader);
				this.TrimColor = XmlUtility.ReadElementString(xmlReader);
				this.MoldingCode = XmlUtility.ReadElementString(xmlReader);
				this.EngineSize = XmlUtility.ReadElementString(xmlReader);
				this.Mileage = XmlUtility.ReadElementString(xmlReader);
				this.OptionsList = XmlUtility.ReadElementString(xmlReader);
				this.Color = XmlUtility.ReadElementString(xmlReader);
				// Only these two children go through EmsConverter.ToNullableInt64, because their
				// fields are Number fields.
				this.ToneIndicator = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				this.PaintStageIndicator = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
				this.PaintCode1 = XmlUtility.ReadElementString(xmlReader);
				this.PaintCode2 = XmlUtility.ReadElementString(xmlReader);
				this.PaintCode3 = XmlUtility.ReadElementString(xmlReader);
				// This is the twenty-eighth and last child whose value is kept.
				this.VehicleMemo = XmlUtility.ReadElementString(xmlReader);

				// Reads past any children left after the twenty-eight expected ones, until the
				// reader's current name is "row" again on the row's end tag. Each skipped child's
				// content is discarded. XmlReader.ReadElementString throws on an element that
				// holds child elements, so any extras must be text-only. When the reader already
				// stands on the end tag, the loop does nothing.
				while (xmlReader.Name != XmlTag.ROW)
				{
					xmlReader.ReadElementString();
					continue;
				}
				
				// Consumes the closing "row" tag reached by the loop above.
				xmlReader.ReadEndElement();
			}
		}
	
		/// <summary>
		/// Writes one "row" element with twenty-eight children, in the order ReadXml consumes them.
		/// Only the two numeric fields need conversion.
		/// </summary>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);

			// String properties are written as they are, with no padding or trimming to the widths
			// declared in the constructor.
			xmlWriter.WriteElementString(XmlTag.IMPACT_1, this.PrimaryPointofImpact);
			xmlWriter.WriteElementString(XmlTag.IMPACT_2, this.SecondaryPointofImpact);
			xmlWriter.WriteElementString(XmlTag.DMG_MEMO, this.DamageMemo);
			xmlWriter.WriteElementString(XmlTag.DB_V_CODE, this.DatabaseVehicleCode);
			xmlWriter.WriteElementString(XmlTag.PLATE_NO, this.LicensePlateNumber);
			xmlWriter.WriteElementString(XmlTag.PLATE_ST, this.LicensePlateStateProvince);
			xmlWriter.WriteElementString(XmlTag.V_VIN, this.VIN);
			xmlWriter.WriteElementString(XmlTag.V_COND, this.VehicleCondition);
			xmlWriter.WriteElementString(XmlTag.V_PROD_DT, this.ProductionDate);
			xmlWriter.WriteElementString(XmlTag.V_MODEL_YR, this.Year);
			xmlWriter.WriteElementString(XmlTag.V_MAKECODE, this.MakeCode);
			xmlWriter.WriteElementString(XmlTag.V_MAKEDESC, this.MakeDescription);
			xmlWriter.WriteElementString(XmlTag.V_MODEL, this.Model);
			xmlWriter.WriteElementString(XmlTag.V_TYPE, this.VehicleType);
			xmlWriter.WriteElementString(XmlTag.V_BSTYLE, this.BodyStyle);
			xmlWriter.WriteElementString(XmlTag.V_TRIMCODE, this.TrimCode);
			xmlWriter.WriteElementString(XmlTag.TRIM_COLOR, this.TrimColor);
			xmlWriter.WriteElementString(XmlTag.V_MLDGCODE, this.MoldingCode);
			xmlWriter.WriteElementString(XmlTag.V_ENGINE, this.EngineSize);
			xmlWriter.WriteElementString(XmlTag.V_MILEAGE, this.Mileage);
			xmlWriter.WriteElementString(XmlTag.V_OPTIONS, this.OptionsList);
			xmlWriter.WriteElementString(XmlTag.V_COLOR, this.Color);
			// ToText turns the nullable Int64 values into element text, which ReadXml parses back
			// with EmsConverter.ToNullableInt64.
			xmlWriter.WriteElementString(XmlTag.V_TONE, this.ToneIndicator.ToText());
			xmlWriter.WriteElementString(XmlTag.V_STAGE, this.PaintStageIndicator.ToText());
			xmlWriter.WriteElementString(XmlTag.PAINT_CD1, this.PaintCode1);
			xmlWriter.WriteElementString(XmlTag.PAINT_CD2, this.PaintCode2);
			xmlWriter.WriteElementString(XmlTag.PAINT_CD3, this.PaintCode3);
			xmlWriter.WriteElementString(XmlTag.V_MEMO, this.VehicleMemo);

			// Closes the "row" element opened at the start of the method.
			xmlWriter.WriteEndElement();
		}

		#endregion
  }
}
