/*
 * Holds one fixed-width record of pricing settings for a part type and converts it to and from
 * XML. The record has a type code, a taxable flag, tax, markup and discount rates, a markup-type
 * flag and five tax type/flag pairs. Columns are declared in the constructor, and every property
 * reads or writes one of them through the inherited Fields collection. Logical and numeric columns
 * are exposed as nullable bool and decimal, so those properties can carry null. WriteXml turns
 * each value into text and ReadXml parses the children back by position, so the column list, the
 * tag constants and both methods must keep the same order.
 */
using System;
using System.ComponentModel;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Common.DomainObjects
{
	public class Ems201PartProfile : XBaseFileRecordBase
	{
		#region Constructors

		/// <summary>
		/// Each numeric column has width 8 and 4 decimals, which matches the 999.9999 shown in the
		/// descriptions. The declared widths add up to 4 + 1 + 8 + 8 + 1 + 8 + 5 × 3 = 45
		/// characters.
		/// </summary>
		public Ems201PartProfile()
			: base(false)
		{
			Fields.Add("prt_type", FieldType.Character, 4, 0);
			// The logical columns are one character wide and are read back through
			// ToNullableBoolean. That lets TaxableIndicator and MarkupTypeIndicator be null as
			// well as true or false.
			Fields.Add("prt_tax_in", FieldType.Logical, 1, 0);
			Fields.Add("prt_tax_rt", FieldType.Number, 8, 4);
			Fields.Add("prt_mkupp", FieldType.Number, 8, 4);
			Fields.Add("prt_mktyp", FieldType.Logical, 1, 0);
			Fields.Add("prt_discp", FieldType.Number, 8, 4);
			Fields.Add("prt_tx_ty1", FieldType.Character, 2, 0);
			Fields.Add("prt_tx_in1", FieldType.Character, 1, 0);
			Fields.Add("prt_tx_ty2", FieldType.Character, 2, 0);
			Fields.Add("prt_tx_in2", FieldType.Character, 1, 0);
			Fields.Add("prt_tx_ty3", FieldType.Character, 2, 0);
			Fields.Add("prt_tx_in3", FieldType.Character, 1, 0);
			Fields.Add("prt_tx_ty4", FieldType.Character, 2, 0);
			Fields.Add("prt_tx_in4", FieldType.Character, 1, 0);
			Fields.Add("prt_tx_ty5", FieldType.Character, 2, 0);
			Fields.Add("prt_tx_in5", FieldType.Character, 1, 0);
		}

		#endregion

		#region Properties

		[Category("Parts")]
		[Description("PRT_TYPE(4) - Code for type of part (e.g. LKQ - \"PAL\")")]
		public string Type
		{
			get { return Fields["prt_type"].ToString(); }
			set { Fields["prt_type"].Value = value; }
		}

		/// <summary>
		/// The setter stores the nullable bool, null included, straight into Value. Turning it into
		/// the column's one-character form is left to the field object.
		/// </summary>
		[Category("Parts")]
		[Description("PRT_TAX_IN(1) - Tax indicator for this part type (T/F)?")]
		public bool? TaxableIndicator
		{
			get { return Fields["prt_tax_in"].ToNullableBoolean(); }
			set { Fields["prt_tax_in"].Value = value; }
		}

		/// <summary>
		/// The value is stored as given. Nothing here rounds or rejects a rate with more than four
		/// decimals or above 999.9999, so making it fit the 8,4 column is up to the field object.
		/// </summary>
		[Category("Parts")]
		[Description("PRT_TAX_RT(8,4) - Tax rate (999.9999)")]
		public decimal? TaxPercentage
		{
			get { return Fields["prt_tax_rt"].ToNullableDecimal(); }
			set { Fields["prt_tax_rt"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_MKUPP(8,4) - Mark up rate (999.9999)")]
		public decimal? MarkupPercentage
		{
			get { return Fields["prt_mkupp"].ToNullableDecimal(); }
			set { Fields["prt_mkupp"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_MKTYP(1) - Markup Type True = Standard Markup, False = Gross Profit Retained")]
		public bool? MarkupTypeIndicator
		{
			get { return Fields["prt_mktyp"].ToNullableBoolean(); }
			set { Fields["prt_mktyp"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_DISCP(8,4) - Discount rate (999.9999)")]
		public decimal? DiscountPercentage
		{
			get { return Fields["prt_discp"].ToNullableDecimal(); }
			set { Fields["prt_discp"].Value = value; }
		}

		/// <summary>
		/// Five numbered tax slots follow, each a 2-character type paired with the 1-character flag
		/// of the same number. Both are plain strings passed through without checking.
		/// </summary>
		[Category("Parts")]
		[Description("PRT_TX_TY1(2) - First Type of Tax applied to parts")]
		public string TaxType1
		{
			get { return Fields["prt_tx_ty1"].ToString(); }
			set { Fields["prt_tx_ty1"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_IN1(1) - Tax indicator for the first type of tax applied to parts")]
		public string TaxIncludedFlag1
		{
			get { return Fields["prt_tx_in1"].ToString(); }
			set { Fields["prt_tx_in1"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_TY2(2) - Second Type of Tax applied to parts")]
		public string TaxType2
		{
			get { return Fields["prt_tx_ty2"].ToString(); }
			set { Fields["prt_tx_ty2"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_IN2(1) - Tax indicator for the second type of tax applied to parts")]
		public string TaxIncludedFlag2
		{
			get { return Fields["prt_tx_in2"].ToString(); }
			set { Fields["prt_tx_in2"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_TY3(2) - Third Type of Tax applied to parts")]
		public string TaxType3
		{
			get { return Fields["prt_tx_ty3"].ToString(); }
			set { Fields["prt_tx_ty3"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_IN3(1) - Tax indicator for the third type of tax applied to parts")]
		public string TaxIncludedFlag3
		{
			get { return Fields["prt_tx_in3"].ToString(); }
			set { Fields["prt_tx_in3"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_TY4(2) - Fourth Type of Tax applied to parts")]
		public string TaxType4
		{
			get { return Fields["prt_tx_ty4"].ToString(); }
			set { Fields["prt_tx_ty4"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_IN4(1) - Tax indicator for the fourth type of tax applied to parts")]
		public string TaxIncludedFlag4
		{
			get { return Fields["prt_tx_in4"].ToString(); }
			set { Fields["prt_tx_in4"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_TY5(2) - Fifth Type of Tax applied to parts")]
		public string TaxType5
		{
			get { return Fields["prt_tx_ty5"].ToString(); }
			set { Fields["prt_tx_ty5"].Value = value; }
		}

		[Category("Parts")]
		[Description("PRT_TX_IN5(1) - Tax indicator for the fifth type of tax applied to parts")]
		public string TaxIncludedFlag5
		{
			get { return Fields["prt_tx_in5"].ToString(); }
			set { Fields["prt_tx_in5"].Value = value; }
		}

		#endregion

		#region IXmlPersistedObject Members

		/// <summary>
		/// ROOT is pfp for this record. The column tags reuse the exact column names, so the
		/// element prt_tax_rt carries the prt_tax_rt column.
		/// </summary>
		private class XmlTag
		{
			public const string ROOT = "pfp";
			public const string ROW = "row";
			public const string PRT_TYPE = "prt_type";
			public const string PRT_TAX_IN = "prt_tax_in";
			public const string PRT_TAX_RT = "prt_tax_rt";
			public const string PRT_MKUPP = "prt_mkupp";
			public const string PRT_MKTYP = "prt_mktyp";
			public const string PRT_DISCP = "prt_discp";
			public const string PRT_TX_TY1 = "prt_tx_ty1";
			public const string PRT_TX_IN1 = "prt_tx_in1";
			public const string PRT_TX_TY2 = "prt_tx_ty2";
			public const string PRT_TX_IN2 = "prt_tx_in2";
			public const string PRT_TX_TY3 = "prt_tx_ty3";
			public const string PRT_TX_IN3 = "prt_tx_in3";
			public const string PRT_TX_TY4 = "prt_tx_ty4";
			public const string PRT_TX_IN4 = "prt_tx_in4";
			public const string PRT_TX_TY5 = "prt_tx_ty5";
			public const string PRT_TX_IN5 = "prt_tx_in5";
		}

		public override string XmlTagRoot { get { return XmlTag.ROOT; } }

		/// <summary>
		/// Does nothing unless the reader is on a row element. Children are read in order without
		/// names. The two bool and three decimal values arrive as text and pass through
		/// EmsConverter before assignment, while string columns are assigned as read.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				xmlReader.ReadStartElement();
				Type = XmlUtility.ReadElementString(xmlReader);
				// The flag text is parsed with EmsConverter, the same class WriteXml uses to write
				// this column.
				TaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				// Decimals are parsed with EmsConverter but written with XmlConverter.ToText, so
				// any change to either format must keep the two compatible.
				TaxPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				MarkupPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				MarkupTypeIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				DiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				TaxType1 = XmlUtility.ReadElementString(xmlReader);
				TaxIncludedFlag1 = XmlUtility.ReadElementString(xmlReader);
				TaxType2 = XmlUtility.ReadElementString(xmlReader);
				TaxIncludedFlag2 = XmlUtility.ReadElementString(xmlReader);
				TaxType3 = XmlUtility.ReadElementString(xmlReader);
				TaxIncludedFlag3 = XmlUtility.ReadElementString(xmlReader);
				TaxType4 = XmlUtility.ReadElementString(xmlReader);
				TaxIncludedFlag4 = XmlUtility.ReadElementString(xmlReader);
				TaxType5 = XmlUtility.ReadElementString(xmlReader);
				TaxIncludedFlag5 = XmlUtility.ReadElementString(xmlReader);
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element with 16 children in column order. Bools go through
		/// EmsConverter.ToString, decimals through XmlConverter.ToText, and strings are written as
		/// they are.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);
			xmlWriter.WriteElementString(XmlTag.PRT_TYPE, Type);
			xmlWriter.WriteElementString(XmlTag.PRT_TAX_IN, EmsConverter.ToString(TaxableIndicator));
			xmlWriter.WriteElementString(XmlTag.PRT_TAX_RT, XmlConverter.ToText(TaxPercentage));
			xmlWriter.WriteElementString(XmlTag.PRT_MKUPP, XmlConverter.ToText(MarkupPercentage));
			xmlWriter.WriteElementString(XmlTag.PRT_MKTYP, EmsConverter.ToString(MarkupTypeIndicator));
			xmlWriter.WriteElementString(XmlTag.PRT_DISCP, XmlConverter.ToText(DiscountPercentage));
			xmlWriter.WriteElementString(XmlTag.PRT_TX_TY1, TaxType1);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_IN1, TaxIncludedFlag1);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_TY2, TaxType2);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_IN2, TaxIncludedFlag2);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_TY3, TaxType3);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_IN3, TaxIncludedFlag3);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_TY4, TaxType4);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_IN4, TaxIncludedFlag4);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_TY5, TaxType5);
			xmlWriter.WriteElementString(XmlTag.PRT_TX_IN5, TaxIncludedFlag5);
			// Closes the row element opened above, so each call writes one complete row.
			xmlWriter.WriteEndElement();
		}
		#endregion
	}
}
