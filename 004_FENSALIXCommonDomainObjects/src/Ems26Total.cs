/*
 * Holds one totals record of fourteen monetary fields. Each is registered in the inherited field
 * collection as a Number with the size arguments 10 and 2, and the typed properties read and write
 * those fields. ReadXml fills the properties from a row element by reading its children one after
 * another in a fixed order. WriteXml emits the same fields as children of a row in that same
 * order. The constructor keys, the XmlTag constants and the two serialization sequences are
 * parallel lists, so adding, removing or reordering a field means changing all four together.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Totals record type. All storage sits in the Fields collection that comes from
  /// XBaseFileRecordBase, and each property below is a typed view over one entry of it.
  /// </summary>
  public class Ems26Total : XBaseFileRecordBase
  {
    /// <summary>
    /// Passes false to the base constructor, while Ems26Vehicle passes true; what that flag
    /// controls is defined in XBaseFileRecordBase. The Add calls then register each key the
    /// properties look up.
    /// </summary>
    public Ems26Total()
      : base(false)
    {
      // Every amount uses 10 and 2 as its size arguments, matching the (10,2) in its description.
      // The sample extreme -999999.99 is exactly 10 characters: a sign, six integer digits, a
      // point and two decimals.
      Fields.Add("g_ttl_amt",   FieldType.Number,   10, 2); 
      Fields.Add("g_bett_amt",  FieldType.Number,   10, 2); 
      Fields.Add("g_rpd_amt",   FieldType.Number,   10, 2); 
      Fields.Add("g_ded_amt",   FieldType.Number,   10, 2); 
      Fields.Add("g_cust_amt",  FieldType.Number,   10, 2); 
      Fields.Add("g_aa_amt",    FieldType.Number,   10, 2); 
      Fields.Add("n_ttl_amt",   FieldType.Number,   10, 2); 
      Fields.Add("prev_net",    FieldType.Number,   10, 2); 
      Fields.Add("supp_amt",    FieldType.Number,   10, 2); 
      Fields.Add("n_supp_amt",  FieldType.Number,   10, 2); 
      Fields.Add("g_upd_amt",   FieldType.Number,   10, 2); 
      Fields.Add("g_ttl_disc",  FieldType.Number,   10, 2); 
      Fields.Add("g_tax",       FieldType.Number,   10, 2); 
      Fields.Add("gst_amt",     FieldType.Number,   10, 2); 
    }
    /// <summary>
    /// Every property here follows one pattern. The getter converts the stored field to Decimal?
    /// through ToNullableDecimal, and the setter assigns the nullable value straight to the field's
    /// Value. The quoted key must equal the name passed to Fields.Add, since nothing else ties the
    /// property to its field.
    /// </summary>
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("G_TTL_AMT(10,2) - Gross total amount (-999999.99)")]
    public Decimal? GrossTotalAmount
    {
        get { return this.Fields["g_ttl_amt"].ToNullableDecimal(); }
        set { this.Fields["g_ttl_amt"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("G_BETT_AMT(10,2) - Gross betterment amount (-999999.99)")]
    public Decimal? GrossBettermentAmount
    {
        get { return this.Fields["g_bett_amt"].ToNullableDecimal(); }
        set { this.Fields["g_bett_amt"].Value = value; }
    }
    [System.ComponentModel.Description("G_RPD_AMT(10,2) - Gross related prior damage amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? GrossRelatedPriorDamageAmount
    {
        get { return this.Fields["g_rpd_amt"].ToNullableDecimal(); }
        set { this.Fields["g_rpd_amt"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("G_DED_AMT(10,2) - Gross deductible amount (-999999.99)")]
    public Decimal? GrossDeductibleAmount
    {
        get { return this.Fields["g_ded_amt"].ToNullableDecimal(); }
        set { this.Fields["g_ded_amt"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("G_CUST_AMT(10,2) - Gross customer responsibility amount (-999999.99)")]
    public Decimal? GrossCustomerResponsibilityAmount
    {
        get { return this.Fields["g_cust_amt"].ToNullableDecimal(); }
        set { this.Fields["g_cust_amt"].Value = value; }
    }
    [System.ComponentModel.Description("G_AA_AMT(10,2) - Gross appearance allowance amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? GrossAppearanceAllowanceAmount
    {
        get { return this.Fields["g_aa_amt"].ToNullableDecimal(); }
        set { this.Fields["g_aa_amt"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("N_TTL_AMT(10,2) - Net total amount (-999999.99)")]
    public Decimal? NetTotalAmount
    {
        get { return this.Fields["n_ttl_amt"].ToNullableDecimal(); }
        set { this.Fields["n_ttl_amt"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("PREV_NET(10,2) - Previous net amount (-999999.99)")]
    public Decimal? PreviousNetAmount
    {
        get { return this.Fields["prev_net"].ToNullableDecimal(); }
        set { this.Fields["prev_net"].Value = value; }
    }
    /// <summary>
    /// The key supp_amt has no g_ prefix, yet it is exposed as the gross supplement and pairs with
    /// n_supp_amt as the net one. Search by the key rather than by the property name.
    /// </summary>
    [System.ComponentModel.Description("SUPP_AMT(10,2) - Total gross supplement amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? GrossSupplementAmount
    {
        get { return this.Fields["supp_amt"].ToNullableDecimal(); }
        set { this.Fields["supp_amt"].Value = value; }
    }
    [System.ComponentModel.Description("N_SUPP_AMT(10,2) - Total net supplement amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? NetSupplementAmount
    {
        get { return this.Fields["n_supp_amt"].ToNullableDecimal(); }
        set { this.Fields["n_supp_amt"].Value = value; }
    }
    [System.ComponentModel.Description("G_UPD_AMT(10,2) - Gross unrelated prior damage amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? GrossUnrelatedPriorDamageAmount
    {
        get { return this.Fields["g_upd_amt"].ToNullableDecimal(); }
        set { this.Fields["g_upd_amt"].Value = value; }
    }
    [System.ComponentModel.Description("G_TTL_DISC(10,2) - Gross total discount amount (-999999.99)")]
    [System.ComponentModel.Category("Gross & Net Totals")]
    public Decimal? GrossTotalDiscountAmount
    {
        get { return this.Fields["g_ttl_disc"].ToNullableDecimal(); }
        set { this.Fields["g_ttl_disc"].Value = value; }
    }
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("G_TAX(10,2) - Gross tax amount (-999999.99)")]
    public Decimal? GrossTaxAmount
    {
        get { return this.Fields["g_tax"].ToNullableDecimal(); }
        set { this.Fields["g_tax"].Value = value; }
    }
    /// <summary>
    /// The key gst_amt also lacks a g_ prefix, even though its property is GrossGstAmount.
    /// </summary>
    [System.ComponentModel.Category("Gross & Net Totals")]
    [System.ComponentModel.Description("GST_AMT(10,2) - Gross GST amount (-999999.99)")]
    public Decimal? GrossGstAmount
    {
        get { return this.Fields["gst_amt"].ToNullableDecimal(); }
        set { this.Fields["gst_amt"].Value = value; }
    }
    #region XML Related Constructs

    // Constants
    private class XmlTag
    {
        /// <summary>
        /// XmlTagRoot returns ROOT. Neither ReadXml nor WriteXml reads or writes ROOT; they handle
        /// only ROW.
        /// </summary>
        public const string ROOT                    = "ttl";
        public const string ROW                     = "row";

        /// <summary>
        /// These names repeat the constructor's field keys character for character. Only WriteXml
        /// uses them, because ReadXml takes the children by position and never passes a name.
        /// </summary>
        public const string G_TTL_AMT               = "g_ttl_amt";
        public const string G_BETT_AMT              = "g_bett_amt";
        public const string G_RPD_AMT               = "g_rpd_amt";
        public const string G_DED_AMT               = "g_ded_amt";
        public const string G_CUST_AMT              = "g_cust_amt";
        public const string G_AA_AMT                = "g_aa_amt";
        public const string N_TTL_AMT               = "n_ttl_amt";
        public const string PREV_NET                = "prev_net";
        public const string SUPP_AMT                = "supp_amt";
        public const string N_SUPP_AMT              = "n_supp_amt";
        public const string G_UPD_AMT               = "g_upd_amt";
        public const string G_TTL_DISC              = "g_ttl_disc";
        public const string G_TAX                   = "g_tax";
        public const string GST_AMT                 = "gst_amt";
    }

    // Properties
    public override string XmlTagRoot
    {
      // Lets code that holds this record as an XBaseFileRecordBase obtain the root element name
      // for totals.
      get { return XmlTag.ROOT; }
    }

    // Methods - Public
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // Acts only when the reader is on a row element. On any other node the method returns at
      // once, reads nothing and leaves every property as it was.
      if ( xmlReader.Name == XmlTag.ROW ) {
        // Consumes the row's start tag so that the reads below begin at its content.
        xmlReader.ReadStartElement();

        // No element name is given to ReadElementString, so each property is bound to its position
        // in this sequence. The order must stay identical to the order WriteXml writes, or values
        // land in neighbouring properties. Each text goes through EmsConverter.ToNullableDecimal
        // before the setter stores it.
        GrossTotalAmount                    = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossBettermentAmount               = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossRelatedPriorDamageAmount       = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossDeductibleAmount               = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossCustomerResponsibilityAmount   = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossAppearanceAllowanceAmount      = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        NetTotalAmount                      = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        PreviousNetAmount                   = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossSupplementAmount               = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        NetSupplementAmount                 = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossUnrelatedPriorDamageAmount     = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossTotalDiscountAmount            = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossTaxAmount                      = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        GrossGstAmount                      = EmsConverter.ToNullableDecimal( XmlUtility.ReadElementString(xmlReader) );
        // ReadEndElement throws an XmlException unless the reader is on an end tag. Input whose
        // row content the fourteen reads above have not consumed up to its end tag fails here.
        xmlReader.ReadEndElement();
      }
    }

    /// <summary>
    /// Writes one row element holding all fourteen amounts as children, in the order ReadXml
    /// depends on. Every field is written on each call, whatever its value.
    /// </summary>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      xmlWriter.WriteStartElement(XmlTag.ROW);

      // XmlConverter.ToText produces each element's text, and its output for null and for numbers
      // is what EmsConverter must parse back in ReadXml.
      xmlWriter.WriteElementString(XmlTag.G_TTL_AMT              , XmlConverter.ToText(GrossTotalAmount));
      xmlWriter.WriteElementString(XmlTag.G_BETT_AMT             , XmlConverter.ToText(GrossBettermentAmount));
      xmlWriter.WriteElementString(XmlTag.G_RPD_AMT              , XmlConverter.ToText(GrossRelatedPriorDamageAmount));
      xmlWriter.WriteElementString(XmlTag.G_DED_AMT              , XmlConverter.ToText(GrossDeductibleAmount));
      xmlWriter.WriteElementString(XmlTag.G_CUST_AMT             , XmlConverter.ToText(GrossCustomerResponsibilityAmount));
      xmlWriter.WriteElementString(XmlTag.G_AA_AMT               , XmlConverter.ToText(GrossAppearanceAllowanceAmount));
      xmlWriter.WriteElementString(XmlTag.N_TTL_AMT              , XmlConverter.ToText(NetTotalAmount));
      xmlWriter.WriteElementString(XmlTag.PREV_NET               , XmlConverter.ToText(PreviousNetAmount));
      xmlWriter.WriteElementString(XmlTag.SUPP_AMT               , XmlConverter.ToText(GrossSupplementAmount));
      xmlWriter.WriteElementString(XmlTag.N_SUPP_AMT             , XmlConverter.ToText(NetSupplementAmount));
      xmlWriter.WriteElementString(XmlTag.G_UPD_AMT              , XmlConverter.ToText(GrossUnrelatedPriorDamageAmount));
      xmlWriter.WriteElementString(XmlTag.G_TTL_DISC             , XmlConverter.ToText(GrossTotalDiscountAmount));
      xmlWriter.WriteElementString(XmlTag.G_TAX                  , XmlConverter.ToText(GrossTaxAmount));
      xmlWriter.WriteElementString(XmlTag.GST_AMT                , XmlConverter.ToText(GrossGstAmount));

      // Closes the row element opened by the single WriteStartElement above.
      xmlWriter.WriteEndElement();
    }
    #endregion
  }
}
