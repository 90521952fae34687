/*
 * Holds one record of a profile's identification, tax rates and discount settings as a set of
 * typed, fixed-width columns, and moves it to and from XML. The constructor registers nineteen
 * columns in the inherited Fields collection. Every property reads and writes its value through
 * one of those columns by string key, converting to string, nullable decimal or nullable boolean.
 * WriteXml emits one "row" element holding one child per column. ReadXml consumes the same
 * children strictly by position, so the property order in the two methods must stay in step.
 */
using System.Xml;
using System.Xml.Schema;
using FENSALIX.Framework.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the ems profile- ID and tax info Record
    /// </summary>
    /// <remarks>
    /// Prefix: pfh
    /// </remarks>
    public class Ems26IdAndTaxInfo : XBaseFileRecordBase
    {
        #region XmlTag
        /// <summary>
        /// Element names for the XML form: ROOT is exposed through XmlTagRoot, ROW wraps each
        /// record, and the rest name the child elements written by WriteXml; ReadXml uses only ROW
        /// and takes the children by position.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Returned by XmlTagRoot as this record type's root element name; the "row" elements
            /// are written and read inside it.
            /// </summary>
            public const string ROOT = "pfh";
            /// <summary>
            /// Only element name ReadXml checks; a reader positioned on any other node makes
            /// ReadXml do nothing.
            /// </summary>
            public const string ROW = "row";
            /// <summary>
            /// Each element constant matches the key of the column it carries, so changing one
            /// without the other splits the XML name from the field name.
            /// </summary>
            public const string ID_PRO_NAM = "id_pro_nam";
            public const string TAX_PRETHR = "tax_prethr";
            public const string TAX_THRAMT = "tax_thramt";
            public const string TAX_PSTTHR = "tax_pstthr";
            public const string TAX_TOW_IN = "tax_tow_in";
            public const string TAX_TOW_RT = "tax_tow_rt";
            public const string TAX_STR_IN = "tax_str_in";
            public const string TAX_STR_RT = "tax_str_rt";
            public const string TAX_SUB_IN = "tax_sub_in";
            public const string TAX_SUB_RT = "tax_sub_rt";
            public const string TAX_BTR_IN = "tax_btr_in";
            public const string TAX_LBR_RT = "tax_lbr_rt";
            public const string TAX_GST_RT = "tax_gst_rt";
            public const string TAX_GST_IN = "tax_gst_in";
            public const string ADJ_G_DISC = "adj_g_disc";
            public const string ADJ_TOWDIS = "adj_towdis";
            public const string ADJ_STRDIS = "adj_strdis";
            public const string ADJ_BTR_IN = "adj_btr_in";
            public const string TAX_PREDIS = "tax_predis";
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Ems26IdAndTaxInfo"/> class.
        /// </summary>
        public Ems26IdAndTaxInfo()
            : base(false)
        {
            // Each call registers a column by key, type, width and decimal count; the same keys
            // are used by the property accessors below, so a key renamed here must be renamed
            // there too.
            Fields.Add("id_pro_nam", FieldType.Character, 40, 0);
            // A Number column of width 8 with 4 decimals leaves 3 integer digits once the decimal
            // point is counted, giving the 999.9999 range named in the property description.
            Fields.Add("tax_prethr", FieldType.Number, 8, 4);
            // Width 9 with 2 decimals: 9 - 2 - 1 = 6 integer digits, so the largest amount is
            // 999999.99.
            Fields.Add("tax_thramt", FieldType.Number, 9, 2);
            Fields.Add("tax_pstthr", FieldType.Number, 8, 4);
            // Logical columns take one character; the matching properties expose them as bool? so
            // an unset flag can be told apart from false.
            Fields.Add("tax_tow_in", FieldType.Logical, 1, 0);
            Fields.Add("tax_tow_rt", FieldType.Number, 8, 4);
            Fields.Add("tax_str_in", FieldType.Logical, 1, 0);
            Fields.Add("tax_str_rt", FieldType.Number, 8, 4);
            Fields.Add("tax_sub_in", FieldType.Logical, 1, 0);
            Fields.Add("tax_sub_rt", FieldType.Number, 8, 4);
            Fields.Add("tax_btr_in", FieldType.Logical, 1, 0);
            Fields.Add("tax_lbr_rt", FieldType.Number, 8, 4);
            Fields.Add("tax_gst_rt", FieldType.Number, 8, 4);
            Fields.Add("tax_gst_in", FieldType.Logical, 1, 0);
            Fields.Add("adj_g_disc", FieldType.Number, 8, 4);
            Fields.Add("adj_towdis", FieldType.Number, 8, 4);
            Fields.Add("adj_strdis", FieldType.Number, 8, 4);
            Fields.Add("adj_btr_in", FieldType.Logical, 1, 0);
            // Width 7 with 2 decimals leaves 4 integer digits, so 9999.99; this column has a
            // different shape from the other rate columns at 8,4.
            Fields.Add("tax_predis", FieldType.Number, 7, 2);
        }

        #endregion

        #region Public Properties

        #region Identification

        /// <summary>
        /// Gets or sets the profile name.
        /// </summary>
        /// <value>The profile name.</value>
        [Description("ID_PRO_NAM(40) - Identification/Name of Profile used to create estimate"),
        Category("Identification")]
        public string ProfileName
        {
            // Returns the column's value as text; a value longer than the column's 40 characters
            // is not checked here.
            get { return Fields["id_pro_nam"].ToString(); }
            set { Fields["id_pro_nam"].Value = value; }
        }
        #endregion

        #region Tax

        /// <summary>
        /// Gets or sets the pre threshold percentage.
        /// </summary>
        /// <value>The pre threshold percentage.</value>
        [Description("TAX_PRETHR(8,4) - Sales tax rate up to threshold for entire file (999.9999)"),
        Category("Tax")]
        public decimal? PreThresholdPercentage
        {
            // Rate getters hand back the column value as decimal?; the setters store the decimal?
            // as given, and no range check against the column width happens here.
            get { return Fields["tax_prethr"].ToNullableDecimal(); }
            set { Fields["tax_prethr"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the threshold amount.
        /// </summary>
        /// <value>The threshold amount.</value>
        [Description("TAX_THRAMT(9,2) - Sales tax threshold amount for entire file (999999.99)"),
        Category("Tax")]
        public decimal? ThresholdAmount
        {
            // Unlike the surrounding rates, this column holds a money amount with two decimals.
            get { return Fields["tax_thramt"].ToNullableDecimal(); }
            set { Fields["tax_thramt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the post threshold percentage.
        /// </summary>
        /// <value>The post threshold percentage.</value>
        [Description("TAX_PSTTHR(8,4) - Sales tax rate after threshold amount for entire file (999.9999)"),
        Category("Tax")]
        public decimal? PostThresholdPercentage
        {
            get { return Fields["tax_pstthr"].ToNullableDecimal(); }
            set { Fields["tax_pstthr"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the towing taxable indicator.
        /// </summary>
        /// <value>The towing taxable indicator.</value>
        [Description("TAX_TOW_IN(1) - Is towing taxed (T/F)?"),
        Category("Tax")]
        public bool? TowingTaxableIndicator
        {
            // Indicator getters return bool?, so callers must handle null as well as true and
            // false.
            get { return Fields["tax_tow_in"].ToNullableBoolean(); }
            set { Fields["tax_tow_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the towing percentage.
        /// </summary>
        /// <value>The towing percentage.</value>
        [Description("TAX_TOW_RT(8,4) - Sales tax rate on towing (999.9999)"),
        Category("Tax")]
        public decimal? TowingPercentage
        {
            get { return Fields["tax_tow_rt"].ToNullableDecimal(); }
            set { Fields["tax_tow_rt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the storage taxable indicator.
        /// </summary>
        /// <value>The storage taxable indicator.</value>
        [Description("TAX_STR_IN(1) - Is storage taxed (T/F)?"),
        Category("Tax")]
        public bool? StorageTaxableIndicator
        {
            get { return Fields["tax_str_in"].ToNullableBoolean(); }
            set { Fields["tax_str_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the storage percentage.
        /// </summary>
        /// <value>The storage percentage.</value>
        [Description("TAX_STR_RT(8,4) - Sales tax rate on storage (999.9999)"),
        Category("Tax")]
        public decimal? StoragePercentage
        {
            get { return Fields["tax_str_rt"].ToNullableDecimal(); }
            set { Fields["tax_str_rt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the sublet taxable indicator.
        /// </summary>
        /// <value>The sublet taxable indicator.</value>
        [Description("TAX_SUB_IN(1) - Is sublet taxed (T/F)?"),
        Category("Tax")]
        public bool? SubletTaxableIndicator
        {
            get { return Fields["tax_sub_in"].ToNullableBoolean(); }
            set { Fields["tax_sub_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the sublet percentage.
        /// </summary>
        /// <value>The sublet percentage.</value>
        [Description("TAX_SUB_RT(8,4) - Sales tax rate on sublet (999.9999)"),
        Category("Tax")]
        public decimal? SubletPercentage
        {
            get { return Fields["tax_sub_rt"].ToNullableDecimal(); }
            set { Fields["tax_sub_rt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the betterment taxable indicator.
        /// </summary>
        /// <value>The betterment taxable indicator.</value>
        [Description("TAX_BTR_IN(1) - Is betterment taxed (T/F)?"),
        Category("Tax")]
        public bool? BettermentTaxableIndicator
        {
            get { return Fields["tax_btr_in"].ToNullableBoolean(); }
            set { Fields["tax_btr_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the labor rate percentage.
        /// </summary>
        /// <value>The labor rate percentage.</value>
        [Description("TAX_LBR_RT(8,4) - Sales tax rate on labor (999.9999)"),
        Category("Tax")]
        public decimal? LaborRatePercentage
        {
            get { return Fields["tax_lbr_rt"].ToNullableDecimal(); }
            set { Fields["tax_lbr_rt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the GST percentage.
        /// </summary>
        /// <value>The GST percentage.</value>
        [Description("TAX_GST_RT(8,4) - Goods and Services tax rate (999.9999)"),
        Category("Tax")]
        public decimal? GstPercentage
        {
            get { return Fields["tax_gst_rt"].ToNullableDecimal(); }
            set { Fields["tax_gst_rt"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the GST calc method indicator.
        /// </summary>
        /// <value>The GST calc method indicator.</value>
        [Description("TAX_GST_IN(1) - Goods and services tax included (T) or excluded (F)?"),
        Category("Tax")]
        public bool? GstCalcMethodIndicator
        {
            // True means the goods and services tax is included and false means it is excluded, as
            // the description states; the getter itself only converts the stored value.
            get { return Fields["tax_gst_in"].ToNullableBoolean(); }
            set { Fields["tax_gst_in"].Value = value; }
        }

        #endregion

        #region Adjustments

        /// <summary>
        /// Gets or sets the glass discount percentage.
        /// </summary>
        /// <value>The glass discount percentage.</value>
        [Description("ADJ_G_DISC(8,4) - Discount rate on glass (999.9999)"),
        Category("Adjustments")]
        public decimal? GlassDiscountPercentage
        {
            // The adjustment rates share the 8,4 column shape of the tax rates, so the same
            // 999.9999 limit applies.
            get { return Fields["adj_g_disc"].ToNullableDecimal(); }
            set { Fields["adj_g_disc"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the towing discount percentage.
        /// </summary>
        /// <value>The towing discount percentage.</value>
        [Description("ADJ_TOWDIS(8,4) - Discount rate on towing (999.9999)"),
        Category("Adjustments")]
        public decimal? TowingDiscountPercentage
        {
            get { return Fields["adj_towdis"].ToNullableDecimal(); }
            set { Fields["adj_towdis"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the storage discount percentage.
        /// </summary>
        /// <value>The storage discount percentage.</value>
        [Description("ADJ_STRDIS(8,4) - Discount rate on storage (999.9999)"),
        Category("Adjustments")]
        public decimal? StorageDiscountPercentage
        {
            get { return Fields["adj_strdis"].ToNullableDecimal(); }
            set { Fields["adj_strdis"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the betterment indicator.
        /// </summary>
        /// <value>The betterment indicator.</value>
        [Description("ADJ_BTR_IN(1) - Charge Betterment on Paint Materials and Labor (T/F)?"),
        Category("Adjustments")]
        public bool? BettermentIndicator
        {
            // Kept as its own column, apart from BettermentTaxableIndicator; the two flags are
            // written and read in different positions of the row.
            get { return Fields["adj_btr_in"].ToNullableBoolean(); }
            set { Fields["adj_btr_in"].Value = value; }
        }

        /// <summary>
        /// Gets or sets the pre discount tax rate.
        /// </summary>
        /// <value>The pre discount tax rate.</value>
        [Description("TAX_PREDIS(7,2) - Pre-discount tax rate"),
        Category("Adjustments")]
        public decimal? PreDiscountTaxRate
        {
            // Grouped under Adjustments although its key and tag carry the tax prefix; it is the
            // last column and the last child in both XML methods.
            get { return Fields["tax_predis"].ToNullableDecimal(); }
            set { Fields["tax_predis"].Value = value; }
        }

        #endregion

        #endregion Public Properties

        #region Public Methods

        #region XML

        /// <summary>
        /// Gets the XML tag root.
        /// </summary>
        /// <value>The XML tag root.</value>
        public override string XmlTagRoot
        {
            // Gives the base class this record type's root element name.
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Guard: only acts when the reader sits on a "row" element; on any other node the
            // reader is left untouched and no property changes.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Consumes the opening row tag so the following reads start at its first child.
                xmlReader.ReadStartElement();
                // Children are read in sequence with no name check here, so the nth child is
                // assigned to the nth property; this order must match WriteXml and the column
                // order above.
                this.ProfileName = XmlUtility.ReadElementString(xmlReader);
                // Numeric text is parsed with EmsConverter into decimal? before being stored, so a
                // blank element can arrive as null.
                this.PreThresholdPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.ThresholdAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.PostThresholdPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Indicator text is parsed with EmsConverter into bool?; WriteXml produces this
                // text with EmsConverter.ToString, which keeps the two sides compatible.
                this.TowingTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.TowingPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.StorageTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.StoragePercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.SubletTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.SubletPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.BettermentTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.LaborRatePercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.GstPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.GstCalcMethodIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                // The three discount rates follow the tax block in the same order WriteXml emits
                // them.
                this.GlassDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TowingDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.StorageDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.BettermentIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                // Last of the nineteen children; adding a column means adding a read here, a write
                // in WriteXml and a Fields entry, all at the same position.
                this.PreDiscountTaxRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Consumes the closing row tag, leaving the reader just past this record for the
                // next one.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Opens the row element; the caller is expected to have written the root element,
            // since this method writes only a row.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // The profile name is written as stored, with no conversion.
            xmlWriter.WriteElementString(XmlTag.ID_PRO_NAM, this.ProfileName);
            // Decimals are turned into text with XmlConverter.ToText, while ReadXml parses them
            // back with EmsConverter, so both converters must agree on the format for a round
            // trip.
            xmlWriter.WriteElementString(XmlTag.TAX_PRETHR, XmlConverter.ToText(this.PreThresholdPercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_THRAMT, XmlConverter.ToText(this.ThresholdAmount));
            xmlWriter.WriteElementString(XmlTag.TAX_PSTTHR, XmlConverter.ToText(this.PostThresholdPercentage));
            // Booleans are written with EmsConverter.ToString, the counterpart of the
            // EmsConverter.ToNullableBoolean call in ReadXml.
            xmlWriter.WriteElementString(XmlTag.TAX_TOW_IN, EmsConverter.ToString(this.TowingTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_TOW_RT, XmlConverter.ToText(this.TowingPercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_STR_IN, EmsConverter.ToString(this.StorageTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_STR_RT, XmlConverter.ToText(this.StoragePercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_SUB_IN, EmsConverter.ToString(this.SubletTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_SUB_RT, XmlConverter.ToText(this.SubletPercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_BTR_IN, EmsConverter.ToString(this.BettermentTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_LBR_RT, XmlConverter.ToText(this.LaborRatePercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_GST_RT, XmlConverter.ToText(this.GstPercentage));
            xmlWriter.WriteElementString(XmlTag.TAX_GST_IN, EmsConverter.ToString(this.GstCalcMethodIndicator));
            // Discount rates are written after the tax block, matching the order ReadXml expects.
            xmlWriter.WriteElementString(XmlTag.ADJ_G_DISC, XmlConverter.ToText(this.GlassDiscountPercentage));
            xmlWriter.WriteElementString(XmlTag.ADJ_TOWDIS, XmlConverter.ToText(this.TowingDiscountPercentage));
            xmlWriter.WriteElementString(XmlTag.ADJ_STRDIS, XmlConverter.ToText(this.StorageDiscountPercentage));
            xmlWriter.WriteElementString(XmlTag.ADJ_BTR_IN, EmsConverter.ToString(this.BettermentIndicator));
            // Last child written; its position must match the last read in ReadXml.
            xmlWriter.WriteElementString(XmlTag.TAX_PREDIS, XmlConverter.ToText(this.PreDiscountTaxRate));
            // Closes the row element opened above, so each call writes one complete record.
            xmlWriter.WriteEndElement();
        }

        #endregion

        #endregion Public Methods
    }
}
