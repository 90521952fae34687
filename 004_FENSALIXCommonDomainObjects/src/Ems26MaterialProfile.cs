/*
 * Holds one materials-profile record as a set of named, fixed-width xBase-style fields and
 * converts it to and from one XML row. The constructor registers 27 fields, giving each a type, a
 * width and a decimal count. Each property reads or writes one field by its name string and
 * converts it to a string, a nullable decimal or a nullable bool. ReadXml and WriteXml move those
 * 27 values through a row element in one fixed sequence, so the two methods must list the fields
 * in the same order. The nested tag class supplies the element names used when writing and the
 * root tag name.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Derives from XBaseFileRecordBase, which supplies the Fields collection that every property
    /// reads and writes. The class declares no storage of its own, so all record state lives in
    /// that collection.
    /// </summary>
    public class Ems26MaterialProfile : XBaseFileRecordBase
    {
        #region XmlTags

        /// <summary>
        /// Only WriteXml and XmlTagRoot use these constants. ReadXml matches the row by a literal
        /// string and reads the children by position, so renaming a constant here changes what is
        /// written without changing what is accepted on read.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Returned by XmlTagRoot. WriteXml does not write this element itself; it emits only
            /// the row.
            /// </summary>
            public const string ROOT           = "pfm";
            public const string ROW            = "row";
            public const string MATL_TYPE      = "matl_type";
            public const string CAL_CODE       = "cal_code";
            public const string CAL_DESC       = "cal_desc";
            public const string CAL_MAXDLR     = "cal_maxdlr";
            public const string CAL_PRIP       = "cal_prip";
            public const string CAL_SECP       = "cal_secp";
            public const string MAT_CALP       = "mat_calp";
            public const string CAL_PRETHR     = "cal_prethr";
            public const string CAL_PSTTHR     = "cal_pstthr";
            public const string CAL_THRAMT     = "cal_thramt";
            public const string CAL_LBRMIN     = "cal_lbrmin";
            public const string CAL_LBRMAX     = "cal_lbrmax";
            public const string CAL_LBRRTE     = "cal_lbrrte";
            public const string CAL_OPCODE     = "cal_opcode";
            public const string TAX_IND        = "tax_ind";
            public const string MAT_TAXP       = "mat_taxp";
            public const string MAT_ADJP       = "mat_adjp";
            public const string MAT_TX_TY1     = "mat_tx_ty1";
            public const string MAT_TX_IN1     = "mat_tx_in1";
            public const string MAT_TX_TY2     = "mat_tx_ty2";
            public const string MAT_TX_IN2     = "mat_tx_in2";
            public const string MAT_TX_TY3     = "mat_tx_ty3";
            public const string MAT_TX_IN3     = "mat_tx_in3";
            public const string MAT_TX_TY4     = "mat_tx_ty4";
            public const string MAT_TX_IN4     = "mat_tx_in4";
            public const string MAT_TX_TY5     = "mat_tx_ty5";
            public const string MAT_TX_IN5     = "mat_tx_in5";
        }

        #endregion

        /// <summary>
        /// Each Fields.Add call gives a field name, a field type, a total width and a number of
        /// decimals. The name must match, character for character, the string the matching property
        /// uses, because properties look fields up only by that string.
        /// </summary>
        public Ems26MaterialProfile () : base(false)
        {
            Fields.Add("matl_type", FieldType.Character, 4, 0);
            Fields.Add("cal_code", FieldType.Character, 1, 0);
            Fields.Add("cal_desc", FieldType.Character, 20, 0);
            // Width 9 with 2 decimals matches the Description's largest value, 999999.99: six
            // integer digits, the point and two decimals fill nine characters.
            Fields.Add("cal_maxdlr", FieldType.Number, 9, 2);
            // Percentage fields use 8,4, which the Descriptions show as 999.9999: three integer
            // digits, the point and four decimals.
            Fields.Add("cal_prip", FieldType.Number, 8, 4);
            Fields.Add("cal_secp", FieldType.Number, 8, 4);
            Fields.Add("mat_calp", FieldType.Number, 8, 4);
            Fields.Add("cal_prethr", FieldType.Number, 8, 4);
            Fields.Add("cal_pstthr", FieldType.Number, 8, 4);
            Fields.Add("cal_thramt", FieldType.Number, 7, 2);
            // Width 4 with 1 decimal gives the Description's 99.9: two digits, the point and one
            // decimal.
            Fields.Add("cal_lbrmin", FieldType.Number, 4, 1);
            Fields.Add("cal_lbrmax", FieldType.Number, 4, 1);
            Fields.Add("cal_lbrrte", FieldType.Number, 5, 2);
            // At 48 characters, cal_opcode is the widest field in the record.
            Fields.Add("cal_opcode", FieldType.Character, 48, 0);
            // The only Logical field, one character wide. It is exposed as a bool? through
            // TaxableIndicator.
            Fields.Add("tax_ind", FieldType.Logical, 1, 0);
            Fields.Add("mat_taxp", FieldType.Number, 8, 4);
            Fields.Add("mat_adjp", FieldType.Number, 8, 4);
            // Five numbered tax slots follow, each a 2-character type paired with a 1-character
            // indicator.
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

        /// <summary>
        /// The Category attributes place every property of this class under the same "Materials"
        /// group. String-typed properties return the field's ToString() and store the assigned
        /// string directly as the field value.
        /// </summary>
        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MATL_TYPE(4) - Type of materials (paint, shop, etc.)")]
        public string Type
        {
            get { return Fields["matl_type"].ToString();  }
            set { Fields["matl_type"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_CODE(1) - Calculation method used for calculating material costs (code) - refer to Cieca Code Table #21 for more details")]
        [System.ComponentModel.Category("Materials")]
        public string CalcMethodCode
		{
			get { return Fields["cal_code"].ToString(); }
            set { Fields["cal_code"].Value = value; }
		}

        [System.ComponentModel.Description("CAL_DESC(20) - Calculation method used for calculating material costs (description) - refer to Cieca Code Table #21 for more details")]
        [System.ComponentModel.Category("Materials")]
        public string CalcMethodDescription
        {
            get { return Fields["cal_desc"].ToString(); }
            set { Fields["cal_desc"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("CAL_MAXDLR(9,2) - Maximum dollar amount for materials (999999.99)")]
        public decimal? CalcMaximumDollars
        {
            // Numeric properties read through ToNullableDecimal, so the getter's type allows null.
            // The setter stores the decimal? as the field value without rounding it to the field's
            // declared decimal count.
            get { return Fields["cal_maxdlr"].ToNullableDecimal(); }
            set { Fields["cal_maxdlr"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_PRIP(8,4) - Primary percentage used (999.9999)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcPrimaryPercentage
        {
            get { return Fields["cal_prip"].ToNullableDecimal(); }
            set { Fields["cal_prip"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_SECP(8,4) - Secondary percentage used (999.9999)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcSecondaryPercentage
        {
            get { return Fields["cal_secp"].ToNullableDecimal(); }
            set { Fields["cal_secp"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_CALP(8,4) - Calculated Percentage (999.9999)")]
        public decimal? CalcPercentage
        {
            // The record stores CalcPercentage as a field of its own; nothing in this class
            // derives it from the primary or secondary percentage.
            get { return Fields["mat_calp"].ToNullableDecimal(); }
            set { Fields["mat_calp"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_PRETHR(8,4) - Rate used before threshold (999.9999)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcPreThresholdRate
        {
            get { return Fields["cal_prethr"].ToNullableDecimal(); }
            set { Fields["cal_prethr"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_PSTTHR(8,4) - Rate used after threshold (999.9999)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcPostThresholdRate
        {
            get { return Fields["cal_pstthr"].ToNullableDecimal(); }
            set { Fields["cal_pstthr"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("CAL_THRAMT(7,2) - Threshold amount (9999.99)")]
        public decimal? CalcThresholdAmount
        {
            get { return Fields["cal_thramt"].ToNullableDecimal(); }
            set { Fields["cal_thramt"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("CAL_LBRMIN(4,1) - Minimum labor units (99.9)")]
        public decimal? CalcLaborMinimumHours
        {
            get { return Fields["cal_lbrmin"].ToNullableDecimal(); }
            set { Fields["cal_lbrmin"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_LBRMAX(4,1) - Maximum labor units (99.9)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcLaborMaximumHours
        {
            get { return Fields["cal_lbrmax"].ToNullableDecimal(); }
            set { Fields["cal_lbrmax"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_LBRRTE(5,2) - Labor rate (99.99)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? CalcRateLabor
        {
            get { return Fields["cal_lbrrte"].ToNullableDecimal(); }
            set { Fields["cal_lbrrte"].Value = value; }
        }

        [System.ComponentModel.Description("CAL_OPCODE(48) - List of Operations (Replace, Repair, etc.) included in Shop supplies calculation")]
        [System.ComponentModel.Category("Materials")]
        public string CalcLaborOPCode
		{
			get { return Fields["cal_opcode"].ToString(); }
            set { Fields["cal_opcode"].Value = value; }
		}

        [System.ComponentModel.Description("TAX_IND(1) - Taxable indicator (T/F)?")]
        [System.ComponentModel.Category("Materials")]
        public bool? TaxableIndicator
        {
            // Read through ToNullableBoolean. ReadXml fills this field from text with
            // EmsConverter.ToNullableBoolean, and WriteXml turns it back into text with
            // EmsConverter.ToString.
            get { return Fields["tax_ind"].ToNullableBoolean(); }
            set { Fields["tax_ind"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TAXP(8,4) - Tax rate (999.9999)")]
        [System.ComponentModel.Category("Materials")]
        public decimal? TaxPercentage
        {
            get { return Fields["mat_taxp"].ToNullableDecimal(); }
            set { Fields["mat_taxp"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_ADJP(8,4) - Adjustment rate (999.9999)")]
        public decimal? AdjustmentPercentage
        {
            get { return Fields["mat_adjp"].ToNullableDecimal(); }
            set { Fields["mat_adjp"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_TY1(2) - First Type of Tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxType1
        {
            get { return Fields["mat_tx_ty1"].ToString(); }
            set { Fields["mat_tx_ty1"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_IN1(1) - Tax indicator for the first type of tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxIncludedFlag1
        {
            get { return Fields["mat_tx_in1"].ToString(); }
            set { Fields["mat_tx_in1"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_TY2(2) - Second Type of Tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxType2
        {
            get { return Fields["mat_tx_ty2"].ToString(); }
            set { Fields["mat_tx_ty2"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_TX_IN2(1) - Tax indicator for the second type of tax applied to materials")]
        public string TaxIncludedFlag2
        {
            get { return Fields["mat_tx_in2"].ToString(); }
            set { Fields["mat_tx_in2"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_TX_TY3(2) - Third Type of Tax applied to materials")]
        public string TaxType3
        {
            get { return Fields["mat_tx_ty3"].ToString(); }
            set { Fields["mat_tx_ty3"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_IN3(1) - Tax indicator for the third type of tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxIncludedFlag3
        {
            get { return Fields["mat_tx_in3"].ToString(); }
            set { Fields["mat_tx_in3"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_TY4(2) - Fourth Type of Tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxType4
        {
            get { return Fields["mat_tx_ty4"].ToString(); }
            set { Fields["mat_tx_ty4"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_TX_IN4(1) - Tax indicator for the fourth type of tax applied to materials")]
        public string TaxIncludedFlag4
        {
            get { return Fields["mat_tx_in4"].ToString(); }
            set { Fields["mat_tx_in4"].Value = value; }
        }

        [System.ComponentModel.Description("MAT_TX_TY5(2) - Fifth Type of Tax applied to materials")]
        [System.ComponentModel.Category("Materials")]
        public string TaxType5
        {
            get { return Fields["mat_tx_ty5"].ToString(); }
            set { Fields["mat_tx_ty5"].Value = value; }
        }

        [System.ComponentModel.Category("Materials")]
        [System.ComponentModel.Description("MAT_TX_IN5(1) - Tax indicator for the fifth type of tax applied to materials")]
        public string TaxIncludedFlag5
        {
            get { return Fields["mat_tx_in5"].ToString(); }
            set { Fields["mat_tx_in5"].Value = value; }
        }

        #region XML

        /// <summary>
        /// Supplies the root tag name, "pfm", from the nested tag constants.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The method acts only when the reader is already on an element named "row". On any
            // other node it returns without moving the reader, so the caller must advance it, or
            // it will see the same node again.
            if (xmlReader.Name == "row")
            {
                // Consumes the opening row tag and moves the reader to the first child element.
                xmlReader.ReadStartElement();

                // The children are read strictly by position; their element names are never
                // checked. The sequence must match WriteXml's order. For example, if the writer
                // swapped cal_prip and cal_secp, reading that output back would silently exchange
                // the primary and secondary percentages.
                Type                    = XmlUtility.ReadElementString(xmlReader);
                CalcMethodCode          = XmlUtility.ReadElementString(xmlReader);
                CalcMethodDescription   = XmlUtility.ReadElementString(xmlReader);
                // Decimal text is parsed here with EmsConverter, while WriteXml formats decimals
                // with XmlConverter.ToText. A change to the number format on one side must be
                // matched on the other for a written row to read back the same values.
                CalcMaximumDollars      = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPrimaryPercentage   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcSecondaryPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPercentage          = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPreThresholdRate    = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcPostThresholdRate   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcThresholdAmount     = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcLaborMinimumHours   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcLaborMaximumHours   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                CalcRateLabor           = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The operation-code list is read as plain text, and its position sits between the
                // labor rate and the taxable indicator.
                CalcLaborOPCode         = XmlUtility.ReadElementString(xmlReader);
                // The taxable flag is parsed from text into a bool?, mirroring the
                // EmsConverter.ToString call that writes it.
                TaxableIndicator        = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                TaxPercentage           = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                AdjustmentPercentage    = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The five type/indicator pairs alternate, type first, in the same order the
                // constructor registers them.
                TaxType1                = XmlUtility.ReadElementString(xmlReader);
                TaxIncludedFlag1        = XmlUtility.ReadElementString(xmlReader);
                TaxType2                = XmlUtility.ReadElementString(xmlReader);
                TaxIncludedFlag2        = XmlUtility.ReadElementString(xmlReader);
                TaxType3                = XmlUtility.ReadElementString(xmlReader);
                TaxIncludedFlag3        = XmlUtility.ReadElementString(xmlReader);
                TaxType4                = XmlUtility.ReadElementString(xmlReader);
                TaxIncludedFlag4        = XmlUtility.ReadElementString(xmlReader);
                TaxType5                = XmlUtility.ReadElementString(xmlReader);
                TaxIncludedFlag5        = XmlUtility.ReadElementString(xmlReader);

                // Consumes the closing row tag. If the row held more than these 27 children, the
                // reader would not be on an end tag, and the standard XmlReader.ReadEndElement
                // throws in that case.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes exactly one row element holding 27 child elements, in the order ReadXml expects.
        /// It does not open or close the "pfm" root.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The row element name comes from XmlTag.ROW, whereas ReadXml checks for the literal
            // "row". The two must stay equal for written output to be read back.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // String properties are written as they are, with no padding or trimming to the
            // declared field widths.
            xmlWriter.WriteElementString(XmlTag.MATL_TYPE,  Type);
            xmlWriter.WriteElementString(XmlTag.CAL_CODE,   CalcMethodCode);
            xmlWriter.WriteElementString(XmlTag.CAL_DESC,   CalcMethodDescription);
            // Nullable decimals are turned into element text by XmlConverter.ToText. ReadXml
            // parses that text back with EmsConverter.ToNullableDecimal.
            xmlWriter.WriteElementString(XmlTag.CAL_MAXDLR, XmlConverter.ToText(CalcMaximumDollars));
            xmlWriter.WriteElementString(XmlTag.CAL_PRIP,   XmlConverter.ToText(CalcPrimaryPercentage));
            xmlWriter.WriteElementString(XmlTag.CAL_SECP,   XmlConverter.ToText(CalcSecondaryPercentage));
            xmlWriter.WriteElementString(XmlTag.MAT_CALP,   XmlConverter.ToText(CalcPercentage));
            xmlWriter.WriteElementString(XmlTag.CAL_PRETHR, XmlConverter.ToText(CalcPreThresholdRate));
            xmlWriter.WriteElementString(XmlTag.CAL_PSTTHR, XmlConverter.ToText(CalcPostThresholdRate));
            xmlWriter.WriteElementString(XmlTag.CAL_THRAMT, XmlConverter.ToText(CalcThresholdAmount));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRMIN, XmlConverter.ToText(CalcLaborMinimumHours));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRMAX, XmlConverter.ToText(CalcLaborMaximumHours));
            xmlWriter.WriteElementString(XmlTag.CAL_LBRRTE, XmlConverter.ToText(CalcRateLabor));
            xmlWriter.WriteElementString(XmlTag.CAL_OPCODE, CalcLaborOPCode);
            // The taxable flag is the only property written through EmsConverter rather than
            // XmlConverter, which pairs it with EmsConverter.ToNullableBoolean on read.
            xmlWriter.WriteElementString(XmlTag.TAX_IND,    EmsConverter.ToString(TaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.MAT_TAXP,   XmlConverter.ToText(TaxPercentage));
            xmlWriter.WriteElementString(XmlTag.MAT_ADJP,   XmlConverter.ToText(AdjustmentPercentage));
            // The tax pairs are written type before indicator for slots one to five, matching the
            // read order exactly.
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
            // Closes the row element that this method opened.
            xmlWriter.WriteEndElement();
         }
        #endregion
    }
}
