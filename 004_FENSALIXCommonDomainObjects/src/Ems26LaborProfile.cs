using System;
using System.Xml;
using System.Xml.Schema;
using FENSALIX.Framework.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the ems profile labor Record
    /// </summary>
    /// <remarks>
    /// Prefix: pfl
    /// </remarks>
    public class Ems26LaborProfile : XBaseFileRecordBase
    {
        #region XmlTag
        /// <summary>
        /// Element names for the XML form of the labor record. They duplicate the field-name
        /// literals in the constructor, so both must change together.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Root element name for labor rows, returned by XmlTagRoot.
            /// </summary>
            public const string ROOT = "pfl";
            public const string ROW = "row";
            public const string LBR_TYPE = "lbr_type";
            public const string LBR_DESC = "lbr_desc";
            public const string LBR_RATE = "lbr_rate";
            public const string LBR_TAX_IN = "lbr_tax_in";
            public const string LBR_TAXP = "lbr_taxp";
            public const string LBR_ADJP = "lbr_adjp";
            public const string LBR_TX_TY1 = "lbr_tx_ty1";
            public const string LBR_TX_IN1 = "lbr_tx_in1";
            public const string LBR_TX_TY2 = "lbr_tx_ty2";
            public const string LBR_TX_IN2 = "lbr_tx_in2";
            public const string LBR_TX_TY3 = "lbr_tx_ty3";
            public const string LBR_TX_IN3 = "lbr_tx_in3";
            public const string LBR_TX_TY4 = "lbr_tx_ty4";
            public const string LBR_TX_IN4 = "lbr_tx_in4";
            public const string LBR_TX_TY5 = "lbr_tx_ty5";
            public const string LBR_TX_IN5 = "lbr_tx_in5";
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems26LaborProfile"/> class.
        /// </summary>
        public Ems26LaborProfile()
            : base(false)
        {
            // Field order here, in ReadXml and in WriteXml must stay identical, because reading is
            // positional.
            Fields.Add("lbr_type", FieldType.Character, 4, 0);
            Fields.Add("lbr_desc", FieldType.Character, 20, 0);
            // Width 6 with 2 decimals limits the hourly rate field to a few integer digits. A
            // larger rate cannot fit the declared width.
            Fields.Add("lbr_rate", FieldType.Number, 6, 2);
            Fields.Add("lbr_tax_in", FieldType.Logical, 1, 0);
            // (9,4) keeps four decimal places for the tax and adjustment rates.
            Fields.Add("lbr_taxp", FieldType.Number, 9, 4);
            Fields.Add("lbr_adjp", FieldType.Number, 9, 4);
            // The five type/indicator pairs are fixed slots numbered 1 to 5, with no collection
            // behind them. Adding a sixth tax means a new field, property, tag and read/write
            // step.
            Fields.Add("lbr_tx_ty1", FieldType.Character, 2, 0);
            // The per-tax indicators are one-character Character fields, not Logical ones, so they
            // are carried as raw strings with no true/false conversion.
            Fields.Add("lbr_tx_in1", FieldType.Character, 1, 0);
            Fields.Add("lbr_tx_ty2", FieldType.Character, 2, 0);
            Fields.Add("lbr_tx_in2", FieldType.Character, 1, 0);
            Fields.Add("lbr_tx_ty3", FieldType.Character, 2, 0);
            Fields.Add("lbr_tx_in3", FieldType.Character, 1, 0);
            Fields.Add("lbr_tx_ty4", FieldType.Character, 2, 0);
            Fields.Add("lbr_tx_in4", FieldType.Character, 1, 0);
            Fields.Add("lbr_tx_ty5", FieldType.Character, 2, 0);
            Fields.Add("lbr_tx_in5", FieldType.Character, 1, 0);

        }

        #endregion

        #region Public Properties

        #region Labor Type

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [Description("LBR_TYPE(4) - Code for type of labor (e.g. Body - \"LAB\") - refer to Cieca Code Table #19A for more details"),
        Category("Labor")]
        public string Type
        {
            // Four-character code field. Longer codes cannot fit the declared width.
            get { return Fields["lbr_type"].ToString(); }
            set { Fields["lbr_type"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [Description("LBR_DESC(20) - User Definable Labor Type Description"),
        Category("Labor")]
        public string Description
        {
            get { return Fields["lbr_desc"].ToString(); }
            set { Fields["lbr_desc"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the hourly rate.
        /// </summary>
        /// <value>The hourly rate.</value>
        [Description("LBR_RATE(6,2) - Hourly rate for labor type (99.99)"),
        Category("Labor")]
        public decimal? HourlyRate
        {
            get { return Fields["lbr_rate"].ToNullableDecimal(); }
            set { Fields["lbr_rate"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the taxable indicator.
        /// </summary>
        /// <value>The taxable indicator.</value>
        [Description("LBR_TAX_IN(1) - Tax indicator for this labor type (T/F)?"),
        Category("Labor")]
        public bool? TaxableIndicator
        {
            // Null means the tax indicator is unset, which is not the same as false.
            get { return Fields["lbr_tax_in"].ToNullableBoolean(); }
            set { Fields["lbr_tax_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax percentage.
        /// </summary>
        /// <value>The tax percentage.</value>
        [Description("LBR_TAXP(9,4) - Tax rate (999.9999)"),
        Category("Labor")]
        public decimal? TaxPercentage
        {
            get { return Fields["lbr_taxp"].ToNullableDecimal(); }
            set { Fields["lbr_taxp"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the adjustment percentage.
        /// </summary>
        /// <value>The adjustment percentage.</value>
        [Description("LBR_ADJP(9,4) - Adjustment rate (999.9999)"),
        Category("Labor")]
        public decimal? AdjustmentPercentage
        {
            get { return Fields["lbr_adjp"].ToNullableDecimal(); }
            set { Fields["lbr_adjp"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the tax1.
        /// </summary>
        /// <value>The type of the tax1.</value>
        [Description("LBR_TX_TY1(2) - First Type of Tax applied to Labor"),
        Category("Labor")]
        public string TaxType1
        {
            get { return Fields["lbr_tx_ty1"].ToString(); }
            set { Fields["lbr_tx_ty1"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax included flag1.
        /// </summary>
        /// <value>The tax included flag1.</value>
        [Description("LBR_TX_IN1(1) - Tax indicator for the first type of tax applied to labor"),
        Category("Labor")]
        public string TaxIncludedFlag1
        {
            // Plain string, unlike TaxableIndicator. Whatever single character is stored is passed
            // through to and from XML unchanged.
            get { return Fields["lbr_tx_in1"].ToString(); }
            set { Fields["lbr_tx_in1"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the tax2.
        /// </summary>
        /// <value>The type of the tax2.</value>
        [Description("LBR_TX_TY2(2) - Second Type of Tax applied to Labor"),
        Category("Labor")]
        public string TaxType2
        {
            get { return Fields["lbr_tx_ty2"].ToString(); }
            set { Fields["lbr_tx_ty2"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax included flag2.
        /// </summary>
        /// <value>The tax included flag2.</value>
        [Description("LBR_TX_IN2(1) - Tax indicator for the second type of tax applied to labor"),
        Category("Labor")]
        public string TaxIncludedFlag2
        {
            get { return Fields["lbr_tx_in2"].ToString(); }
            set { Fields["lbr_tx_in2"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the tax3.
        /// </summary>
        /// <value>The type of the tax3.</value>
        [Description("LBR_TX_TY3(2) - Third Type of Tax applied to Labor"),
        Category("Labor")]
        public string TaxType3
        {
            get { return Fields["lbr_tx_ty3"].ToString(); }
            set { Fields["lbr_tx_ty3"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax included flag3.
        /// </summary>
        /// <value>The tax included flag3.</value>
        [Description("LBR_TX_IN3(1) - Tax indicator for the third type of tax applied to labor"),
        Category("Labor")]
        public string TaxIncludedFlag3
        {
            get { return Fields["lbr_tx_in3"].ToString(); }
            set { Fields["lbr_tx_in3"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the tax4.
        /// </summary>
        /// <value>The type of the tax4.</value>
        [Description("LBR_TX_TY4(2) - Fourth Type of Tax applied to Labor"),
        Category("Labor")]
        public string TaxType4
        {
            get { return Fields["lbr_tx_ty4"].ToString(); }
            set { Fields["lbr_tx_ty4"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax included flag4.
        /// </summary>
        /// <value>The tax included flag4.</value>
        [Description("LBR_TX_IN4(1) - Tax indicator for the fourth type of tax applied to labor"),
        Category("Labor")]
        public string TaxIncludedFlag4
        {
            get { return Fields["lbr_tx_in4"].ToString(); }
            set { Fields["lbr_tx_in4"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the type of the tax5.
        /// </summary>
        /// <value>The type of the tax5.</value>
        [Description("LBR_TX_TY5(2) - Fifth Type of Tax applied to Labor"),
        Category("Labor")]
        public string TaxType5
        {
            get { return Fields["lbr_tx_ty5"].ToString(); }
            set { Fields["lbr_tx_ty5"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the tax included flag5.
        /// </summary>
        /// <value>The tax included flag5.</value>
        [Description("LBR_TX_IN5(1) - Tax indicator for the fifth type of tax applied to labor"),
        Category("Labor")]
        public string TaxIncludedFlag5
        {
            get { return Fields["lbr_tx_in5"].ToString(); }
            set { Fields["lbr_tx_in5"].Value = value; }
        }

        #endregion

        #endregion

        #region Public Methods

        #region XML

        /// <summary>
        /// Gets the XML tag root.
        /// </summary>
        /// <value>The XML tag root.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Does nothing unless the reader is on a "row" element, and in that case the reader is
            // left where it is.
            if (xmlReader.Name == XmlTag.ROW)
            {
                xmlReader.ReadStartElement();
                // Children are consumed by position with no name check. The sequence must match
                // WriteXml and the constructor's field order.
                this.Type = XmlUtility.ReadElementString(xmlReader);
                this.Description = XmlUtility.ReadElementString(xmlReader);
                // Only the numeric and logical fields are converted. The type codes and indicators
                // read straight as text.
                this.HourlyRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.TaxPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.AdjustmentPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1 = XmlUtility.ReadElementString(xmlReader);
                this.TaxIncludedFlag1 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType2 = XmlUtility.ReadElementString(xmlReader);
                this.TaxIncludedFlag2 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType3 = XmlUtility.ReadElementString(xmlReader);
                this.TaxIncludedFlag3 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType4 = XmlUtility.ReadElementString(xmlReader);
                this.TaxIncludedFlag4 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType5 = XmlUtility.ReadElementString(xmlReader);
                this.TaxIncludedFlag5 = XmlUtility.ReadElementString(xmlReader);
                // Consumes the closing "row" tag so the next record starts cleanly.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Emits one "row" whose children follow the field order. ReadXml relies on this order.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            xmlWriter.WriteElementString(XmlTag.LBR_TYPE, this.Type);
            xmlWriter.WriteElementString(XmlTag.LBR_DESC, this.Description);
            // Numbers go through XmlConverter.ToText and the logical through
            // EmsConverter.ToString, which mirror the converters used in ReadXml.
            xmlWriter.WriteElementString(XmlTag.LBR_RATE, XmlConverter.ToText(this.HourlyRate));
            xmlWriter.WriteElementString(XmlTag.LBR_TAX_IN, EmsConverter.ToString(this.TaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.LBR_TAXP, XmlConverter.ToText(this.TaxPercentage));
            xmlWriter.WriteElementString(XmlTag.LBR_ADJP, XmlConverter.ToText(this.AdjustmentPercentage));
            // Type codes and indicators are written as raw strings, matching how ReadXml reads
            // them back.
            xmlWriter.WriteElementString(XmlTag.LBR_TX_TY1, this.TaxType1);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_IN1, this.TaxIncludedFlag1);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_TY2, this.TaxType2);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_IN2, this.TaxIncludedFlag2);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_TY3, this.TaxType3);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_IN3, this.TaxIncludedFlag3);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_TY4, this.TaxType4);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_IN4, this.TaxIncludedFlag4);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_TY5, this.TaxType5);
            xmlWriter.WriteElementString(XmlTag.LBR_TX_IN5, this.TaxIncludedFlag5);
            xmlWriter.WriteEndElement();
        }

        #endregion

        #endregion
    }
}
