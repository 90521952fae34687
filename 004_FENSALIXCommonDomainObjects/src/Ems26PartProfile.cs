/*
 * Holds one parts-pricing record of sixteen fields and moves it to and from an XML row element.
 * The fields are a part-type code, two logical flags, three numbers with four decimals, and five
 * pairs of tax type and flag. The constructor registers each field with a type, width and decimal
 * count in the base Fields collection. The properties read and write those fields, keeping no
 * state of their own. ReadXml converts each child's text to the property's type through
 * EmsConverter. WriteXml converts values back to text through EmsConverter for the logical fields
 * and XmlConverter for the numbers. Field order, read order and write order must stay aligned.
 */
using System;
using System.ComponentModel;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class Ems26PartProfile : XBaseFileRecordBase
    {
        /// <summary>
        /// Fields are added in the order in which WriteXml emits them. The Number fields use width
        /// 9 with 4 decimals, matching the 999.9999 format in their descriptions. The Logical
        /// fields take width 1.
        /// </summary>
        public Ems26PartProfile() : base(false)
		{
			Fields.Add("prt_type", FieldType.Character, 4, 0);
            // This Logical field backs a bool? property, so an unset value can be represented as
            // null, separately from false.
            Fields.Add("prt_tax_in", FieldType.Logical, 1, 0);
			Fields.Add("prt_tax_rt", FieldType.Number, 9, 4);
            Fields.Add("prt_mkupp", FieldType.Number, 9, 4);
            Fields.Add("prt_mktyp", FieldType.Logical, 1, 0);
            Fields.Add("prt_discp", FieldType.Number, 9, 4);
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

        #region Parts

        /// <summary>
        /// PRT_TYPE - the type of part (e.g. LKQ - PAL). Refer to Cieca Code Table #19B for more details
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TYPE(4) - Code for type of part (e.g. LKQ - \"PAL\") - refer to Cieca Code Table #19B for more details")]
		public string Type
		{
			// Inside this class, the simple name Type binds to this string property. ReadXml and
			// WriteXml therefore use the part-type code here, not System.Type.
			get { return Fields["prt_type"].ToString(); }
			set { Fields["prt_type"].Value = value; }
		}

        /// <summary>
        /// PRT_TAX_IN - the taxable indicator for this part type (True = taxable)
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TAX_IN(1) - Tax indicator for this part type (T/F)?")]
        public bool? TaxableIndicator
        {
        	// ToNullableBoolean lets a missing value come back as null instead of false. The
        	// setter passes the bool? through unchanged, and assigning null stores a null
        	// reference in Value.
        	get { return Fields["prt_tax_in"].ToNullableBoolean(); }
        	set { Fields["prt_tax_in"].Value = value; }
        }
            
        /// <summary>
        /// PRT_TAX_RT - Tax Rate
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TAX_RT(9,4) - Tax rate (999.9999)")]
        public decimal? TaxPercentage
		{
			// The decimal fields use the same nullable pattern: null in gives null out. This
			// property does not check the value against 999.9999.
			get { return Fields["prt_tax_rt"].ToNullableDecimal(); }
			set { Fields["prt_tax_rt"].Value = value; }
		}

        /// <summary>
        /// PRT_MKUPP  - Mark Up Percentage
        /// </summary>
		[Category("Parts")]
        [Description("PRT_MKUPP(9,4) - Mark up rate (999.9999)")]
		public decimal? MarkupPercentage
		{
			get { return Fields["prt_mkupp"].ToNullableDecimal(); }
			set { Fields["prt_mkupp"].Value = value; }
		}

        /// <summary>
        /// PRT_MKTYP - TRUE denotes "Standard Markup", FALSE "Gross Profit Retained".
        /// </summary>
		[Category("Parts")]
        [Description("PRT_MKTYP(1) - Markup Type True = Standard Markup, False = Gross Profit Retained")]
        public bool? MarkupTypeIndicator
        {
            // According to the description, true selects standard markup and false selects gross
            // profit retained. A null value leaves the markup type unstated.
            get { return Fields["prt_mktyp"].ToNullableBoolean(); }
            set { Fields["prt_mktyp"].Value = value; }
        }

        /// <summary>
        /// PRT_DISCP - Discount Percentage
        /// </summary>
		[Category("Parts")]
        [Description("PRT_DISCP(9,4) - Discount rate (999.9999)")]
        public decimal? DiscountPercentage
		{
			// Discount follows the same decimal? handling as the tax and markup rates, including
			// its conversion in ReadXml and WriteXml.
			get { return Fields["prt_discp"].ToNullableDecimal(); }
			set { Fields["prt_discp"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_TY1 - First Tax Type
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_TY1(2) - First Type of Tax applied to parts")]
		public string TaxType1
		{
			// The tax slots are plain strings, unlike the Logical prt_tax_in field. For that
			// reason neither ReadXml nor WriteXml converts them.
			get { return Fields["prt_tx_ty1"].ToString(); }
			set { Fields["prt_tx_ty1"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_IN1 - First Tax Indicator
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_IN1(1) - Tax indicator for the first type of tax applied to parts")]
		public string TaxIncludedFlag1
		{
			// The slot digit links this flag to TaxType1. For example, prt_tx_in1 belongs with
			// prt_tx_ty1.
			get { return Fields["prt_tx_in1"].ToString(); }
			set { Fields["prt_tx_in1"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_TY2 - Second Tax Type
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_TY2(2) - Second Type of Tax applied to parts")]
		public string TaxType2
		{
			get { return Fields["prt_tx_ty2"].ToString(); }
			set { Fields["prt_tx_ty2"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_IN2 - Second Tax Indicator
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_IN2(1) - Tax indicator for the second type of tax applied to parts")]
		public string TaxIncludedFlag2
		{
			get { return Fields["prt_tx_in2"].ToString(); }
			set { Fields["prt_tx_in2"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_TY3 - Third Tax Type
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_TY3(2) - Third Type of Tax applied to parts")]
		public string TaxType3
		{
			get { return Fields["prt_tx_ty3"].ToString(); }
			set { Fields["prt_tx_ty3"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_IN3 - Third Tax Indicator
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_IN3(1) - Tax indicator for the third type of tax applied to parts")]
		public string TaxIncludedFlag3
		{
			get { return Fields["prt_tx_in3"].ToString(); }
			set { Fields["prt_tx_in3"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_TY4 - Fourth Tax Type
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_TY4(2) - Fourth Type of Tax applied to parts")]
		public string TaxType4
		{
			get { return Fields["prt_tx_ty4"].ToString(); }
			set { Fields["prt_tx_ty4"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_IN4 - Fourth Tax Indicator
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_IN4(1) - Tax indicator for the fourth type of tax applied to parts")]
        public string TaxIncludedFlag4
		{
			get { return Fields["prt_tx_in4"].ToString(); }
			set { Fields["prt_tx_in4"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_TY5 - Fifth Tax Type
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_TY5(2) - Fifth Type of Tax applied to parts")]
		public string TaxType5
		{
			get { return Fields["prt_tx_ty5"].ToString(); }
			set { Fields["prt_tx_ty5"].Value = value; }
		}

        /// <summary>
        /// PRT_TX_IN5 - Fifth Tax Indicator
        /// </summary>
		[Category("Parts")]
        [Description("PRT_TX_IN5(1) - Tax indicator for the fifth type of tax applied to parts")]
		public string TaxIncludedFlag5
		{
			// This is the last field. It is the sixteenth child read and written.
			get { return Fields["prt_tx_in5"].ToString(); }
			set { Fields["prt_tx_in5"].Value = value; }
		}


		#endregion


		#region XmlFile

		/// <summary>
		/// The element names match the Fields keys. ROOT ("pfp") is returned by XmlTagRoot, and ROW
		/// wraps a single record.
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

		public override string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}

		/// <summary>
		/// Does nothing unless the reader is positioned on a row element. Otherwise it consumes the
		/// start tag, reads sixteen children in the order WriteXml writes them, and then consumes
		/// the end tag.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				xmlReader.ReadStartElement();

				// No element name is passed to the helper, so each child is matched to a property
				// by its position, not by its tag.
				Type = XmlUtility.ReadElementString(xmlReader);
                // The raw element text is converted before assignment, so these properties receive
                // bool? and decimal? values rather than strings. How text that cannot be parsed is
                // handled is up to EmsConverter.
                TaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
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

				// The row's end tag must follow the sixteenth child. ReadEndElement throws an
				// XmlException on any other node.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// Writes one row element with all sixteen children, in the same order in which ReadXml
		/// assigns them.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(XmlTag.ROW);

			xmlWriter.WriteElementString(XmlTag.PRT_TYPE, Type);
			// Booleans are rendered by EmsConverter and decimals by XmlConverter. A round trip
			// therefore relies on EmsConverter.ToNullableBoolean and ToNullableDecimal accepting
			// the text these methods produce.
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

			// Closes the row element, which ends this record in the output.
			xmlWriter.WriteEndElement();
		}

		#endregion
	}
}
