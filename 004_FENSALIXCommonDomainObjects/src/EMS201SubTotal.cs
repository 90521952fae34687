/*
 * Holds one subtotal row as eighteen named fixed-width fields in the base record's Fields
 * collection: two four-character text columns followed by sixteen numeric columns. Typed
 * properties read and write those fields by their string key, so they depend on the constructor
 * having registered every key first. WriteXml emits a row element with one child per field, and
 * ReadXml consumes those children back by position in the same order. Adding, removing or
 * reordering a field therefore means changing the constructor, the properties, both XML methods
 * and the XmlTag names together.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Each instance is one row, and all of its state lives in the inherited Fields collection
	/// rather than in fields of its own.
	/// </summary>
	public class Ems201SubTotal : XBaseFileRecordBase
	{
		/// <summary>
		/// Registers every column before any property can be read, because each accessor looks its
		/// field up by this exact lowercase key and a key missing here would make that lookup fail.
		/// </summary>
		public Ems201SubTotal() : base(false)
		{
			// Arguments are name, type, total width and decimal places, so the two text columns
			// hold up to four characters each.
			Fields.Add("ttl_type",FieldType.Character,4,0);
			Fields.Add("ttl_typecd",FieldType.Character,4,0);
			// Width 9 with 2 decimals fits the range in the descriptions: "-99999.99" is a sign,
			// five digits, a point and two digits, which is 9 characters.
			Fields.Add("t_amt",FieldType.Number,9,2);
			// Hours columns use width 5 with 1 decimal, so the widest value is "-99.9": a sign,
			// two digits, a point and one digit.
			Fields.Add("t_hrs",FieldType.Number,5,1);
			Fields.Add("t_addlbr",FieldType.Number,9,2);
			Fields.Add("t_discamt",FieldType.Number,9,2);
			Fields.Add("t_mkupamt",FieldType.Number,9,2);
			Fields.Add("t_gdiscamt",FieldType.Number,9,2);
			Fields.Add("tax_amt",FieldType.Number,9,2);
			Fields.Add("nt_amt",FieldType.Number,9,2);
			Fields.Add("nt_hrs",FieldType.Number,5,1);
			Fields.Add("nt_addlbr",FieldType.Number,9,2);
			Fields.Add("nt_disc",FieldType.Number,9,2);
			Fields.Add("nt_mkup",FieldType.Number,9,2);
			Fields.Add("nt_gdis",FieldType.Number,9,2);
			Fields.Add("ttl_typamt",FieldType.Number,9,2);
			Fields.Add("ttl_hrs",FieldType.Number,5,1);
			Fields.Add("ttl_amt",FieldType.Number,9,2);
		}

		#region Properties

		/// <summary>
		/// Text properties return the field's ToString result, while the numeric ones below return
		/// a nullable decimal, so a maintainer should expect null rather than zero for an unset
		/// amount.
		/// </summary>
		[Description("TTL_TYPE(4) - Total Group description (Labor, Parts, Additional Costs, Sublet)")]
		[Category("Subtotal")]
		public string TotalType
			{ get { return Fields["ttl_type"].ToString(); } set { Fields["ttl_type"].Value = value; } }

		[Description("TTL_TYPECD(4) - Sub Total Type")]
		[Category("Subtotal")]
		public string TotalTypeCode
			{ get { return Fields["ttl_typecd"].ToString(); } set { Fields["ttl_typecd"].Value = value; } }

		/// <summary>
		/// The Description text is metadata only: it documents width and range, but nothing here
		/// checks a value against that range before it is stored.
		/// </summary>
		[Description("T_AMT(9,2) - Total taxable amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableAmount
			{ get { return Fields["t_amt"].ToNullableDecimal(); } set { Fields["t_amt"].Value = value; } }

		[Description("T_HRS(5,1) - Total taxable labor hours (-99.9)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableHours
			{ get { return Fields["t_hrs"].ToNullableDecimal(); } set { Fields["t_hrs"].Value = value; } }

		[Description("T_ADDLBR(9,2) - Total taxable additional labor amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableAdditionalLaborAmount
			{ get { return Fields["t_addlbr"].ToNullableDecimal(); } set { Fields["t_addlbr"].Value = value; } }

		[Description("T_DISCAMT(9,2) - Total taxable discount amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableDiscountAmount
			{ get { return Fields["t_discamt"].ToNullableDecimal(); } set { Fields["t_discamt"].Value = value; } }

		[Description("T_MKUPAMT(9,2) - Total taxable mark-up amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableMarkupAmount
			{ get { return Fields["t_mkupamt"].ToNullableDecimal(); } set { Fields["t_mkupamt"].Value = value; } }

		[Description("T_GDISCAMT(9,2) - Total taxable glass discount amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxableGlassDiscountAmount
			{ get { return Fields["t_gdiscamt"].ToNullableDecimal(); } set { Fields["t_gdiscamt"].Value = value; } }

		[Description("TAX_AMT(9,2) - Total amount of tax (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TaxAmount
			{ get { return Fields["tax_amt"].ToNullableDecimal(); } set { Fields["tax_amt"].Value = value; } }

		[Description("NT_AMT(9,2) - Total non-taxable amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableAmount
			{ get { return Fields["nt_amt"].ToNullableDecimal(); } set { Fields["nt_amt"].Value = value; } }

		[Description("NT_HRS(5,1) - Total non-taxable hours (-99.9)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableHours
			{ get { return Fields["nt_hrs"].ToNullableDecimal(); } set { Fields["nt_hrs"].Value = value; } }

		[Description("NT_ADDLBR(9,2) - Total non-taxable additional labor amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableAdditionalLaborAmount
			{ get { return Fields["nt_addlbr"].ToNullableDecimal(); } set { Fields["nt_addlbr"].Value = value; } }

		[Description("NT_DISC(9,2) - Total non-taxable discount amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableDiscountAmount
			{ get { return Fields["nt_disc"].ToNullableDecimal(); } set { Fields["nt_disc"].Value = value; } }

		[Description("NT_MKUP(9,2) - Total non-taxable mark-up amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableMarkupAmount
			{ get { return Fields["nt_mkup"].ToNullableDecimal(); } set { Fields["nt_mkup"].Value = value; } }

		[Description("NT_GDIS(9,2) - Total non-taxable glass discount amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? NonTaxableGlassDiscountAmount
			{ get { return Fields["nt_gdis"].ToNullableDecimal(); } set { Fields["nt_gdis"].Value = value; } }

		[Description("TTL_TYPAMT(9,2) - Total Type's tax amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TotalTypeTaxAmount
			{ get { return Fields["ttl_typamt"].ToNullableDecimal(); } set { Fields["ttl_typamt"].Value = value; } }

		[Description("TTL_HRS(5,1) - Total Type's hours (-99.9)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TotalTypeHours
			{ get { return Fields["ttl_hrs"].ToNullableDecimal(); } set { Fields["ttl_hrs"].Value = value; } }

		[Description("TTL_AMT(9,2) - Total Type's amount (-99999.99)")]
		[Category("Subtotal - Subtotal Detail")]
		public decimal? TotalTypeAmount
			{ get { return Fields["ttl_amt"].ToNullableDecimal(); } set { Fields["ttl_amt"].Value = value; } }

		#endregion

		#region XML

		/// <summary>
		/// Supplies "stl" as the root tag name for the base class; this class itself writes only
		/// the row element beneath it.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}
		
		/// <summary>
		/// Restores one row from XML that WriteXml produced.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			// When the reader is not positioned on a row element, the method returns without
			// reading or moving the reader, and every property keeps its previous value.
			if (xmlReader.Name == XmlTag.ROW)
			{
				// Steps inside the row so the next read sees the first child element.
				xmlReader.ReadStartElement();
				// ReadElementString is given no element name, so each value goes to a property by
				// position alone; the assignment order here must match the write order in WriteXml
				// exactly, or values shift into the wrong properties.
				TotalType	= XmlUtility.ReadElementString(xmlReader);
				TotalTypeCode	= XmlUtility.ReadElementString(xmlReader);
				// Numeric children arrive as text and go through EmsConverter to a nullable
				// decimal, which is then stored through the property setter into the matching
				// field.
				TaxableAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxableHours	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxableAdditionalLaborAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxableDiscountAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxableMarkupAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxableGlassDiscountAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableHours	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableAdditionalLaborAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableDiscountAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableMarkupAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				NonTaxableGlassDiscountAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TotalTypeTaxAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TotalTypeHours	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TotalTypeAmount	= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				// Consumes the closing row tag, leaving the reader just past this row for the next
				// record.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element whose children follow the constructor's field order, which is the
		/// order ReadXml expects.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// Only the row element is opened here; the root element named by XmlTagRoot is left to
			// the caller.
			xmlWriter.WriteStartElement(XmlTag.ROW);
			xmlWriter.WriteElementString(XmlTag.TTL_TYPE, TotalType);
			xmlWriter.WriteElementString(XmlTag.TTL_TYPECD, TotalTypeCode);
			// XmlConverter turns each nullable decimal into element text; text fields above are
			// written as stored.
			xmlWriter.WriteElementString(XmlTag.T_AMT	, XmlConverter.ToText(TaxableAmount));
			xmlWriter.WriteElementString(XmlTag.T_HRS	, XmlConverter.ToText(TaxableHours));
			xmlWriter.WriteElementString(XmlTag.T_ADDLBR, XmlConverter.ToText(TaxableAdditionalLaborAmount));
			xmlWriter.WriteElementString(XmlTag.T_DISCAMT, XmlConverter.ToText(TaxableDiscountAmount));
			xmlWriter.WriteElementString(XmlTag.T_MKUPAMT, XmlConverter.ToText(TaxableMarkupAmount));
			xmlWriter.WriteElementString(XmlTag.T_GDISCAMT, XmlConverter.ToText(TaxableGlassDiscountAmount));
			xmlWriter.WriteElementString(XmlTag.TAX_AMT	, XmlConverter.ToText(TaxAmount));
			xmlWriter.WriteElementString(XmlTag.NT_AMT	, XmlConverter.ToText(NonTaxableAmount));
			xmlWriter.WriteElementString(XmlTag.NT_HRS	, XmlConverter.ToText(NonTaxableHours));
			xmlWriter.WriteElementString(XmlTag.NT_ADDLBR, XmlConverter.ToText(NonTaxableAdditionalLaborAmount));
			xmlWriter.WriteElementString(XmlTag.NT_DISC, XmlConverter.ToText(NonTaxableDiscountAmount));
			xmlWriter.WriteElementString(XmlTag.NT_MKUP, XmlConverter.ToText(NonTaxableMarkupAmount));
			xmlWriter.WriteElementString(XmlTag.NT_GDIS, XmlConverter.ToText(NonTaxableGlassDiscountAmount));
			xmlWriter.WriteElementString(XmlTag.TTL_TYPAMT, XmlConverter.ToText(TotalTypeTaxAmount));
			xmlWriter.WriteElementString(XmlTag.TTL_HRS, XmlConverter.ToText(TotalTypeHours));
			xmlWriter.WriteElementString(XmlTag.TTL_AMT	, XmlConverter.ToText(TotalTypeAmount));
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Holds the XML element names, each equal to the field key used in the constructor, plus
		/// the root and row wrapper names; renaming one changes the XML written without changing
		/// the field it belongs to.
		/// </summary>
		class XmlTag
		{
			public const string ROOT = "stl";
			public const string ROW = "row";
			public const string TTL_TYPE = "ttl_type";
			public const string TTL_TYPECD = "ttl_typecd";
			public const string T_AMT = "t_amt";
			public const string T_HRS = "t_hrs";
			public const string T_ADDLBR = "t_addlbr";
			public const string T_DISCAMT = "t_discamt";
			public const string T_MKUPAMT = "t_mkupamt";
			public const string T_GDISCAMT = "t_gdiscamt";
			public const string TAX_AMT = "tax_amt";
			public const string NT_AMT = "nt_amt";
			public const string NT_HRS = "nt_hrs";
			public const string NT_ADDLBR = "nt_addlbr";
			public const string NT_DISC = "nt_disc";
			public const string NT_MKUP = "nt_mkup";
			public const string NT_GDIS = "nt_gdis";
			public const string TTL_TYPAMT = "ttl_typamt";
			public const string TTL_HRS = "ttl_hrs";
			public const string TTL_AMT = "ttl_amt";
		}

		#endregion
	}
}
