/*
 * Holds one vehicle record of twenty-eight fields, registered by name in the inherited field
 * collection that the typed properties read and write. Of these, twenty-three are Character
 * fields, three are Memo fields and two are one-digit Number fields. String properties read
 * through the field's ToString and store assigned strings directly, while the two numeric ones use
 * Int64?. ReadXml fills the properties from a row element in a fixed positional order, and
 * WriteXml writes them back as children of a row in that same order. The constructor keys, the
 * XmlTag constants and both serialization sequences are parallel lists that must change together.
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
  /// Vehicle record type. Storage is the Fields collection from XBaseFileRecordBase, and each
  /// property is a typed view over one entry of it.
  /// </summary>
  public class Ems26Vehicle : XBaseFileRecordBase
  {
    /// <summary>
    /// Passes true to the base constructor, whereas Ems26Total passes false; the meaning of that
    /// flag is defined in XBaseFileRecordBase. Each Add call then registers a key, a type and two
    /// size arguments.
    /// </summary>
    public Ems26Vehicle()
      : base(true)
    {
      // The size argument of each Character field equals the number in its property's description.
      // For example, impact_1 is 2 wide for one NN code. impact_2 is 30 wide, which fits the up to
      // fifteen two-character codes its description allows (15 x 2 = 30).
      Fields.Add("impact_1",  FieldType.Character,    2,  0);
      Fields.Add("impact_2",  FieldType.Character,    30, 0);
      // Memo type with size 10, matching DMG_MEMO(10) in the description. The property over it is
      // still a plain String.
      Fields.Add("dmg_memo",  FieldType.Memo,         10, 0);
      Fields.Add("db_v_code", FieldType.Character,    7,  0);
      Fields.Add("plate_no",  FieldType.Character,    10, 0);
      Fields.Add("plate_st",  FieldType.Character,    2,  0);
      Fields.Add("v_vin",     FieldType.Character,    25, 0);
      Fields.Add("v_cond",    FieldType.Character,    2,  0);
      // 4 characters, matching the MMYY layout in the description. The value stays a string, and
      // this class does not check it.
      Fields.Add("v_prod_dt", FieldType.Character,    4,  0);
      // Only 2 characters, so the model year is kept as a two-digit string with no century in this
      // record.
      Fields.Add("v_model_yr",FieldType.Character,    2,  0);
      Fields.Add("v_makecode",FieldType.Character,    12, 0);
      Fields.Add("v_makedesc",FieldType.Character,    20, 0);
      Fields.Add("v_model",   FieldType.Character,    50, 0);
      Fields.Add("v_type",    FieldType.Character,    2,  0);
      Fields.Add("v_bstyle",  FieldType.Character,    20, 0);
      Fields.Add("v_trimcode",FieldType.Character,    20, 0);
      Fields.Add("trim_color",FieldType.Character,    20, 0);
      Fields.Add("v_mldgcode",FieldType.Character,    20, 0);
      Fields.Add("v_engine",  FieldType.Character,    20, 0);
      // Mileage is a 6-character string rather than a number, so readings up to 999999 fit and no
      // numeric parsing happens on read or write.
      Fields.Add("v_mileage", FieldType.Character,    6,  0);
      // A Memo whose description shows repeated entries, each ended by a carriage return. The
      // property keeps the whole list as one string and does no splitting.
      Fields.Add("v_options", FieldType.Memo,         10, 0);
      Fields.Add("v_color",   FieldType.Character,    20, 0);
      // v_tone and v_stage are the only Number fields here. With width 1 and no decimals, each
      // holds a single digit, and both surface as Int64? instead of String.
      Fields.Add("v_tone",    FieldType.Number,       1,  0);
      Fields.Add("v_stage",   FieldType.Number,       1,  0);
      Fields.Add("paint_cd1", FieldType.Character,    15, 0);
      Fields.Add("paint_cd2", FieldType.Character,    15, 0);
      Fields.Add("paint_cd3", FieldType.Character,    15, 0);
      Fields.Add("v_memo",    FieldType.Memo,         10, 0);
    }
    /// <summary>
    /// Each String property reads its field through ToString and writes by assigning the string to
    /// the field's Value. The quoted key must match the Fields.Add name in the constructor exactly,
    /// since nothing else links them.
    /// </summary>
    [System.ComponentModel.Description("IMPACT_1(2) - Code for the Vehicle's Primary Area of Impact Format: NN (Times: 0-1) - refer to Cieca Code Table #10 for more details")]
    [System.ComponentModel.Category("Vehicle - Claim Related")]
    public String PrimaryPointofImpact
    {
        get { return this.Fields["impact_1"].ToString(); }
        set { this.Fields["impact_1"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Claim Related")]
    [System.ComponentModel.Description("IMPACT_2(30) - Codes for the Vehicle's Secondary Area of Impact Format: NN (Times: 0-15) - refer to Cieca Code Table #10 for more details")]
    public String SecondaryPointofImpact
    {
        get { return this.Fields["impact_2"].ToString(); }
        set { this.Fields["impact_2"].Value = value; }
    }
    [System.ComponentModel.Description("DMG_MEMO(10) - Damage notes")]
    [System.ComponentModel.Category("Vehicle - Claim Related")]
    public String DamageMemo
    {
        get { return this.Fields["dmg_memo"].ToString(); }
        set { this.Fields["dmg_memo"].Value = value; }
    }
    [System.ComponentModel.Description("DB_V_CODE(7) - Database Vendor's vehicle information reference code")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String DatabaseVehicleCode
    {
        get { return this.Fields["db_v_code"].ToString(); }
        set { this.Fields["db_v_code"].Value = value; }
    }
    [System.ComponentModel.Description("PLATE_NO(10) - Vehicle license plate/tag number")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String LicensePlateNumber
    {
        get { return this.Fields["plate_no"].ToString(); }
        set { this.Fields["plate_no"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("PLATE_ST(2) - Vehicle license plate state/province")]
    public String LicensePlateStateProvince
    {
        get { return this.Fields["plate_st"].ToString(); }
        set { this.Fields["plate_st"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_VIN(25) - Vehicle Identification Number")]
    public String VIN
    {
        get { return this.Fields["v_vin"].ToString(); }
        set { this.Fields["v_vin"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_COND(2) - Vehicle condition - refer to Cieca Code Table #11 for more details")]
    public String VehicleCondition
    {
        get { return this.Fields["v_cond"].ToString(); }
        set { this.Fields["v_cond"].Value = value; }
    }
    [System.ComponentModel.Description("V_PROD_DT(4) - Vehicle production date (MMYY)")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String ProductionDate
    {
        get { return this.Fields["v_prod_dt"].ToString(); }
        set { this.Fields["v_prod_dt"].Value = value; }
    }
    /// <summary>
    /// Year maps to v_model_yr, the two-character model year, not to a full calendar year.
    /// </summary>
    [System.ComponentModel.Description("V_MODEL_YR(2) - Vehicle model year")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String Year
    {
        get { return this.Fields["v_model_yr"].ToString(); }
        set { this.Fields["v_model_yr"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_MAKECODE(12) - Vehicle make code as defined by Information provider")]
    public String MakeCode
    {
        get { return this.Fields["v_makecode"].ToString(); }
        set { this.Fields["v_makecode"].Value = value; }
    }
    [System.ComponentModel.Description("V_MAKEDESC(20) - Vehicle make description")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String MakeDescription
    {
        get { return this.Fields["v_makedesc"].ToString(); }
        set { this.Fields["v_makedesc"].Value = value; }
    }
    [System.ComponentModel.Description("V_MODEL(50) - Vehicle model description/name")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String Model
    {
        get { return this.Fields["v_model"].ToString(); }
        set { this.Fields["v_model"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_TYPE(2) - Vehicle type/category - refer to Cieca Code Table #13 for more details")]
    public String VehicleType
    {
        get { return this.Fields["v_type"].ToString(); }
        set { this.Fields["v_type"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_BSTYLE(20) - Vehicle body style")]
    public String BodyStyle
    {
        get { return this.Fields["v_bstyle"].ToString(); }
        set { this.Fields["v_bstyle"].Value = value; }
    }
    [System.ComponentModel.Description("V_TRIMCODE(20) - Vehicle trim code")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String TrimCode
    {
        get { return this.Fields["v_trimcode"].ToString(); }
        set { this.Fields["v_trimcode"].Value = value; }
    }
    [System.ComponentModel.Description("TRIM_COLOR(20) - Vehicle trim color")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String TrimColor
    {
        get { return this.Fields["trim_color"].ToString(); }
        set { this.Fields["trim_color"].Value = value; }
    }
    [System.ComponentModel.Description("V_MLDGCODE(20) - Vehicle molding code")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public String MoldingCode
    {
        get { return this.Fields["v_mldgcode"].ToString(); }
        set { this.Fields["v_mldgcode"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_ENGINE(20) - Vehicle engine size (e.g. 4 or 6 cylinder)")]
    public String EngineSize
    {
        get { return this.Fields["v_engine"].ToString(); }
        set { this.Fields["v_engine"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_MILEAGE(6) - Vehicle odometer reading")]
    public String Mileage
    {
        get { return this.Fields["v_mileage"].ToString(); }
        set { this.Fields["v_mileage"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_OPTIONS(10) - Vehicle options (list) Format: \"XXXXXX;XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX <CR>\" (Times:  0-n)")]
    public String OptionsList
    {
        get { return this.Fields["v_options"].ToString(); }
        set { this.Fields["v_options"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Identification")]
    [System.ComponentModel.Description("V_COLOR(20) - Vehicle exterior color")]
    public String Color
    {
        get { return this.Fields["v_color"].ToString(); }
        set { this.Fields["v_color"].Value = value; }
    }
    /// <summary>
    /// ToneIndicator sits in the Identification category while its sibling PaintStageIndicator sits
    /// under Paint. The Category attribute only groups properties in designers and has no effect on
    /// storage or XML.
    /// </summary>
    [System.ComponentModel.Description("V_TONE(1) - Number of paint tones on vehicle (e.g. 2 or 3, etc.)")]
    [System.ComponentModel.Category("Vehicle - Identification")]
    public Int64? ToneIndicator
    {
        // Reads the stored field as Int64? through ToNullableInt64, and the setter stores the
        // nullable value as given.
        get { return this.Fields["v_tone"].ToNullableInt64(); }
        set { this.Fields["v_tone"].Value = value; }
    }
    [System.ComponentModel.Description("V_STAGE(1) - Number of paint stages on vehicle (e.g. 2 or 3, etc)")]
    [System.ComponentModel.Category("Vehicle - Paint")]
    public Int64? PaintStageIndicator
    {
        get { return this.Fields["v_stage"].ToNullableInt64(); }
        set { this.Fields["v_stage"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Paint")]
    [System.ComponentModel.Description("PAINT_CD1(15) - OEM paint code or color")]
    public String PaintCode1
    {
        get { return this.Fields["paint_cd1"].ToString(); }
        set { this.Fields["paint_cd1"].Value = value; }
    }
    [System.ComponentModel.Description("PAINT_CD2(15) - OEM paint code or color")]
    [System.ComponentModel.Category("Vehicle - Paint")]
    public String PaintCode2
    {
        get { return this.Fields["paint_cd2"].ToString(); }
        set { this.Fields["paint_cd2"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Paint")]
    [System.ComponentModel.Description("PAINT_CD3(15) - OEM paint code or color")]
    public String PaintCode3
    {
        get { return this.Fields["paint_cd3"].ToString(); }
        set { this.Fields["paint_cd3"].Value = value; }
    }
    [System.ComponentModel.Category("Vehicle - Miscellaneous")]
    [System.ComponentModel.Description("V_MEMO(10) - Vehicle notes")]
    public String VehicleMemo
    {
        get { return this.Fields["v_memo"].ToString(); }
        set { this.Fields["v_memo"].Value = value; }
    }
    #region XML Related Constructs

    // Constants
    private class XmlTag
    {
      /// <summary>
      /// XmlTagRoot returns ROOT. ReadXml and WriteXml handle only ROW and never touch ROOT.
      /// </summary>
      public const string ROOT                 = "veh";
      public const string ROW                  = "row";

      /// <summary>
      /// These names equal the constructor's field keys. Only WriteXml uses them, because ReadXml
      /// takes the children by position without naming them.
      /// </summary>
      public const string IMPACT_1             = "impact_1";
      public const string IMPACT_2             = "impact_2";
      public const string DMG_MEMO             = "dmg_memo";
      public const string DB_V_CODE            = "db_v_code";
      public const string PLATE_NO             = "plate_no";
      public const string PLATE_ST             = "plate_st";
      public const string V_VIN                = "v_vin";
      public const string V_COND               = "v_cond";
      public const string V_PROD_DT            = "v_prod_dt";
      public const string V_MODEL_YR           = "v_model_yr";
      public const string V_MAKECODE           = "v_makecode";
      public const string V_MAKEDESC           = "v_makedesc";
      public const string V_MODEL              = "v_model";
      public const string V_TYPE               = "v_type";
      public const string V_BSTYLE             = "v_bstyle";
      public const string V_TRIMCODE           = "v_trimcode";
      public const string TRIM_COLOR           = "trim_color";
      public const string V_MLDGCODE           = "v_mldgcode";
      public const string V_ENGINE             = "v_engine";
      public const string V_MILEAGE            = "v_mileage";
      public const string V_OPTIONS            = "v_options";
      public const string V_COLOR              = "v_color";
      public const string V_TONE               = "v_tone";
      public const string V_STAGE              = "v_stage";
      public const string PAINT_CD1            = "paint_cd1";
      public const string PAINT_CD2            = "paint_cd2";
      public const string PAINT_CD3            = "paint_cd3";
      public const string V_MEMO               = "v_memo";
    }

    // Properties
    public override string XmlTagRoot
    {
      // Lets code that holds this record as an XBaseFileRecordBase obtain the root element name
      // for vehicles.
      get { return XmlTag.ROOT; }
    }

    // Methods - Public
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // Runs only when the reader is on a row element. For any other node it returns at once,
      // reading nothing and assigning nothing.
      if ( xmlReader.Name == XmlTag.ROW ) {
        // Consumes the row's start tag so that the reads below start at its content.
        xmlReader.ReadStartElement();
        // The assignments follow the constructor order and the WriteXml order exactly.
        // ReadElementString gets no element name, so each property is bound to its position, and
        // moving any line shifts values into neighbouring properties. String fields are assigned
        // as read, without conversion.
        PrimaryPointofImpact                  = XmlUtility.ReadElementString(xmlReader);
        SecondaryPointofImpact                = XmlUtility.ReadElementString(xmlReader);
        DamageMemo                            = XmlUtility.ReadElementString(xmlReader);
        DatabaseVehicleCode                   = XmlUtility.ReadElementString(xmlReader);
        LicensePlateNumber                    = XmlUtility.ReadElementString(xmlReader);
        LicensePlateStateProvince             = XmlUtility.ReadElementString(xmlReader);
        VIN                                   = XmlUtility.ReadElementString(xmlReader);
        VehicleCondition                      = XmlUtility.ReadElementString(xmlReader);
        ProductionDate                        = XmlUtility.ReadElementString(xmlReader);
        Year                                  = XmlUtility.ReadElementString(xmlReader);
        MakeCode                              = XmlUtility.ReadElementString(xmlReader);
        MakeDescription                       = XmlUtility.ReadElementString(xmlReader);
        Model                                 = XmlUtility.ReadElementString(xmlReader);
        VehicleType                           = XmlUtility.ReadElementString(xmlReader);
        BodyStyle                             = XmlUtility.ReadElementString(xmlReader);
        TrimCode                              = XmlUtility.ReadElementString(xmlReader);
        TrimColor                             = XmlUtility.ReadElementString(xmlReader);
        MoldingCode                           = XmlUtility.ReadElementString(xmlReader);
        EngineSize                            = XmlUtility.ReadElementString(xmlReader);
        Mileage                               = XmlUtility.ReadElementString(xmlReader);
        OptionsList                           = XmlUtility.ReadElementString(xmlReader);
        Color                                 = XmlUtility.ReadElementString(xmlReader);
        // Only these two values are converted, through EmsConverter.ToNullableInt64, because their
        // properties are Int64?. Their text was produced by XmlConverter.ToText in WriteXml, so
        // the two converters must agree on the format, including the form used for null.
        ToneIndicator                         = EmsConverter.ToNullableInt64( XmlUtility.ReadElementString(xmlReader) );
        PaintStageIndicator                   = EmsConverter.ToNullableInt64( XmlUtility.ReadElementString(xmlReader) );
        PaintCode1                            = XmlUtility.ReadElementString(xmlReader);
        PaintCode2                            = XmlUtility.ReadElementString(xmlReader);
        PaintCode3                            = XmlUtility.ReadElementString(xmlReader);
        VehicleMemo                           = XmlUtility.ReadElementString(xmlReader);

        // ReadEndElement throws an XmlException unless the reader is on an end tag. A row whose
        // content the twenty-eight reads above have not consumed up to its end tag fails here.
        xmlReader.ReadEndElement();
      }
    }

    /// <summary>
    /// Emits one row with all twenty-eight fields as children, in the positional order ReadXml
    /// depends on. Every field is written on each call, regardless of its value.
    /// </summary>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      xmlWriter.WriteStartElement(XmlTag.ROW);

      // String properties go out as the field's ToString returns them. XmlWriter escapes markup
      // characters itself, so memo and description text needs no preparation here.
      xmlWriter.WriteElementString(XmlTag.IMPACT_1               , PrimaryPointofImpact);
      xmlWriter.WriteElementString(XmlTag.IMPACT_2               , SecondaryPointofImpact);
      xmlWriter.WriteElementString(XmlTag.DMG_MEMO               , DamageMemo);
      xmlWriter.WriteElementString(XmlTag.DB_V_CODE              , DatabaseVehicleCode);
      xmlWriter.WriteElementString(XmlTag.PLATE_NO               , LicensePlateNumber);
      xmlWriter.WriteElementString(XmlTag.PLATE_ST               , LicensePlateStateProvince);
      xmlWriter.WriteElementString(XmlTag.V_VIN                  , VIN);
      xmlWriter.WriteElementString(XmlTag.V_COND                 , VehicleCondition);
      xmlWriter.WriteElementString(XmlTag.V_PROD_DT              , ProductionDate);
      xmlWriter.WriteElementString(XmlTag.V_MODEL_YR             , Year);
      xmlWriter.WriteElementString(XmlTag.V_MAKECODE             , MakeCode);
      xmlWriter.WriteElementString(XmlTag.V_MAKEDESC             , MakeDescription);
      xmlWriter.WriteElementString(XmlTag.V_MODEL                , Model);
      xmlWriter.WriteElementString(XmlTag.V_TYPE                 , VehicleType);
      xmlWriter.WriteElementString(XmlTag.V_BSTYLE               , BodyStyle);
      xmlWriter.WriteElementString(XmlTag.V_TRIMCODE             , TrimCode);
      xmlWriter.WriteElementString(XmlTag.TRIM_COLOR             , TrimColor);
      xmlWriter.WriteElementString(XmlTag.V_MLDGCODE             , MoldingCode);
      xmlWriter.WriteElementString(XmlTag.V_ENGINE               , EngineSize);
      xmlWriter.WriteElementString(XmlTag.V_MILEAGE              , Mileage);
      xmlWriter.WriteElementString(XmlTag.V_OPTIONS              , OptionsList);
      xmlWriter.WriteElementString(XmlTag.V_COLOR                , Color);
      // These two numeric fields are the only ones converted on the write side.
      // XmlConverter.ToText turns them into text, and this pairs with the EmsConverter calls in
      // ReadXml.
      xmlWriter.WriteElementString(XmlTag.V_TONE                 , XmlConverter.ToText(ToneIndicator));
      xmlWriter.WriteElementString(XmlTag.V_STAGE                , XmlConverter.ToText(PaintStageIndicator));
      xmlWriter.WriteElementString(XmlTag.PAINT_CD1              , PaintCode1);
      xmlWriter.WriteElementString(XmlTag.PAINT_CD2              , PaintCode2);
      xmlWriter.WriteElementString(XmlTag.PAINT_CD3              , PaintCode3);
      xmlWriter.WriteElementString(XmlTag.V_MEMO                 , VehicleMemo);

      // Closes the row element opened by the single WriteStartElement above.
      xmlWriter.WriteEndElement();
    }
    #endregion
  }
}
