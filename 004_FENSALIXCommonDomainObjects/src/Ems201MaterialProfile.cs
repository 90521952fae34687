/*
 * Maps one material-pricing profile record onto an xBase-style field list and converts it to and
 * from a row element of XML. The constructor declares the record's 27 fields with their type,
 * width and decimals. Each property reads or writes one of those fields by name through Fields,
 * exposing numbers as nullable decimals and the logical field as a nullable bool. WriteXml emits
 * the properties as child elements in a fixed order, and ReadXml consumes child elements in that
 * same order without checking their names. Because of this, the constructor, XmlTag, ReadXml and
 * WriteXml must all list the fields in the same sequence.
 */
using FENSALIX.Framework;
using System;
using System.Xml;
using System.ComponentModel;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Keeps no data of its own apart from the base's Fields collection. Every property is a view
    /// over a named entry there, so the name strings in the getters and setters must match the
    /// names added in the constructor.
    /// </summary>
    public class Ems201MaterialProfile : XBaseFileRecordBase
    {
        /// <summary>
        /// Element names for serialization. ROOT names the enclosing element and ROW names the
        /// element for each record. The remaining constants equal the field names added in the
        /// constructor, so renaming one here changes the XML but not the stored field name.
        /// </summary>
        private class XmlTag
        {
            public const string ROOT = "pfm";
            public const string ROW = "row";
            public const string MATL_TYPE = "matl_type";
            public const string CAL_CODE = "cal_code";
            public const string CAL_DESC = "cal_desc";
            public const string CAL_MAXDLR = "cal_maxdlr";
            public const string CAL_PRIP = "cal_prip";
            public const string CAL_SECP = "cal_secp";
            public const string MAT_CALP = "mat_calp";
            public const string CAL_PRETHR = "cal_prethr";
            public const string CAL_PSTTHR = "cal_pstthr";
            public const string CAL_THRAMT = "cal_thramt";
            public const string CAL_LBRMIN = "cal_lbrmin";
            public const string CAL_LBRMAX = "cal_lbrmax";
            public const string CAL_LBRRTE = "cal_lbrrte";
            public const string CAL_OPCODE = "cal_opcode";
            public const string TAX_IND = "tax_ind";
            public const string MAT_TAXP = "mat_taxp";
            public const string MAT_ADJP = "mat_adjp";
            public const string MAT_TX_TY1 = "mat_tx_ty1";
            public const string MAT_TX_IN1 = "mat_tx_in1";
            public const string MAT_TX_TY2 = "mat_tx_ty2";
            public const string MAT_TX_IN2 = "mat_tx_in2";
            public const string MAT_TX_TY3 = "mat_tx_ty3";
            public const string MAT_TX_IN3 = "mat_tx_in3";
            public const string MAT_TX_TY4 = "mat_tx_ty4";
            public const string MAT_TX_IN4 = "mat_tx_in4";
            public const string MAT_TX_TY5 = "mat_tx_ty5";
            public const string MAT_TX_IN5 = "mat_tx_in5";
        }

        /// <summary>
        /// Registers the fields in the same order that ReadXml and WriteXml process them. For
        /// Number fields the width counts every character including the decimal point, as the
        /// property descriptions show: width 8 with 4 decimals fits 999.9999 (3 + 1 + 4 = 8), and
        /// width 9 with 2 decimals fits 999999.99.
        /// </summary>
        public Ems201MaterialProfile(): base(false)
        {
            Fields.Add("matl_type", FieldType.Character, 4, 0);
            Fields.Add("cal_code", FieldType.Character, 1, 0);
            Fields.Add("cal_desc", FieldType.Character, 20, 0);
            Fields.Add("cal_maxdlr", FieldType.Number, 9, 2);
            Fields.Add("cal_prip", FieldType.Number, 8, 4);
            Fields.Add("cal_secp", FieldType.Number, 8, 4);
            Fields.Add("mat_calp", FieldType.Number, 8, 4);
            Fields.Add("cal_prethr", FieldType.Number, 8, 4);
            Fields.Add("cal_pstthr", FieldType.Number, 8, 4);
            // Width 7 with 2 decimals leaves four integer digits, so the threshold amount tops out
            // at 9999.99, far below the 999999.99 allowed for the maximum dollar field above.
            Fields.Add("cal_thramt", FieldType.Number, 7, 2);
            // Width 4 with 1 decimal gives values up to 99.9 labor units; the maximum below is
            // one wider, up to 999.9.
            Fields.Add("cal_lbrmin", FieldType.Number, 4, 1);
            Fields.Add("cal_lbrmax", FieldType.Number, 5, 1);
            Fields.Add("cal_lbrrte", FieldType.Number, 6, 2);
            // This is the widest field; its description says it holds a list of operations packed
            // into a single 48-character string.
            Fields.Add("cal_opcode", FieldType.Character, 48, 0);
            // Logical field of width 1, which its property exposes as bool? so that it can hold no
            // value as well as true or false.
            Fields.Add("tax_ind", FieldType.Logical, 1, 0);
            Fields.Add("mat_taxp", FieldType.Number, 8, 4);
            Fields.Add("mat_adjp", FieldType.Number, 8, 4);
            // Five type/indicator pairs follow, each made of a 2-character type and a 1-character
            // indicator, and the numbered properties map one-to-one onto them.
            Fields.Add("mat_tx_ty1", FieldType.Character, 2, 0);
            Fields.Add("mat_tx_in1", FieldType.Character, 1, 0);
            Fields.Add("mat_tx_ty2", FieldType.Character, 2, 0);
            Fields.Add("mat_tx_in2", FieldType.Character, 1, 0);
            Fields.Add("mat_tx_ty3", FieldType.Character, 2, 0);
            Fields.Add("mat_tx_in3", FieldType.Character, 1, 0);
            Fields.Add("mat_tx_ty4", FieldType.Character, 2, 0);
            Fields.Add("mat_tx_in4", FieldType.Character, 1, 0);
            Fields.Add("mat_tx_ty5", FieldType.Character, 2, 0);
            Fields.Add("mat_tx_in5", FieldType.Character, 1, 0);
        }

        #region Properties

        /// <summary>
        /// MATL_TYPE
        /// </summary>
        [Category("Materials")]
        [Description("MATL_TYPE(4) - Type of materials (paint, shop, etc.)")]
        public string Type
        {
            // String properties return the field's ToString and store the raw value they are
            // given; the width limits are declared on the field and are not checked here.
            get { return Fields["matl_type"].ToString(); }
            set { Fields["matl_type"].Value = value; }
        }

        /// <summary>
        /// CAL_CODE
        /// </summary>
        [Category("Materials")]
        [Description("CAL_CODE(1) - Calculation method used for calculating material costs (code)")]
        public string CalcMethodCode
        {
            get { return Fields["cal_code"].ToString(); }
            set { Fields["cal_code"].Value = value; }
        }

        /// <summary>
        /// CAL_DESC
        /// </summary>
        [Category("Materials")]
        [Description("CAL_DESC(20) - Calculation method used for calculating material costs (description)")]
        public string CalcMethodDescription
        {
            get { return Fields["cal_desc"].ToString(); }
            set { Fields["cal_desc"].Value = value; }
        }

        /// <summary>
        /// CAL_MAXDLR
        /// </summary>
        [Category("Materials")]
        [Description("CAL_MAXDLR(9,2) - Maximum dollar amount for materials (999999.99)")]
        public decimal? CalcMaximumDollars
        {
            // Numeric properties use nullable decimals, so a missing value can be assigned as null
            // instead of being forced to zero.
            get { return Fields["cal_maxdlr"].ToNullableDecimal(); }
            set { Fields["cal_maxdlr"].Value = value; }
        }

        /// <summary>
        /// CAL_PRIP
        /// </summary>
        [Category("Materials")]
        [Description("CAL_PRIP(8,4) - Primary percentage used (999.9999)")]
        public decimal? CalcPrimaryPercentage
        {
            get { return Fields["cal_prip"].ToNullableDecimal(); }
            set { Fields["cal_prip"].Value = value; }
        }

        /// <summary>
        /// CAL_SECP
        /// </summary>
        [Category("Materials")]
        [Description("CAL_SECP(8,4) - Secondary percentage used (999.9999)")]
        public decimal? CalcSecondaryPercentage
        {
            get { return Fields["cal_secp"].ToNullableDecimal(); }
            set { Fields["cal_secp"].Value = value; }
        }

        /// <summary>
        /// MAT_CALP
        /// </summary>
        [Category("Materials")]
        [Description("MAT_CALP(8,4) - Calculated Percentage (999.9999)")]
        public decimal? CalcPercentage
        {
            get { return Fields["mat_calp"].ToNullableDecimal(); }
            set { Fields["mat_calp"].Value = value; }
        }

        /// <summary>
        /// CAL_PRETHR
        /// </summary>
        [Category("Materials")]
        [Description("CAL_PRETHR(8,4) - Rate used before threshold (999.9999)")]
        public decimal? CalcPreThresholdRate
        {
            get { return Fields["cal_prethr"].ToNullableDecimal(); }
            set { Fields["cal_prethr"].Value = value; }
        }

        /// <summary>
        /// CAL_PSTTHR
        /// </summary>
        [Category("Materials")]
        [Description("CAL_PSTTHR(8,4) - Rate used after threshold (999.9999)")]
        public decimal? CalcPostThresholdRate
        {
            get { return Fields["cal_pstthr"].ToNullableDecimal(); }
            set { Fields["cal_pstthr"].Value = value; }
        }

        /// <summary>
        /// CAL_THRAMT
        /// </summary>
        [Category("Materials")]
        [Description("CAL_THRAMT(7,2) - Threshold amount (9999.99)")]
        public decimal? CalcThresholdAmount
        {
            get { return Fields["cal_thramt"].ToNullableDecimal(); }
            set { Fields["cal_thramt"].Value = value; }
        }

        /// <summary>
        /// CAL_LBRMIN
        /// </summary>
        [Category("Materials")]
        [Description("CAL_LBRMIN(4,1) - Minimum labor units (99.9)")]
        public decimal? CalcLaborMinimumHours
        {
            get { return Fields["cal_lbrmin"].ToNullableDecimal(); }
            set { Fields["cal_lbrmin"].Value = value; }
        }

        /// <summary>
        /// CAL_LBRMAX
        /// </summary>
        [Category("Materials")]
        [Description("CAL_LBRMAX(5,1) - Maximum labor units (999.9)")]
        public decimal? CalcLaborMaximumHours
        {
            get { return Fields["cal_lbrmax"].ToNullableDecimal(); }
            set { Fields["cal_lbrmax"].Value = value; }
        }

        /// <summary>
        /// CAL_LBRRTE
        /// </summary>
        [Category("Materials")]
        [Description("CAL_LBRRTE(6,2) - Labor rate (999.99)")]
        public decimal? CalcRateLabor
        {
            get { return Fields["cal_lbrrte"].ToNullableDecimal(); }
            set { Fields["cal_lbrrte"].Value = value; }
        }

        /// <summary>
        /// CAL_OPCODE
        /// </summary>
        [Category("Materials")]
        [Description("CAL_OPCODE(48) - List of Operations (Replace, Repair, etc.) included in Shop supplies calculation")]
        public string CalcLaborOPCode
        {
            get { return Fields["cal_opcode"].ToString(); }
            set { Fields["cal_opcode"].Value = value; }
        }

        /// <summary>
        /// TAX_IND
        /// </summary>
        [Category("Materials")]
        [Description("TAX_IND(1) - Taxable indicator (T/F)?")]
        public bool? TaxableIndicator
        {
            // Assigning null here stores an unset indicator instead of false.
            get { return Fields["tax_ind"].ToNullableBoolean(); }
            set { Fields["tax_ind"].Value = value; }
        }

        /// <summary>
        /// MAT_TAXP
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TAXP(8,4) - Tax rate (999.9999)")]
        public decimal? TaxPercentage
        {
            get { return Fields["mat_taxp"].ToNullableDecimal(); }
            set { Fields["mat_taxp"].Value = value; }
        }

        /// <summary>
        /// MAT_ADJP
        /// </summary>
        [Category("Materials")]
        [Description("MAT_ADJP(8,4) - Adjustment rate (999.9999)")]
        public decimal? AdjustmentPercentage
        {
            get { return Fields["mat_adjp"].ToNullableDecimal(); }
            set { Fields["mat_adjp"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_TY1
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_TY1(2) - First Type of Tax applied to materials")]
        public string TaxType1
        {
            get { return Fields["mat_tx_ty1"].ToString(); }
            set { Fields["mat_tx_ty1"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_IN1
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_IN1(1) - Tax indicator for the first type of tax applied to materials")]
        public string TaxIncludedFlag1
        {
            get { return Fields["mat_tx_in1"].ToString(); }
            set { Fields["mat_tx_in1"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_TY2
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_TY2(2) - Second Type of Tax applied to materials")]
        public string TaxType2
        {
            get { return Fields["mat_tx_ty2"].ToString(); }
            set { Fields["mat_tx_ty2"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_IN2
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_IN2(1) - Tax indicator for the second type of tax applied to materials")]
        public string TaxIncludedFlag2
        {
            get { return Fields["mat_tx_in2"].ToString(); }
            set { Fields["mat_tx_in2"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_TY3
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_TY3(2) - Third Type of Tax applied to materials")]
        public string TaxType3
        {
            get { return Fields["mat_tx_ty3"].ToString(); }
            set { Fields["mat_tx_ty3"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_IN3
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_IN3(1) - Tax indicator for the third type of tax applied to materials")]
        public string TaxIncludedFlag3
        {
            get { return Fields["mat_tx_in3"].ToString(); }
            set { Fields["mat_tx_in3"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_TY4
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_TY4(2) - Fourth Type of Tax applied to materials")]
        public string TaxType4
        {
            get { return Fields["mat_tx_ty4"].ToString(); }
            set { Fields["mat_tx_ty4"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_IN4
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_IN4(1) - Tax indicator for the fourth type of tax applied to materials")]
        public string TaxIncludedFlag4
        {
            get { return Fields["mat_tx_in4"].ToString(); }
            set { Fields["mat_tx_in4"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_TY5
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_TY5(2) - Fifth Type of Tax applied to materials")]
        public string TaxType5
        {
            get { return Fields["mat_tx_ty5"].ToString(); }
            set { Fields["mat_tx_ty5"].Value = value; }
        }

        /// <summary>
        /// MAT_TX_IN5
        /// </summary>
        [Category("Materials")]
        [Description("MAT_TX_IN5(1) - Tax indicator for the fifth type of tax applied to materials")]
        public string TaxIncludedFlag5
        {
            get { return Fields["mat_tx_in5"].ToString(); }
            set { Fields["mat_tx_in5"].Value = value; }
        }

        #endregion


        /// <summary>
        /// Supplies pfm as the root tag name to the base class; WriteXml writes each record inside
        /// it as a row element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Does nothing unless the reader is already on a row element, and in that case leaves the
        /// reader where it was. Callers must position the reader on the row start tag first.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            if (xmlReader.Name == XmlTag.ROW)
            {
                xmlReader.ReadStartElement(); // Must read start element first or else you won't get children

                // Children are read strictly by position: each call is given no expected name and
                // simply takes the next element's text. The sequence must therefore match WriteXml
                // exactly, because a missing or extra element shifts every later value into the
                // wrong property.
                Type = XmlUtility.ReadElementString(xmlReader);
                CalcMethodCode = XmlUtility.ReadElementString(xmlReader);
                CalcMethodDescription = XmlUtility.ReadElementString(xmlReader);
                // Numeric text goes through EmsConverter, so its parsing rules decide what an
                // empty or malformed element turns into.
                CalcMaximumDollars = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPrimaryPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcSecondaryPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPreThresholdRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPostThresholdRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcThresholdAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcLaborMinimumHours = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcLaborMaximumHours = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcRateLabor = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The operation list is read back as one plain string, with no splitting into
                // separate operations.
                CalcLaborOPCode = XmlUtility.ReadElementString(xmlReader);
                // The logical field is parsed with EmsConverter.ToNullableBoolean, which pairs
                // with the EmsConverter.ToString call used for this element in WriteXml.
                TaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                TaxPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                AdjustmentPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The five tax pairs are read as type then indicator, alternating in the same
                // order in which the constructor declared them.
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
                
                // Consumes the closing row tag so the reader ends just past this record, ready for
                // the next sibling row.
                xmlReader.ReadEndElement(); // Row
            }
        }

        /// <summary>
        /// Writes one complete row element. Every child is emitted even when its value is null,
        /// since WriteElementString then writes an empty element, and this keeps the positional
        /// reading in ReadXml aligned.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTag.ROW);

            xmlWriter.WriteElementString(XmlTag.MATL_TYPE, Type);
            xmlWriter.WriteElementString(XmlTag.CAL_CODE, CalcMethodCode);
            xmlWriter.WriteElementString(XmlTag.CAL_DESC, CalcMethodDescription);
            // Decimals are written through XmlConverter.ToText but read back through
            // EmsConverter.ToNullableDecimal, so the two converters must agree on the text format
            // for a value to survive a round trip.
            xmlWriter.WriteElementString(XmlTag.CAL_MAXDLR, XmlConverter.ToText(CalcMaximumDollars));
            xmlWriter.WriteElementString(XmlTag.CAL_PRIP, XmlConverter.ToText(CalcPrimaryPercentage));
            xmlWriter.WriteElementString(XmlTag.CAL_SECP, XmlConverter.ToText(CalcSecondaryPercentage));
            xmlWriter.WriteElementString(XmlTag.MAT_CALP, XmlConverter.ToText(CalcPercentage));
            xmlWriter.WriteElementString(XmlTag.CAL_PRETHR, XmlConverter.ToText(CalcPreThresholdRate));
            xmlWriter.WriteElementString(XmlTag.CAL_PSTTHR, XmlConverter.ToText(CalcPostThresholdRate));
            xmlWriter.WriteElementString(XmlTag.CAL_THRAMT, XmlConverter.ToText(CalcThresholdAmount));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRMIN, XmlConverter.ToText(CalcLaborMinimumHours));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRMAX, XmlConverter.ToText(CalcLaborMaximumHours));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRRTE, XmlConverter.ToText(CalcRateLabor));
            xmlWriter.WriteElementString(XmlTag.CAL_OPCODE, CalcLaborOPCode);
            // This is the only value written with EmsConverter instead of XmlConverter, matching
            // the EmsConverter.ToNullableBoolean call used when reading it.
            xmlWriter.WriteElementString(XmlTag.TAX_IND, EmsConverter.ToString(TaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.MAT_TAXP, XmlConverter.ToText(TaxPercentage));
            xmlWriter.WriteElementString(XmlTag.MAT_ADJP, XmlConverter.ToText(AdjustmentPercentage));
            // The tax pairs are written in type, indicator order for slots 1 to 5, the same order
            // ReadXml expects.
            xmlWriter.WriteElementString(XmlTag.MAT_TX_TY1, TaxType1);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_IN1, TaxIncludedFlag1);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_TY2, TaxType2);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_IN2, TaxIncludedFlag2);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_TY3, TaxType3);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_IN3, TaxIncludedFlag3);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_TY4, TaxType4);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_IN4, TaxIncludedFlag4);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_TY5, TaxType5);
            xmlWriter.WriteElementString(XmlTag.MAT_TX_IN5, TaxIncludedFlag5);

            // Closes the row element opened at the start of this method, so the caller's writer is
            // back at the level of the enclosing root.
            xmlWriter.WriteEndElement();
        }
    }
}
