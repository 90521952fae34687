using System;
using System.ComponentModel;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the EMS201 labor profile record.
    /// </summary>
    public class Ems201LaborProfile : XBaseFileRecordBase
    {
        #region Xml Tags
        /// <summary>
        /// Xml Tags
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// pfl
            /// </summary>
            public const string ROOT = "pfl";
            /// <summary>
            /// row
            /// </summary>
            public const string ROW = "row";
            /// <summary>
            /// Code for type of labor (e.g. Body - "LAB")
            /// </summary>
            public const string LBR_TYPE = "lbr_type";
            /// <summary>
            /// User Definable Labor Type Description
            /// </summary>
            public const string LBR_DESC = "lbr_desc";
            /// <summary>
            /// Hourly rate for labor type
            /// </summary>
            public const string LBR_RATE = "lbr_rate";
            /// <summary>
            /// Tax indicator for this labor type (T/F)?
            /// </summary>
            public const string LBR_TAX_IN = "lbr_tax_in";
            /// <summary>
            /// Tax rate
            /// </summary>
            public const string LBR_TAXP = "lbr_taxp";
            /// <summary>
            /// Adjustment rate
            /// </summary>
            public const string LBR_ADJP = "lbr_adjp";
            /// <summary>
            /// First Type of Tax applied to labor
            /// </summary>
            public const string LBR_TX_TY1 = "lbr_tx_ty1";
            /// <summary>
            /// First Tax Included Flag
            /// </summary>
            public const string LBR_TX_IN1 = "lbr_tx_in1";
            /// <summary>
            /// Second Type of Tax applied to labor
            /// </summary>
            public const string LBR_TX_TY2 = "lbr_tx_ty2";
            /// <summary>
            /// Second Tax Included Flag
            /// </summary>
            public const string LBR_TX_IN2 = "lbr_tx_in2";
            /// <summary>
            /// Third Type of Tax applied to labor
            /// </summary>
            public const string LBR_TX_TY3 = "lbr_tx_ty3";
            /// <summary>
            /// Third Tax Included Flag
            /// </summary>
            public const string LBR_TX_IN3 = "lbr_tx_in3";
            /// <summary>
            /// Fourth Type of Tax applied to labor
            /// </summary>
            public const string LBR_TX_TY4 = "lbr_tx_ty4";
            /// <summary>
            /// Fourth Tax Included Flag
            /// </summary>
            public const string LBR_TX_IN4 = "lbr_tx_in4";
            /// <summary>
            /// Fifth Type of Tax applied to labor
            /// </summary>
            public const string LBR_TX_TY5 = "lbr_tx_ty5";
            /// <summary>
            /// Fifth Tax Included Flag
            /// </summary>
            public const string LBR_TX_IN5 = "lbr_tx_in5";
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public Ems201LaborProfile()
            : base(false)
        {
            // Column order and sizes for the labor profile record. ReadXml and WriteXml follow
            // this same order. The type code is at most four characters.
            Fields.Add("lbr_type", FieldType.Character, 4, 0);
            Fields.Add("lbr_desc", FieldType.Character, 20, 0);
            // Number 6,2 allows three integer digits, the point and two decimals, so the hourly
            // rate tops out at 999.99. A rate of 1000.00 does not fit the declared width.
            Fields.Add("lbr_rate", FieldType.Number, 6, 2);
            Fields.Add("lbr_tax_in", FieldType.Logical, 1, 0);
            // Tax and adjustment rates use 8,4, up to 999.9999. A 7.5 percent rate is stored as
            // 7.5000.
            Fields.Add("lbr_taxp", FieldType.Number, 8, 4);
            Fields.Add("lbr_adjp", FieldType.Number, 8, 4);
            // The five tax type and included-flag pairs are plain Character fields, two and one
            // characters wide. Unlike lbr_tax_in they are not Logical, so their flags stay
            // strings.
            Fields.Add("lbr_tx_ty1", FieldType.Character, 2, 0);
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

        #region Public Interface

        #region File Fields
        #region Type
        /// <summary>
        /// LBR_TYPE(4) -  Code for type of labor (e.g. Body - "LAB")
        /// </summary>
        [Category("Labor"), Description("LBR_TYPE(4) - Code for type of labor (e.g. Body - \"LAB\")")]
        public String Type
        {

            // The same column name is repeated in the constructor and in XmlTag. All three copies
            // must agree.
            get
            { return Fields["lbr_type"].ToString(); }
            set
            { Fields["lbr_type"].Value = value; }
        }
        #endregion
        #region Description
        /// <summary>
        /// LBR_DESC(20) -  User Definable Labor Type Description
        /// </summary>
        [Category("Labor"), Description("LBR_DESC(20) - User Definable Labor Type Description")]
        public String Description
        {

            get
            { return Fields["lbr_desc"].ToString(); }
            set
            { Fields["lbr_desc"].Value = value; }
        }
        #endregion
        #region HourlyRate
        /// <summary>
        /// LBR_RATE(6,2) -  Hourly rate for labor type (999.99)
        /// </summary>
        [Category("Labor"), Description("LBR_RATE(6,2) - Hourly rate for labor type (999.99)")]
        public Decimal? HourlyRate
        {


            // Null when the rate column is empty, so a missing rate is distinguished from 0.00.
            get
            { return Fields["lbr_rate"].ToNullableDecimal(); }
            set
            { Fields["lbr_rate"].Value = value; }
        }
        #endregion
        #region TaxableIndicator
        /// <summary>
        /// LBR_TAX_IN(1) -  Tax indicator for this labor type (T/F)?
        /// </summary>
        [Category("Labor"), Description("LBR_TAX_IN(1) - Tax indicator for this labor type (T/F)?")]
        public bool? TaxableIndicator
        {

            // Only this flag is Logical and exposed as bool?. The per-tax included flags below are
            // exposed as strings.
            get
            { return Fields["lbr_tax_in"].ToNullableBoolean(); }
            set
            { Fields["lbr_tax_in"].Value = value; }
        }
        #endregion
        #region TaxPercentage
        /// <summary>
        /// LBR_TAXP(8,4) -  Tax rate (999.9999)
        /// </summary>
        [Category("Labor"), Description("LBR_TAXP(8,4) - Tax rate (999.9999)")]
        public Decimal? TaxPercentage
        {


            get
            { return Fields["lbr_taxp"].ToNullableDecimal(); }
            set
            { Fields["lbr_taxp"].Value = value; }
        }
        #endregion
        #region AdjustmentPercentage
        /// <summary>
        /// LBR_ADJP(8,4) -  Adjustment rate (999.9999)
        /// </summary>
        [Category("Labor"), Description("LBR_ADJP(8,4) - Adjustment rate (999.9999)")]
        public Decimal? AdjustmentPercentage
        {

            get
            { return Fields["lbr_adjp"].ToNullableDecimal(); }
            set
            { Fields["lbr_adjp"].Value = value; }
        }
        #endregion
        #region TaxType1
        /// <summary>
        /// LBR_TX_TY1(2) -  First Type of Tax applied to Labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_TY1(2) - First Type of Tax applied to Labor")]
        public String TaxType1
        {

            // Text is passed straight through with no conversion, in both the getter and ReadXml.
            get
            { return Fields["lbr_tx_ty1"].ToString(); }
            set
            { Fields["lbr_tx_ty1"].Value = value; }
        }
        #endregion
        #region TaxIncludedFlag1
        /// <summary>
        /// LBR_TX_IN1(1) -  Tax indicator for the first type of tax applied to labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_IN1(1) - Tax indicator for the first type of tax applied to labor")]
        public String TaxIncludedFlag1
        {

            // Held as a one-character string, not a bool, so any character the file carries is
            // kept exactly as read.
            get
            { return Fields["lbr_tx_in1"].ToString(); }
            set
            { Fields["lbr_tx_in1"].Value = value; }
        }
        #endregion
        #region TaxType2
        /// <summary>
        /// LBR_TX_TY2(2) -  Second Type of Tax applied to Labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_TY2(2) - Second Type of Tax applied to Labor")]
        public String TaxType2
        {

            get
            { return Fields["lbr_tx_ty2"].ToString(); }
            set
            { Fields["lbr_tx_ty2"].Value = value; }
        }
        #endregion
        #region TaxIncludedFlag2
        /// <summary>
        /// LBR_TX_IN2(1) -  Tax indicator for the second type of tax applied to labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_IN2(1) - Tax indicator for the second type of tax applied to labor")]
        public String TaxIncludedFlag2
        {

            get
            { return Fields["lbr_tx_in2"].ToString(); }
            set
            { Fields["lbr_tx_in2"].Value = value; }
        }
        #endregion
        #region TaxType3
        /// <summary>
        /// LBR_TX_TY3(2) -  Third Type of Tax applied to Labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_TY3(2) - Third Type of Tax applied to Labor")]
        public String TaxType3
        {

            get
            { return Fields["lbr_tx_ty3"].ToString(); }
            set
            { Fields["lbr_tx_ty3"].Value = value; }
        }
        #endregion
        #region TaxIncludedFlag3
        /// <summary>
        /// LBR_TX_IN3(1) -  Tax indicator for the third type of tax applied to labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_IN3(1) - Tax indicator for the third type of tax applied to labor")]
        public String TaxIncludedFlag3
        {

            get
            { return Fields["lbr_tx_in3"].ToString(); }
            set
            { Fields["lbr_tx_in3"].Value = value; }
        }
        #endregion
        #region TaxType4
        /// <summary>
        /// LBR_TX_TY4(2) -  Fourth Type of Tax applied to Labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_TY4(2) - Fourth Type of Tax applied to Labor")]
        public String TaxType4
        {

            get
            { return Fields["lbr_tx_ty4"].ToString(); }
            set
            { Fields["lbr_tx_ty4"].Value = value; }
        }
        #endregion
        #region TaxIncludedFlag4
        /// <summary>
        /// LBR_TX_IN4(1) -  Tax indicator for the fourth type of tax applied to labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_IN4(1) - Tax indicator for the fourth type of tax applied to labor")]
        public String TaxIncludedFlag4
        {

            get
            { return Fields["lbr_tx_in4"].ToString(); }
            set
            { Fields["lbr_tx_in4"].Value = value; }
        }
        #endregion
        #region TaxType5
        /// <summary>
        /// LBR_TX_TY5(2) -  Fifth Type of Tax applied to Labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_TY5(2) - Fifth Type of Tax applied to Labor")]
        public String TaxType5
        {

            get
            { return Fields["lbr_tx_ty5"].ToString(); }
            set
            { Fields["lbr_tx_ty5"].Value = value; }
        }
        #endregion
        #region TaxIncludedFlag5
        /// <summary>
        /// LBR_TX_IN5(1) -  Tax indicator for the fifth type of tax applied to labor
        /// </summary>
        [Category("Labor"), Description("LBR_TX_IN5(1) - Tax indicator for the fifth type of tax applied to labor")]
        public String TaxIncludedFlag5
        {

            get
            { return Fields["lbr_tx_in5"].ToString(); }
            set
            { Fields["lbr_tx_in5"].Value = value; }
        }
        #endregion
        #endregion File Fields
        #endregion Public Interface
        #region IDataXmlReadable/IDataXmlWritable Memebers
        /// <summary>
        /// XmlTag Root
        /// </summary>
        public override String XmlTagRoot
        {
            // The root tag "pfl" wraps this record's rows; each record is one "row" element.
            get { return XmlTag.ROOT; }
        }
        /// <summary>
        /// Read Xml
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Reads only when positioned on a "row" element. Otherwise nothing is consumed and the
            // fields are left unchanged.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Enters the row; the reads below take its children strictly in sequence.
                xmlReader.ReadStartElement();
                // Reading is positional and does not look at element names. The order must match
                // WriteXml and the constructor, or later values land in the wrong properties.
                Type = XmlUtility.ReadElementString(xmlReader);
                Description = XmlUtility.ReadElementString(xmlReader);
                // Numeric text is converted through EmsConverter to a nullable decimal. Text
                // columns below are assigned without conversion.
                HourlyRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                TaxPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                AdjustmentPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The tax type and included-flag pairs alternate: type 1, flag 1, type 2, flag 2
                // and so on up to five. This interleaving must stay the same as the write side.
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
                // Consumes the row's end tag. This expects exactly sixteen children to have been
                // read before it.
                xmlReader.ReadEndElement();
            }
        }
        /// <summary>
        /// Write Xml
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes one row with sixteen children in constructor order so ReadXml can read them
            // back by position.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            xmlWriter.WriteElementString(XmlTag.LBR_TYPE, this.Type);
            xmlWriter.WriteElementString(XmlTag.LBR_DESC, this.Description);
            // Decimals go through ToText, while the boolean flag on the next line goes through
            // EmsConverter.ToString.
            xmlWriter.WriteElementString(XmlTag.LBR_RATE, this.HourlyRate.ToText());
            xmlWriter.WriteElementString(XmlTag.LBR_TAX_IN, EmsConverter.ToString(this.TaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.LBR_TAXP, this.TaxPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.LBR_ADJP, this.AdjustmentPercentage.ToText());
            // String fields are written as stored. The interleaved type and flag order matches the
            // reads in ReadXml.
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
            // Closes the row only. The "pfl" root element is not written here.
            xmlWriter.WriteEndElement();
        }
        #endregion IDataXmlReadable/IDataXmlWritable Memebers
    }
}
