//===========================================================================
//
//                          EMS201IdAndTaxInfo.CS
//
//  This file contains the Domain Object to be used for the Identification And Tax Information Record of a .201 XBase file.
//
//===========================================================================

using System;
using System.ComponentModel;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the EMS201IdAndTaxInfo data structure.
    /// </summary>
    public class Ems201IdAndTaxInfo : XBaseFileRecordBase
    {
        #region XML Tags
        /// <summary>
        /// Xml Tags
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// pfh
            /// </summary>
            public const string ROOT = "pfh";
            /// <summary>
            /// row
            /// </summary>
            public const string ROW = "row";
            /// <summary>
            /// Identification/Name of Profile used to create estimate
            /// </summary>
            public const string ID_PRO_NAM = "id_pro_nam";
            /// <summary>
            /// Sales tax rate up to threshold for entire file
            /// </summary>
            public const string TAX_PRETHR = "tax_prethr";
            /// <summary>
            /// Sales tax threshold amount for entire file
            /// </summary>
            public const string TAX_THRAMT = "tax_thramt";
            /// <summary>
            /// Sales tax rate on amount above threshold for entire file
            /// </summary>
            public const string TAX_PSTTHR = "tax_pstthr";
            /// <summary>
            /// Is towing taxed (T/F)?
            /// </summary>
            public const string TAX_TOW_IN = "tax_tow_in";
            /// <summary>
            /// Sales tax rate on towing
            /// </summary>
            public const string TAX_TOW_RT = "tax_tow_rt";
            /// <summary>
            /// Is storage taxed (T/F)?
            /// </summary>
            public const string TAX_STR_IN = "tax_str_in";
            /// <summary>
            /// Sales tax rate on storage
            /// </summary>
            public const string TAX_STR_RT = "tax_str_rt";
            /// <summary>
            /// Is sublet taxed (T/F)?
            /// </summary>
            public const string TAX_SUB_IN = "tax_sub_in";
            /// <summary>
            /// Sales tax on sublet
            /// </summary>
            public const string TAX_SUB_RT = "tax_sub_rt";
            /// <summary>
            /// Is betterment taxed (T/F)?
            /// </summary>
            public const string TAX_BTR_IN = "tax_btr_in";
            /// <summary>
            /// Sales tax rate on labor
            /// </summary>
            public const string TAX_LBR_RT = "tax_lbr_rt";
            /// <summary>
            /// Goods and Services tax rate
            /// </summary>
            public const string TAX_GST_RT = "tax_gst_rt";
            /// <summary>
            /// Goods and services tax included (T) or excuded(F)?
            /// </summary>
            public const string TAX_GST_IN = "tax_gst_in";
            /// <summary>
            /// Discount rate on glass
            /// </summary>
            public const string ADJ_G_DISC = "adj_g_disc";
            /// <summary>
            /// Discount rate on towing
            /// </summary>
            public const string ADJ_TOWDIS = "adj_towdis";
            /// <summary>
            /// Discount rate on storage
            /// </summary>
            public const string ADJ_STRDIS = "adj_strdis";
            /// <summary>
            /// Charge Betterment on Paint Materials and Labor (T/F)?
            /// </summary>
            public const string ADJ_BTR_IN = "adj_btr_in";
            /// <summary>
            /// Pre-discount tax rate
            /// </summary>
            public const string TAX_PREDIS = "tax_predis";
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public Ems201IdAndTaxInfo()
            : base(false)
        {
            // Fields are added in the order the record's columns are laid out, and ReadXml and
            // WriteXml use the same order. Each width counts the decimal point. For example,
            // Number 8,4 is three integer digits, the point and four decimals, so the largest
            // value is 999.9999.
            Fields.Add("id_pro_nam", FieldType.Character, 40, 0);
            // Both threshold rates use the 8,4 layout. A rate of 6.25 is therefore held as 6.2500
            // rather than as a fraction like 0.0625.
            Fields.Add("tax_prethr", FieldType.Number, 8, 4);
            // Width 9 with 2 decimals leaves six integer digits, so the largest threshold is
            // 999999.99.
            Fields.Add("tax_thramt", FieldType.Number, 9, 2);
            Fields.Add("tax_pstthr", FieldType.Number, 8, 4);
            // Logical fields are one character wide and hold a single T/F flag. The properties
            // expose them as bool?, so an unset flag reads as null rather than false.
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
            // This field is 7,2, not the 8,4 used by the other rates: four integer digits, the
            // point and two decimals, up to 9999.99. Values written here carry two decimal places,
            // not four.
            Fields.Add("tax_predis", FieldType.Number, 7, 2);
        }
        #endregion

        #region Public Interface

        #region File Fields
        #region Name
        /// <summary>
        /// ID_PRO_NAM(40) -  Identification/Name of Profile used to create estimate
        /// </summary>
        [Category("Identification"), Description("ID_PRO_NAM(40) - Identification/Name of Profile used to create estimate")]
        public String ProfileName
        {

            // The field name string here must match the name given in the constructor. The same
            // name appears again as the XmlTag constant, so renaming a column means changing all
            // three.
            get
            { return Fields["id_pro_nam"].ToString(); }
            set
            { Fields["id_pro_nam"].Value = value; }
        }
        #endregion
        #region PreThresholdPercentage
        /// <summary>
        /// TAX_PRETHR(8,4) -  Sales tax rate up to threshold for entire file (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_PRETHR(8,4) - Sales tax rate up to threshold for entire file (999.9999)")]
        public Decimal? PreThresholdPercentage
        {

            // An empty or unset column comes back as null rather than zero. Callers must handle
            // the null before doing arithmetic.
            get
            { return Fields["tax_prethr"].ToNullableDecimal(); }
            set
            { Fields["tax_prethr"].Value = value; }
        }
        #endregion
        #region ThresholdAmount
        /// <summary>
        /// TAX_THRAMT(9,2) -  Sales tax threshold amount for entire file (999999.99)
        /// </summary>
        [Category("Tax"), Description("TAX_THRAMT(9,2) - Sales tax threshold amount for entire file (999999.99)")]
        public Decimal? ThresholdAmount
        {

            get
            { return Fields["tax_thramt"].ToNullableDecimal(); }
            set
            { Fields["tax_thramt"].Value = value; }
        }
        #endregion
        #region PostThresholdPercentage
        /// <summary>
        /// TAX_PSTTHR(8,4) -  Sales tax rate after threshold amount for entire file (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_PSTTHR(8,4) - Sales tax rate after threshold amount for entire file (999.9999)")]
        public Decimal? PostThresholdPercentage
        {

            get
            { return Fields["tax_pstthr"].ToNullableDecimal(); }
            set
            { Fields["tax_pstthr"].Value = value; }
        }
        #endregion
        #region TowingTaxableIndicator
        /// <summary>
        /// TAX_TOW_IN(1) -  Is towing taxed (T/F)?
        /// </summary>
        [Category("Tax"), Description("TAX_TOW_IN(1) - Is towing taxed (T/F)?")]
        public bool? TowingTaxableIndicator
        {

            // Returns null when the flag is not set. Null is a separate state from false, and
            // WriteXml passes it through EmsConverter.ToString.
            get { return Fields["tax_tow_in"].ToNullableBoolean(); }
            set
            { Fields["tax_tow_in"].Value = value; }
        }
        #endregion
        #region TowingPercentage
        /// <summary>
        /// TAX_TOW_RT(8,4) -  Sales tax rate on towing (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_TOW_RT(8,4) - Sales tax rate on towing (999.9999)")]
        public Decimal? TowingPercentage
        {

            get
            { return Fields["tax_tow_rt"].ToNullableDecimal(); }
            set
            { Fields["tax_tow_rt"].Value = value; }
        }
        #endregion
        #region StorageTaxableIndicator
        /// <summary>
        /// TAX_STR_IN(1) -  Is storage taxed (T/F)?
        /// </summary>
        [Category("Tax"), Description("TAX_STR_IN(1) - Is storage taxed (T/F)?")]
        public bool? StorageTaxableIndicator
        {

            get
            { return Fields["tax_str_in"].ToNullableBoolean(); }
            set
            { Fields["tax_str_in"].Value = value; }
        }
        #endregion
        #region StoragePercentage
        /// <summary>
        /// TAX_STR_RT(8,4) -  Sales tax rate on storage (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_STR_RT(8,4) - Sales tax rate on storage (999.9999)")]
        public Decimal? StoragePercentage
        {

            get
            { return Fields["tax_str_rt"].ToNullableDecimal(); }
            set
            { Fields["tax_str_rt"].Value = value; }
        }
        #endregion
        #region SubletTaxableIndicator
        /// <summary>
        /// TAX_SUB_IN(1) -  Is sublet taxed (T/F)?
        /// </summary>
        [Category("Tax"), Description("TAX_SUB_IN(1) - Is sublet taxed (T/F)?")]
        public bool? SubletTaxableIndicator
        {

            get { return Fields["tax_sub_in"].ToNullableBoolean(); }
            set
            { Fields["tax_sub_in"].Value = value; }
        }
        #endregion
        #region SubletPercentage
        /// <summary>
        /// TAX_SUB_RT(8,4) -  Sales tax rate on sublet (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_SUB_RT(8,4) - Sales tax rate on sublet (999.9999)")]
        public Decimal? SubletPercentage
        {

            get
            { return Fields["tax_sub_rt"].ToNullableDecimal(); }
            set
            { Fields["tax_sub_rt"].Value = value; }
        }
        #endregion
        #region BettermentTaxableIndicator
        /// <summary>
        /// TAX_BTR_IN(1) -  Is betterment taxed (T/F)?
        /// </summary>
        [Category("Tax"), Description("TAX_BTR_IN(1) - Is betterment taxed (T/F)?")]
        public bool? BettermentTaxableIndicator
        {

            get
            { return Fields["tax_btr_in"].ToNullableBoolean(); }
            set { Fields["tax_btr_in"].Value = value; }
        }
        #endregion
        #region LaborRatePercentage
        /// <summary>
        /// TAX_LBR_RT(8,4) -  Sales tax rate on labor (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_LBR_RT(8,4) - Sales tax rate on labor (999.9999)")]
        public Decimal? LaborRatePercentage
        {

            get
            { return Fields["tax_lbr_rt"].ToNullableDecimal(); }
            set
            { Fields["tax_lbr_rt"].Value = value; }
        }
        #endregion
        #region GstPercentage
        /// <summary>
        /// TAX_GST_RT(8,4) -  Goods and Services tax rate (999.9999)
        /// </summary>
        [Category("Tax"), Description("TAX_GST_RT(8,4) - Goods and Services tax rate (999.9999)")]
        public Decimal? GstPercentage
        {

            get
            { return Fields["tax_gst_rt"].ToNullableDecimal(); }
            set
            { Fields["tax_gst_rt"].Value = value; }
        }
        #endregion
        #region GstCalcMethodIndicator
        /// <summary>
        /// TAX_GST_IN(1) -  Goods and services tax included (T) or excluded (F)?
        /// </summary>
        [Category("Tax"), Description("TAX_GST_IN(1) - Goods and services tax included (T) or excluded (F)?")]
        public bool? GstCalcMethodIndicator
        {

            get
            { return Fields["tax_gst_in"].ToNullableBoolean(); }
            set
            { Fields["tax_gst_in"].Value = value; }
        }
        #endregion
        #region GlassDiscountPercentage
        /// <summary>
        /// ADJ_G_DISC(8,4) -  Discount rate on glass (999.9999)
        /// </summary>
        [Category("Adjustments"), Description("ADJ_G_DISC(8,4) - Discount rate on glass (999.9999)")]
        public Decimal? GlassDiscountPercentage
        {

            get
            { return Fields["adj_g_disc"].ToNullableDecimal(); }
            set
            { Fields["adj_g_disc"].Value = value; }
        }
        #endregion
        #region TowingDiscountPercentage
        /// <summary>
        /// ADJ_TOWDIS(8,4) -  Discount rate on towing (999.9999)
        /// </summary>
        [Category("Adjustments"), Description("ADJ_TOWDIS(8,4) - Discount rate on towing (999.9999)")]
        public Decimal? TowingDiscountPercentage
        {

            get
            { return Fields["adj_towdis"].ToNullableDecimal(); }
            set
            { Fields["adj_towdis"].Value = value; }
        }
        #endregion
        #region StorageDiscountPercentage
        /// <summary>
        /// ADJ_STRDIS(8,4) -  Discount rate on storage (999.9999)
        /// </summary>
        [Category("Adjustments"), Description("ADJ_STRDIS(8,4) - Discount rate on storage (999.9999)")]
        public Decimal? StorageDiscountPercentage
        {

            get
            { return Fields["adj_strdis"].ToNullableDecimal(); }
            set
            { Fields["adj_strdis"].Value = value; }
        }
        #endregion
        #region BettermentIndicator
        /// <summary>
        /// ADJ_BTR_IN(1) -  Charge Betterment on Paint Materials and Labor (T/F)?
        /// </summary>
        [Category("Adjustments"), Description("ADJ_BTR_IN(1) - Charge Betterment on Paint Materials and Labor (T/F)?")]
        public bool? BettermentIndicator
        {

            get { return Fields["adj_btr_in"].ToNullableBoolean(); }
            set
            { Fields["adj_btr_in"].Value = value; }
        }
        #endregion
        #region PreDiscountTaxRate
        /// <summary>
        /// TAX_PREDIS(7,2) -  Pre-discount tax rate
        /// </summary>
        [Category("Adjustments"), Description("TAX_PREDIS(7,2) - Pre-discount tax rate")]
        public Decimal? PreDiscountTaxRate
        {

            get
            { return Fields["tax_predis"].ToNullableDecimal(); }
            set
            { Fields["tax_predis"].Value = value; }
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
            // The root tag "pfh" names the element that wraps this record's rows. The per-record
            // element is always "row".
            get { return XmlTag.ROOT; }
        }
        /// <summary>
        /// Read Xml
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The row is read only when the reader is positioned on a "row" element. On any other
            // node nothing is consumed and every property keeps its previous value.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Steps into the row so the following reads take its child elements one after
                // another.
                xmlReader.ReadStartElement();
                // Each call takes the next child element in order. The read is positional and does
                // not match on names, so the sequence must stay identical to WriteXml's.
                // Inserting, removing or reordering one line shifts every later value into the
                // wrong property.
                ProfileName = XmlUtility.ReadElementString(xmlReader);
                // Numeric text goes through EmsConverter. An empty element is expected to give a
                // null rate rather than zero, mirroring the nullable getters.
                PreThresholdPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                ThresholdAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                PostThresholdPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Flags are parsed from text back into bool?, the reverse of EmsConverter.ToString
                // in WriteXml.
                TowingTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                TowingPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                StorageTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                StoragePercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                SubletTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                SubletPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                BettermentTaxableIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                LaborRatePercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                GstPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                GstCalcMethodIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                GlassDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TowingDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                StorageDiscountPercentage = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                BettermentIndicator = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                // The last field of the row. After it the reader must sit on the row's end tag,
                // which fails if the row has more or fewer children than are read here.
                PreDiscountTaxRate = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Consumes the closing "row" tag so the caller's reader is positioned on the next
                // row or on the root's end.
                xmlReader.ReadEndElement();
            }
        }
        /// <summary>
        /// Write Xml
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes one "row" element with one child per field, in constructor order. ReadXml
            // relies on this exact order.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // The profile name is written as stored, with no conversion.
            xmlWriter.WriteElementString(XmlTag.ID_PRO_NAM, this.ProfileName);
            // ToText formats the nullable decimal. The same helper is used for every numeric field
            // so ReadXml can parse the values back.
            xmlWriter.WriteElementString(XmlTag.TAX_PRETHR, this.PreThresholdPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_THRAMT, this.ThresholdAmount.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_PSTTHR, this.PostThresholdPercentage.ToText());
            // Flags go through EmsConverter.ToString instead of ToText so that the bool? is turned
            // into the flag text ReadXml expects.
            xmlWriter.WriteElementString(XmlTag.TAX_TOW_IN, EmsConverter.ToString(this.TowingTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_TOW_RT, this.TowingPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_STR_IN, EmsConverter.ToString(this.StorageTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_STR_RT, this.StoragePercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_SUB_IN, EmsConverter.ToString(this.SubletTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_SUB_RT, this.SubletPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_BTR_IN, EmsConverter.ToString(this.BettermentTaxableIndicator));
            xmlWriter.WriteElementString(XmlTag.TAX_LBR_RT, this.LaborRatePercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_GST_RT, this.GstPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.TAX_GST_IN, EmsConverter.ToString(this.GstCalcMethodIndicator));
            xmlWriter.WriteElementString(XmlTag.ADJ_G_DISC, this.GlassDiscountPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.ADJ_TOWDIS, this.TowingDiscountPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.ADJ_STRDIS, this.StorageDiscountPercentage.ToText());
            xmlWriter.WriteElementString(XmlTag.ADJ_BTR_IN, EmsConverter.ToString(this.BettermentIndicator));
            // The last child element; it must remain last to match the final read in ReadXml.
            xmlWriter.WriteElementString(XmlTag.TAX_PREDIS, this.PreDiscountTaxRate.ToText());
            // Closes the row. The surrounding "pfh" root element is not written here.
            xmlWriter.WriteEndElement();
        }
        #endregion IDataXmlReadable/IDataXmlWritable Memebers
    }
}
