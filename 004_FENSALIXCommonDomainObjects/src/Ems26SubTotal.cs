/*
 * Models one subtotal row of an estimate's totals as a record of eighteen named fields: two
 * character codes, then taxable, non-taxable and per-type amounts and hours. The constructor
 * registers each field with its type, width and decimal count in the base record's Fields
 * collection. Every property reads or writes one of those fields by key. ReadXml and WriteXml move
 * the same values to and from a "row" element whose children come in one fixed order, so the two
 * methods must list the values in the same sequence. The nested XmlTag class holds the element
 * names, which match the field keys one for one.
 */
using System;
using System.ComponentModel;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Record for one subtotal line. The field layout comes from the constructor, and the XML shape
    /// comes from the overrides near the end of the class.
    /// </summary>
    public class Ems26SubTotal : XBaseFileRecordBase
    {
        #region Constructors

        /// <summary>
        /// Registers the fields in the same order that ReadXml and WriteXml use. Each key here is
        /// the exact string the properties index with, so renaming a key means changing the
        /// matching property and XmlTag constant as well.
        /// </summary>
        public Ems26SubTotal() : base(false)
        {
            // The two code fields are character fields four characters wide.
            Fields.Add("ttl_type",   FieldType.Character, 4, 0);
            Fields.Add("ttl_typecd", FieldType.Character, 4, 0);
            // Money fields have width 9 with 2 decimals. The range given in the property
            // descriptions, -99999.99, is exactly nine characters long, sign and decimal point
            // included.
            Fields.Add("t_amt",      FieldType.Number, 9, 2);
            // Hour fields have width 5 with 1 decimal, so -99.9 fills all five characters.
            Fields.Add("t_hrs",      FieldType.Number, 5, 1);
            Fields.Add("t_addlbr",   FieldType.Number, 9, 2);
            Fields.Add("t_discamt",  FieldType.Number, 9, 2);
            Fields.Add("t_mkupamt",  FieldType.Number, 9, 2);
            Fields.Add("t_gdiscamt", FieldType.Number, 9, 2);
            Fields.Add("tax_amt",    FieldType.Number, 9, 2);
            Fields.Add("nt_amt",     FieldType.Number, 9, 2);
            Fields.Add("nt_hrs",     FieldType.Number, 5, 1);
            Fields.Add("nt_addlbr",  FieldType.Number, 9, 2);
            Fields.Add("nt_disc",    FieldType.Number, 9, 2);
            Fields.Add("nt_mkup",    FieldType.Number, 9, 2);
            Fields.Add("nt_gdis",    FieldType.Number, 9, 2);
            Fields.Add("ttl_typamt", FieldType.Number, 9, 2);
            Fields.Add("ttl_hrs",    FieldType.Number, 5, 1);
            Fields.Add("ttl_amt",    FieldType.Number, 9, 2);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The Category and Description attributes from System.ComponentModel group and label the
        /// properties in designer-style property displays. Each description starts with the field
        /// key and its width.
        /// </summary>
        [Category("Subtotal"),
        Description("TTL_TYPE(4) - Total Group description (Labor, Parts, Additional Costs, Sublet) - refer to Cieca Code Table #20 for more details")]
        public string TotalType
        {
            get { return Fields["ttl_type"].ToString(); }
            set { Fields["ttl_type"].Value = value; }
        }

        [Category("Subtotal"),
        Description("TTL_TYPECD(4) - Sub Total Type - refer to Cieca Code Table #20 for more details")]
        public string TotalTypeCode
        {
            get { return Fields["ttl_typecd"].ToString(); }
            set { Fields["ttl_typecd"].Value = value; }
        }

        /// <summary>
        /// Numeric properties are nullable. The getter converts the stored field through
        /// ToNullableDecimal, and the setter passes the decimal? straight to the field's Value,
        /// null included.
        /// </summary>
        [Category("Subtotal - Subtotal Detail"),
        Description("T_AMT(9,2) - Total taxable amount (-99999.99)")]
        public decimal? TaxableAmount
        {
            get { return Fields["t_amt"].ToNullableDecimal(); }
            set { Fields["t_amt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("T_HRS(5,1) - Total taxable labor hours (-99.9)")]
        public decimal? TaxableHours
        {
            get { return Fields["t_hrs"].ToNullableDecimal(); }
            set { Fields["t_hrs"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("T_ADDLBR(9,2) - Total taxable additional labor amount (-99999.99)")]
        public decimal? TaxableAdditionalLaborAmount
        {
            get { return Fields["t_addlbr"].ToNullableDecimal(); }
            set { Fields["t_addlbr"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("T_DISCAMT(9,2) - Total taxable discount amount (-99999.99)")]
        public decimal? TaxableDiscountAmount
        {
            get { return Fields["t_discamt"].ToNullableDecimal(); }
            set { Fields["t_discamt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("T_MKUPAMT(9,2) - Total taxable mark-up amount (-99999.99)")]
        public decimal? TaxableMarkupAmount
        {
            get { return Fields["t_mkupamt"].ToNullableDecimal(); }
            set { Fields["t_mkupamt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("T_GDISCAMT(9,2) - Total taxable glass discount amount (-99999.99)")]
        public decimal? TaxableGlassDiscountAmount
        {
            get { return Fields["t_gdiscamt"].ToNullableDecimal(); }
            set { Fields["t_gdiscamt"].Value = value; }
        }

        /// <summary>
        /// TaxAmount is a separate field from TotalTypeTaxAmount (ttl_typamt). Nothing in this
        /// class computes any total from the others; every value is only stored as given.
        /// </summary>
        [Category("Subtotal - Subtotal Detail"),
        Description("TAX_AMT(9,2) - Total amount of tax (-99999.99)")]
        public decimal? TaxAmount
        {
            get { return Fields["tax_amt"].ToNullableDecimal(); }
            set { Fields["tax_amt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_AMT(9,2) - Total non-taxable amount (-99999.99)")]
        public decimal? NonTaxableAmount
        {
            get { return Fields["nt_amt"].ToNullableDecimal(); }
            set { Fields["nt_amt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_HRS(5,1) - Total non-taxable hours (-99.9)")]
        public decimal? NonTaxableHours
        {
            get { return Fields["nt_hrs"].ToNullableDecimal(); }
            set { Fields["nt_hrs"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_ADDLBR(9,2) - Total non-taxable additional labor amount (-99999.99)")]
        public decimal? NonTaxableAdditionalLaborAmount
        {
            get { return Fields["nt_addlbr"].ToNullableDecimal(); }
            set { Fields["nt_addlbr"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_DISC(9,2) - Total non-taxable discount amount (-99999.99)")]
        public decimal? NonTaxableDiscountAmount
        {
            get { return Fields["nt_disc"].ToNullableDecimal(); }
            set { Fields["nt_disc"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_MKUP(9,2) - Total non-taxable mark-up amount (-99999.99)")]
        public decimal? NonTaxableMarkupAmount
        {
            get { return Fields["nt_mkup"].ToNullableDecimal(); }
            set { Fields["nt_mkup"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("NT_GDIS(9,2) - Total non-taxable glass discount amount (-99999.99)")]
        public decimal? NonTaxableGlassDiscountAmount
        {
            get { return Fields["nt_gdis"].ToNullableDecimal(); }
            set { Fields["nt_gdis"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("TTL_TYPAMT(9,2) - Total Type's tax amount (-99999.99)")]
        public decimal? TotalTypeTaxAmount
        {
            get { return Fields["ttl_typamt"].ToNullableDecimal(); }
            set { Fields["ttl_typamt"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("TTL_HRS(5,1) - Total Type's hours (-99.9)")]
        public decimal? TotalTypeHours
        {
            get { return Fields["ttl_hrs"].ToNullableDecimal(); }
            set { Fields["ttl_hrs"].Value = value; }
        }

        [Category("Subtotal - Subtotal Detail"),
        Description("TTL_AMT(9,2) - Total Type's amount (-99999.99)")]
        public decimal? TotalTypeAmount
        {
            get { return Fields["ttl_amt"].ToNullableDecimal(); }
            set { Fields["ttl_amt"].Value = value; }
        }

        #endregion

        #region XML Methods

        /// <summary>
        /// Supplies "stl" from the nested tag class. WriteXml writes only the row element and never
        /// this root name.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Reads a row only when the reader is positioned on a "row" element. On any other node it
        /// returns without consuming input, and the properties keep their current values.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Steps inside the row. Each later call passes no element name, so the values are
                // taken by position. These assignments must stay in the same order as the writes
                // in WriteXml, or values land in the wrong properties.
                xmlReader.ReadStartElement();
                TotalType                       = XmlUtility.ReadElementString(xmlReader);
                TotalTypeCode                   = XmlUtility.ReadElementString(xmlReader);
                // Numeric text is converted by EmsConverter.ToNullableDecimal. The two code fields
                // above are kept as plain strings.
                TaxableAmount                   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableHours                    = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableAdditionalLaborAmount    = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableDiscountAmount           = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableMarkupAmount             = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxableGlassDiscountAmount      = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TaxAmount                       = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableAmount                = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableHours                 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableAdditionalLaborAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableDiscountAmount        = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableMarkupAmount          = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                NonTaxableGlassDiscountAmount   = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TotalTypeTaxAmount              = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TotalTypeHours                  = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                TotalTypeAmount                 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Consumes the closing row tag, leaving the reader past this row.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes one complete row element with all eighteen children. Every property is written on
        /// each call, whatever text XmlConverter.ToText gives for a null value.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // Code fields are written as their strings directly, while numeric ones go through
            // XmlConverter.ToText first.
            xmlWriter.WriteElementString(XmlTag.TTL_TYPE,       TotalType);
            xmlWriter.WriteElementString(XmlTag.TTL_TYPECD,     TotalTypeCode);
            xmlWriter.WriteElementString(XmlTag.T_AMT,          XmlConverter.ToText(TaxableAmount));
            xmlWriter.WriteElementString(XmlTag.T_HRS,          XmlConverter.ToText(TaxableHours));
            xmlWriter.WriteElementString(XmlTag.T_ADDLBR,       XmlConverter.ToText(TaxableAdditionalLaborAmount));
            xmlWriter.WriteElementString(XmlTag.T_DISCAMT,      XmlConverter.ToText(TaxableDiscountAmount));
            xmlWriter.WriteElementString(XmlTag.T_MKUPAMT,      XmlConverter.ToText(TaxableMarkupAmount));
            xmlWriter.WriteElementString(XmlTag.T_GDISCAMT,     XmlConverter.ToText(TaxableGlassDiscountAmount));
            xmlWriter.WriteElementString(XmlTag.TAX_AMT,        XmlConverter.ToText(TaxAmount));
            xmlWriter.WriteElementString(XmlTag.NT_AMT,         XmlConverter.ToText(NonTaxableAmount));
            xmlWriter.WriteElementString(XmlTag.NT_HRS,         XmlConverter.ToText(NonTaxableHours));
            xmlWriter.WriteElementString(XmlTag.NT_ADDLBR,      XmlConverter.ToText(NonTaxableAdditionalLaborAmount));
            xmlWriter.WriteElementString(XmlTag.NT_DISC,        XmlConverter.ToText(NonTaxableDiscountAmount));
            xmlWriter.WriteElementString(XmlTag.NT_MKUP,        XmlConverter.ToText(NonTaxableMarkupAmount));
            xmlWriter.WriteElementString(XmlTag.NT_GDIS,        XmlConverter.ToText(NonTaxableGlassDiscountAmount));
            xmlWriter.WriteElementString(XmlTag.TTL_TYPAMT,     XmlConverter.ToText(TotalTypeTaxAmount));
            xmlWriter.WriteElementString(XmlTag.TTL_HRS,        XmlConverter.ToText(TotalTypeHours));
            xmlWriter.WriteElementString(XmlTag.TTL_AMT,        XmlConverter.ToText(TotalTypeAmount));
            // Closes the row element opened at the start of this method.
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region XmlTag (Nested Type)

        /// <summary>
        /// Element names for the XML form. Each child name is the same text as the field key
        /// registered in the constructor, but the two are separate literals and must be changed
        /// together.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Root name returned by XmlTagRoot. ReadXml and WriteXml do not use it themselves.
            /// </summary>
            public const string ROOT        = "stl";
            public const string ROW         = "row";
            public const string TTL_TYPE    = "ttl_type";
            public const string TTL_TYPECD  = "ttl_typecd";
            public const string T_AMT       = "t_amt";
            public const string T_HRS       = "t_hrs";
            public const string T_ADDLBR    = "t_addlbr";
            public const string T_DISCAMT   = "t_discamt";
            public const string T_MKUPAMT   = "t_mkupamt";
            public const string T_GDISCAMT  = "t_gdiscamt";
            public const string TAX_AMT     = "tax_amt";
            public const string NT_AMT      = "nt_amt";
            public const string NT_HRS      = "nt_hrs";
            public const string NT_ADDLBR   = "nt_addlbr";
            public const string NT_DISC     = "nt_disc";
            public const string NT_MKUP     = "nt_mkup";
            public const string NT_GDIS     = "nt_gdis";
            public const string TTL_TYPAMT  = "ttl_typamt";
            public const string TTL_HRS     = "ttl_hrs";
            public const string TTL_AMT     = "ttl_amt";
        }

        #endregion
    }
}
