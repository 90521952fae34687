/*
 * Defines a fixed-layout record of six tax categories, each a two-character code followed by five
 * tiers of tier number, threshold, rate and surcharge, and moves it between a field collection and
 * XML. The constructor registers all 126 fields in one sequence with their widths and decimal
 * places. Every typed property reads and writes one of those fields by key, so the Fields
 * collection inherited from XBaseFileRecordBase is the only store of values. ReadXml fills the
 * properties from the children of a row element taken strictly by position, and WriteXml emits
 * them in that same sequence under tag names from the nested XmlTag class, whose texts equal the
 * field keys. The constructor, the properties, ReadXml, WriteXml and XmlTag must therefore agree
 * on one order and one set of names for a written row to read back into the same properties.
 */
using System.Xml;
using System.Xml.Serialization;

using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Exposes 126 properties in a fixed pattern. For each tax type n from 1 to 6 there is a string
    /// TaxTypen, then for each tier k from 1 to 5 a long? TaxTypenTierk and decimal?
    /// TaxTypenThresholdk, TaxTypenRatek and TaxTypenSurchargek. The class holds no values of its
    /// own: the properties, ReadXml and WriteXml all read and write through the same inherited
    /// field objects.
    /// </summary>
    public class Ems26TaxProfile : XBaseFileRecordBase
    {
        /// <summary>
        /// Registers every field before any property can be used, since each property indexes
        /// Fields by a key that must have been added here. Each Add passes the key, the field type,
        /// a width and a count of decimal places. The 126 calls follow the same sequence that
        /// ReadXml consumes and WriteXml emits. Adding, removing or moving a field here therefore
        /// calls for the same change in both methods, in XmlTag and in the property that reads the
        /// field.
        /// </summary>
        public Ems26TaxProfile()
            : base( false )
        {
            // Opens the first group at position 1 of the sequence with a Character field two
            // positions wide and no decimals, which TaxType1 reads back through ToString. Its key
            // has the same text as XmlTag.TAX_TYPE1 and as the literal in the property, and all
            // three must stay identical.
            Fields.Add( "tax_type1", FieldType.Character, 2, 0 );
            // Tier numbers are Number fields two positions wide with no decimals, so they hold at
            // most two digits. The Tierk properties read them as long?.
            Fields.Add( "ty1_tier1", FieldType.Number, 2, 0 );
            // Thresholds have seven positions and two decimals. The rate description shows that
            // (8,4) allows 999.9999, which counts the decimal point as a position. By the same
            // count, the largest threshold is 9999.99.
            Fields.Add( "ty1_thres1", FieldType.Number, 7, 2 );
            // Rates get eight positions and four decimals, which gives the 999.9999 range quoted
            // on the rate properties. A rate of 6.25 is within that range, while 1000 needs one
            // more whole digit than the field has.
            Fields.Add( "ty1_rate1", FieldType.Number, 8, 4 );
            // Surcharges use the threshold layout of seven positions and two decimals, so the same
            // 9999.99 ceiling applies to them.
            Fields.Add( "ty1_sur1", FieldType.Number, 7, 2 );
            // Tier 2 repeats the four widths of tier 1, and every tier of every group does the
            // same. That regularity gives each field a computable position: tier k of group n
            // starts at 21*(n-1) + 4*(k-1) + 2. For tier 2 of group 1 that is 0 + 4 + 2 = 6, which
            // is this call.
            Fields.Add( "ty1_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty1_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty1_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty1_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty1_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty1_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty1_sur4", FieldType.Number, 7, 2 );
            // Tier 5 is the last tier of group 1. Its four fields fill positions 18 to 21, closing
            // a block of 21 fields: one code plus five tiers of four.
            Fields.Add( "ty1_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty1_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty1_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty1_sur5", FieldType.Number, 7, 2 );
            // Group 2 starts at position 22, which is 21*1 + 1. It has the same two-position
            // Character code followed by five tiers laid out exactly as in group 1.
            Fields.Add( "tax_type2", FieldType.Character, 2, 0 );
            Fields.Add( "ty2_tier1", FieldType.Number, 2, 0 );
            Fields.Add( "ty2_thres1", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_rate1", FieldType.Number, 8, 4 );
            Fields.Add( "ty2_sur1", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty2_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty2_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty2_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty2_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty2_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty2_sur4", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty2_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty2_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty2_sur5", FieldType.Number, 7, 2 );
            // Group 3 starts at position 43. Its tier 2 rate falls at 43 + 1 + 4 + 2 = 50, the
            // same position from which ReadXml assigns TaxType3Rate2.
            Fields.Add( "tax_type3", FieldType.Character, 2, 0 );
            Fields.Add( "ty3_tier1", FieldType.Number, 2, 0 );
            Fields.Add( "ty3_thres1", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_rate1", FieldType.Number, 8, 4 );
            Fields.Add( "ty3_sur1", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty3_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty3_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty3_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty3_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty3_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty3_sur4", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty3_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty3_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty3_sur5", FieldType.Number, 7, 2 );
            // Group 4 starts at position 64, again as one code followed by twenty tier fields with
            // the widths shown for group 1.
            Fields.Add( "tax_type4", FieldType.Character, 2, 0 );
            Fields.Add( "ty4_tier1", FieldType.Number, 2, 0 );
            Fields.Add( "ty4_thres1", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_rate1", FieldType.Number, 8, 4 );
            Fields.Add( "ty4_sur1", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty4_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty4_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty4_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty4_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty4_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty4_sur4", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty4_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty4_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty4_sur5", FieldType.Number, 7, 2 );
            // Group 5 starts at position 85, which is 21*4 + 1.
            Fields.Add( "tax_type5", FieldType.Character, 2, 0 );
            Fields.Add( "ty5_tier1", FieldType.Number, 2, 0 );
            Fields.Add( "ty5_thres1", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_rate1", FieldType.Number, 8, 4 );
            Fields.Add( "ty5_sur1", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty5_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty5_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty5_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty5_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty5_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty5_sur4", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty5_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty5_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty5_sur5", FieldType.Number, 7, 2 );
            // Group 6 starts at position 106. With its twenty tier fields, the last Add (ty6_sur5)
            // lands at position 126, the total field count of the record.
            Fields.Add( "tax_type6", FieldType.Character, 2, 0 );
            Fields.Add( "ty6_tier1", FieldType.Number, 2, 0 );
            Fields.Add( "ty6_thres1", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_rate1", FieldType.Number, 8, 4 );
            Fields.Add( "ty6_sur1", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_tier2", FieldType.Number, 2, 0 );
            Fields.Add( "ty6_thres2", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_rate2", FieldType.Number, 8, 4 );
            Fields.Add( "ty6_sur2", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_tier3", FieldType.Number, 2, 0 );
            Fields.Add( "ty6_thres3", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_rate3", FieldType.Number, 8, 4 );
            Fields.Add( "ty6_sur3", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_tier4", FieldType.Number, 2, 0 );
            Fields.Add( "ty6_thres4", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_rate4", FieldType.Number, 8, 4 );
            Fields.Add( "ty6_sur4", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_tier5", FieldType.Number, 2, 0 );
            Fields.Add( "ty6_thres5", FieldType.Number, 7, 2 );
            Fields.Add( "ty6_rate5", FieldType.Number, 8, 4 );
            Fields.Add( "ty6_sur5", FieldType.Number, 7, 2 );
        }

        /// <summary>
        /// Reads the two-position code through ToString, because the field is of Character type and
        /// no numeric conversion applies; the setter passes the string to the field unchanged. The
        /// key literal is the only link between the property and its field, so it must match the
        /// name added in the constructor.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE1(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType1
        {
            get { return Fields["tax_type1"].ToString(); }
            set { Fields["tax_type1"].Value = value; }
        }

        /// <summary>
        /// Exposes each tier number as long?, converted through ToNullableInt64 on every get rather
        /// than cached. The result therefore always reflects the field's current contents,
        /// including values placed there by ReadXml. The setter stores the nullable value straight
        /// into Value.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType1Tier1
        {
            get { return Fields["ty1_tier1"].ToNullableInt64(); }
            set { Fields["ty1_tier1"].Value = value; }
        }

        /// <summary>
        /// Thresholds, rates and surcharges share one shape: a decimal? property whose getter
        /// converts through ToNullableDecimal on each call and whose setter writes Value directly.
        /// Only the key, and the width registered for that key in the constructor, differ between
        /// them.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType1Threshold1
        {
            get { return Fields["ty1_thres1"].ToNullableDecimal(); }
            set { Fields["ty1_thres1"].Value = value; }
        }

        /// <summary>
        /// The tier 1 rate is registered with four decimals, twice the precision of the threshold
        /// and surcharge beside it, matching the (8,4) layout added for ty1_rate1.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType1Rate1
        {
            get { return Fields["ty1_rate1"].ToNullableDecimal(); }
            set { Fields["ty1_rate1"].Value = value; }
        }

        /// <summary>
        /// The surcharge closes the four-property set of tier 1. The next tier begins with its own
        /// tier number property and shares no field with this one.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType1Surcharge1
        {
            get { return Fields["ty1_sur1"].ToNullableDecimal(); }
            set { Fields["ty1_sur1"].Value = value; }
        }        
        
        
        /// <summary>
        /// Tier 2 properties differ from tier 1 only in the digit at the end of each key. That
        /// digit alone ties a property to its field, so a copied block that keeps one digit
        /// unchanged would point two properties at the same field.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType1Tier2
        {
            get { return Fields["ty1_tier2"].ToNullableInt64(); }
            set { Fields["ty1_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType1Threshold2
        {
            get { return Fields["ty1_thres2"].ToNullableDecimal(); }
            set { Fields["ty1_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType1Rate2
        {
            get { return Fields["ty1_rate2"].ToNullableDecimal(); }
            set { Fields["ty1_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType1Surcharge2
        {
            get { return Fields["ty1_sur2"].ToNullableDecimal(); }
            set { Fields["ty1_sur2"].Value = value; }
        } 
        
        
        /// <summary>
        /// Tier 3 follows the same pattern. ReadXml fills TaxType1Tier3 from the 10th child of a
        /// row: one code and two full tiers of four come before it.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType1Tier3
        {
            get { return Fields["ty1_tier3"].ToNullableInt64(); }
            set { Fields["ty1_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType1Threshold3
        {
            get { return Fields["ty1_thres3"].ToNullableDecimal(); }
            set { Fields["ty1_thres3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType1Rate3
        {
            get { return Fields["ty1_rate3"].ToNullableDecimal(); }
            set { Fields["ty1_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType1Surcharge3
        {
            get { return Fields["ty1_sur3"].ToNullableDecimal(); }
            set { Fields["ty1_sur3"].Value = value; }
        } 
        
        
        /// <summary>
        /// The tier 4 tier number is the 14th child of a row, counted as 1 + 3*4 + 1.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType1Tier4
        {
            get { return Fields["ty1_tier4"].ToNullableInt64(); }
            set { Fields["ty1_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType1Threshold4
        {
            get { return Fields["ty1_thres4"].ToNullableDecimal(); }
            set { Fields["ty1_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType1Rate4
        {
            get { return Fields["ty1_rate4"].ToNullableDecimal(); }
            set { Fields["ty1_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType1Surcharge4
        {
            get { return Fields["ty1_sur4"].ToNullableDecimal(); }
            set { Fields["ty1_sur4"].Value = value; }
        } 
        
        
        /// <summary>
        /// The tier 5 tier number is at position 18. Its surcharge at position 21 ends the block
        /// for the first tax type.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType1Tier5
        {
            get { return Fields["ty1_tier5"].ToNullableInt64(); }
            set { Fields["ty1_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType1Threshold5
        {
            get { return Fields["ty1_thres5"].ToNullableDecimal(); }
            set { Fields["ty1_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType1Rate5
        {
            get { return Fields["ty1_rate5"].ToNullableDecimal(); }
            set { Fields["ty1_rate5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY1_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType1Surcharge5
        {
            get { return Fields["ty1_sur5"].ToNullableDecimal(); }
            set { Fields["ty1_sur5"].Value = value; }
        }                

        /// <summary>
        /// TaxType2 reads the code at position 22. Like TaxType1, it is the only string property in
        /// its group and uses ToString instead of a nullable conversion.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE2(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType2
        {
            get { return Fields["tax_type2"].ToString(); }
            set { Fields["tax_type2"].Value = value; }
        }

        /// <summary>
        /// From here the group 2 tier properties mirror group 1 with ty2 keys, and each getter
        /// reconverts the stored field every time it is called.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType2Tier1
        {
            get { return Fields["ty2_tier1"].ToNullableInt64(); }
            set { Fields["ty2_tier1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType2Threshold1
        {
            get { return Fields["ty2_thres1"].ToNullableDecimal(); }
            set { Fields["ty2_thres1"].Value = value; }
        }

        /// <summary>
        /// The setter checks nothing before writing Value, so the property places no bound of its
        /// own on the decimal it receives. The (8,4) width is known only to the field registered
        /// under ty2_rate1.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType2Rate1
        {
            get { return Fields["ty2_rate1"].ToNullableDecimal(); }
            set { Fields["ty2_rate1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType2Surcharge1
        {
            get { return Fields["ty2_sur1"].ToNullableDecimal(); }
            set { Fields["ty2_sur1"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType2Tier2
        {
            get { return Fields["ty2_tier2"].ToNullableInt64(); }
            set { Fields["ty2_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType2Threshold2
        {
            get { return Fields["ty2_thres2"].ToNullableDecimal(); }
            set { Fields["ty2_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType2Rate2
        {
            get { return Fields["ty2_rate2"].ToNullableDecimal(); }
            set { Fields["ty2_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType2Surcharge2
        {
            get { return Fields["ty2_sur2"].ToNullableDecimal(); }
            set { Fields["ty2_sur2"].Value = value; }
        }
        
        
        /// <summary>
        /// Group 2 tier 3 occupies positions 31 to 34: the code at 22, tier 1 at 23 to 26 and tier
        /// 2 at 27 to 30 come before it.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType2Tier3
        {
            get { return Fields["ty2_tier3"].ToNullableInt64(); }
            set { Fields["ty2_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType2Threshold3
        {
            get { return Fields["ty2_thres3"].ToNullableDecimal(); }
            set { Fields["ty2_thres3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType2Rate3
        {
            get { return Fields["ty2_rate3"].ToNullableDecimal(); }
            set { Fields["ty2_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType2Surcharge3
        {
            get { return Fields["ty2_sur3"].ToNullableDecimal(); }
            set { Fields["ty2_sur3"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType2Tier4
        {
            get { return Fields["ty2_tier4"].ToNullableInt64(); }
            set { Fields["ty2_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType2Threshold4
        {
            get { return Fields["ty2_thres4"].ToNullableDecimal(); }
            set { Fields["ty2_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType2Rate4
        {
            get { return Fields["ty2_rate4"].ToNullableDecimal(); }
            set { Fields["ty2_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType2Surcharge4
        {
            get { return Fields["ty2_sur4"].ToNullableDecimal(); }
            set { Fields["ty2_sur4"].Value = value; }
        }        
        
        
        /// <summary>
        /// Group 2 tier 5 occupies positions 39 to 42, the end of the second 21-field block.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType2Tier5
        {
            get { return Fields["ty2_tier5"].ToNullableInt64(); }
            set { Fields["ty2_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType2Threshold5
        {
            get { return Fields["ty2_thres5"].ToNullableDecimal(); }
            set { Fields["ty2_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType2Rate5
        {
            get { return Fields["ty2_rate5"].ToNullableDecimal(); }
            set { Fields["ty2_rate5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY2_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType2Surcharge5
        {
            get { return Fields["ty2_sur5"].ToNullableDecimal(); }
            set { Fields["ty2_sur5"].Value = value; }
        }

        /// <summary>
        /// TaxType3 at position 43 begins the third group. Its value is whatever string the
        /// Character field yields through ToString.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE3(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType3
        {
            get { return Fields["tax_type3"].ToString(); }
            set { Fields["tax_type3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType3Tier1
        {
            get { return Fields["ty3_tier1"].ToNullableInt64(); }
            set { Fields["ty3_tier1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType3Threshold1
        {
            get { return Fields["ty3_thres1"].ToNullableDecimal(); }
            set { Fields["ty3_thres1"].Value = value; }
        }

        /// <summary>
        /// TaxType3Rate1 reads position 46: the code is at 43, then the tier number at 44 and the
        /// threshold at 45.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType3Rate1
        {
            get { return Fields["ty3_rate1"].ToNullableDecimal(); }
            set { Fields["ty3_rate1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType3Surcharge1
        {
            get { return Fields["ty3_sur1"].ToNullableDecimal(); }
            set { Fields["ty3_sur1"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType3Tier2
        {
            get { return Fields["ty3_tier2"].ToNullableInt64(); }
            set { Fields["ty3_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType3Threshold2
        {
            get { return Fields["ty3_thres2"].ToNullableDecimal(); }
            set { Fields["ty3_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType3Rate2
        {
            get { return Fields["ty3_rate2"].ToNullableDecimal(); }
            set { Fields["ty3_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType3Surcharge2
        {
            get { return Fields["ty3_sur2"].ToNullableDecimal(); }
            set { Fields["ty3_sur2"].Value = value; }
        }
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType3Tier3
        {
            get { return Fields["ty3_tier3"].ToNullableInt64(); }
            set { Fields["ty3_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType3Threshold3
        {
            get { return Fields["ty3_thres3"].ToNullableDecimal(); }
            set { Fields["ty3_thres3"].Value = value; }
        }

        /// <summary>
        /// TaxType3Rate3 sits at position 54. Tier 2 covers 48 to 51, and tier 3 starts at 52 with
        /// its tier number, then its threshold at 53.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType3Rate3
        {
            get { return Fields["ty3_rate3"].ToNullableDecimal(); }
            set { Fields["ty3_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType3Surcharge3
        {
            get { return Fields["ty3_sur3"].ToNullableDecimal(); }
            set { Fields["ty3_sur3"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType3Tier4
        {
            get { return Fields["ty3_tier4"].ToNullableInt64(); }
            set { Fields["ty3_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType3Threshold4
        {
            get { return Fields["ty3_thres4"].ToNullableDecimal(); }
            set { Fields["ty3_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType3Rate4
        {
            get { return Fields["ty3_rate4"].ToNullableDecimal(); }
            set { Fields["ty3_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType3Surcharge4
        {
            get { return Fields["ty3_sur4"].ToNullableDecimal(); }
            set { Fields["ty3_sur4"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType3Tier5
        {
            get { return Fields["ty3_tier5"].ToNullableInt64(); }
            set { Fields["ty3_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType3Threshold5
        {
            get { return Fields["ty3_thres5"].ToNullableDecimal(); }
            set { Fields["ty3_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType3Rate5
        {
            get { return Fields["ty3_rate5"].ToNullableDecimal(); }
            set { Fields["ty3_rate5"].Value = value; }
        }

        /// <summary>
        /// TaxType3Surcharge5 at position 63 closes the third group, one position before TaxType4.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY3_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType3Surcharge5
        {
            get { return Fields["ty3_sur5"].ToNullableDecimal(); }
            set { Fields["ty3_sur5"].Value = value; }
        }        

        /// <summary>
        /// TaxType4 at position 64 opens the fourth group, keyed tax_type4 like its XmlTag
        /// constant.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE4(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType4
        {
            get { return Fields["tax_type4"].ToString(); }
            set { Fields["tax_type4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType4Tier1
        {
            get { return Fields["ty4_tier1"].ToNullableInt64(); }
            set { Fields["ty4_tier1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType4Threshold1
        {
            get { return Fields["ty4_thres1"].ToNullableDecimal(); }
            set { Fields["ty4_thres1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType4Rate1
        {
            get { return Fields["ty4_rate1"].ToNullableDecimal(); }
            set { Fields["ty4_rate1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType4Surcharge1
        {
            get { return Fields["ty4_sur1"].ToNullableDecimal(); }
            set { Fields["ty4_sur1"].Value = value; }
        }        
        
        
        /// <summary>
        /// Group 4 tier 2 spans positions 69 to 72: the code is at 64 and tier 1 covers 65 to 68.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType4Tier2
        {
            get { return Fields["ty4_tier2"].ToNullableInt64(); }
            set { Fields["ty4_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType4Threshold2
        {
            get { return Fields["ty4_thres2"].ToNullableDecimal(); }
            set { Fields["ty4_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType4Rate2
        {
            get { return Fields["ty4_rate2"].ToNullableDecimal(); }
            set { Fields["ty4_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType4Surcharge2
        {
            get { return Fields["ty4_sur2"].ToNullableDecimal(); }
            set { Fields["ty4_sur2"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType4Tier3
        {
            get { return Fields["ty4_tier3"].ToNullableInt64(); }
            set { Fields["ty4_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType4Threshold3
        {
            get { return Fields["ty4_thres3"].ToNullableDecimal(); }
            set { Fields["ty4_thres3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType4Rate3
        {
            get { return Fields["ty4_rate3"].ToNullableDecimal(); }
            set { Fields["ty4_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType4Surcharge3
        {
            get { return Fields["ty4_sur3"].ToNullableDecimal(); }
            set { Fields["ty4_sur3"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType4Tier4
        {
            get { return Fields["ty4_tier4"].ToNullableInt64(); }
            set { Fields["ty4_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType4Threshold4
        {
            get { return Fields["ty4_thres4"].ToNullableDecimal(); }
            set { Fields["ty4_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType4Rate4
        {
            get { return Fields["ty4_rate4"].ToNullableDecimal(); }
            set { Fields["ty4_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType4Surcharge4
        {
            get { return Fields["ty4_sur4"].ToNullableDecimal(); }
            set { Fields["ty4_sur4"].Value = value; }
        }        
        
        
        /// <summary>
        /// Group 4 tier 5 spans positions 81 to 84 and ends the fourth group.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType4Tier5
        {
            get { return Fields["ty4_tier5"].ToNullableInt64(); }
            set { Fields["ty4_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType4Threshold5
        {
            get { return Fields["ty4_thres5"].ToNullableDecimal(); }
            set { Fields["ty4_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType4Rate5
        {
            get { return Fields["ty4_rate5"].ToNullableDecimal(); }
            set { Fields["ty4_rate5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY4_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType4Surcharge5
        {
            get { return Fields["ty4_sur5"].ToNullableDecimal(); }
            set { Fields["ty4_sur5"].Value = value; }
        }        

        /// <summary>
        /// TaxType5 at position 85 opens the fifth group with the same string-through-ToString read
        /// as the other codes.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE5(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType5
        {
            get { return Fields["tax_type5"].ToString(); }
            set { Fields["tax_type5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType5Tier1
        {
            get { return Fields["ty5_tier1"].ToNullableInt64(); }
            set { Fields["ty5_tier1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType5Threshold1
        {
            get { return Fields["ty5_thres1"].ToNullableDecimal(); }
            set { Fields["ty5_thres1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType5Rate1
        {
            get { return Fields["ty5_rate1"].ToNullableDecimal(); }
            set { Fields["ty5_rate1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType5Surcharge1
        {
            get { return Fields["ty5_sur1"].ToNullableDecimal(); }
            set { Fields["ty5_sur1"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType5Tier2
        {
            get { return Fields["ty5_tier2"].ToNullableInt64(); }
            set { Fields["ty5_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType5Threshold2
        {
            get { return Fields["ty5_thres2"].ToNullableDecimal(); }
            set { Fields["ty5_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType5Rate2
        {
            get { return Fields["ty5_rate2"].ToNullableDecimal(); }
            set { Fields["ty5_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType5Surcharge2
        {
            get { return Fields["ty5_sur2"].ToNullableDecimal(); }
            set { Fields["ty5_sur2"].Value = value; }
        }
        
        
        /// <summary>
        /// Group 5 tier 3 spans positions 94 to 97: after the code at 85 come tier 1 at 86 to 89
        /// and tier 2 at 90 to 93.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType5Tier3
        {
            get { return Fields["ty5_tier3"].ToNullableInt64(); }
            set { Fields["ty5_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType5Threshold3
        {
            get { return Fields["ty5_thres3"].ToNullableDecimal(); }
            set { Fields["ty5_thres3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType5Rate3
        {
            get { return Fields["ty5_rate3"].ToNullableDecimal(); }
            set { Fields["ty5_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType5Surcharge3
        {
            get { return Fields["ty5_sur3"].ToNullableDecimal(); }
            set { Fields["ty5_sur3"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType5Tier4
        {
            get { return Fields["ty5_tier4"].ToNullableInt64(); }
            set { Fields["ty5_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType5Threshold4
        {
            get { return Fields["ty5_thres4"].ToNullableDecimal(); }
            set { Fields["ty5_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType5Rate4
        {
            get { return Fields["ty5_rate4"].ToNullableDecimal(); }
            set { Fields["ty5_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType5Surcharge4
        {
            get { return Fields["ty5_sur4"].ToNullableDecimal(); }
            set { Fields["ty5_sur4"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType5Tier5
        {
            get { return Fields["ty5_tier5"].ToNullableInt64(); }
            set { Fields["ty5_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType5Threshold5
        {
            get { return Fields["ty5_thres5"].ToNullableDecimal(); }
            set { Fields["ty5_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType5Rate5
        {
            get { return Fields["ty5_rate5"].ToNullableDecimal(); }
            set { Fields["ty5_rate5"].Value = value; }
        }

        /// <summary>
        /// TaxType5Surcharge5 at position 105 ends the fifth group.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY5_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType5Surcharge5
        {
            get { return Fields["ty5_sur5"].ToNullableDecimal(); }
            set { Fields["ty5_sur5"].Value = value; }
        }       

        /// <summary>
        /// TaxType6 at position 106 begins the last group. It is the sixth and final string
        /// property, and no code field follows it.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TAX_TYPE6(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.) - refer to Cieca Code Table #25 for more details")]
        public string TaxType6
        {
            get { return Fields["tax_type6"].ToString(); }
            set { Fields["tax_type6"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType6Tier1
        {
            get { return Fields["ty6_tier1"].ToNullableInt64(); }
            set { Fields["ty6_tier1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_THRES1(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType6Threshold1
        {
            get { return Fields["ty6_thres1"].ToNullableDecimal(); }
            set { Fields["ty6_thres1"].Value = value; }
        }

        /// <summary>
        /// TaxType6Rate1 reads position 109, after the code at 106, the tier number at 107 and the
        /// threshold at 108.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType6Rate1
        {
            get { return Fields["ty6_rate1"].ToNullableDecimal(); }
            set { Fields["ty6_rate1"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_SUR1(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType6Surcharge1
        {
            get { return Fields["ty6_sur1"].ToNullableDecimal(); }
            set { Fields["ty6_sur1"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType6Tier2
        {
            get { return Fields["ty6_tier2"].ToNullableInt64(); }
            set { Fields["ty6_tier2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_THRES2(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType6Threshold2
        {
            get { return Fields["ty6_thres2"].ToNullableDecimal(); }
            set { Fields["ty6_thres2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType6Rate2
        {
            get { return Fields["ty6_rate2"].ToNullableDecimal(); }
            set { Fields["ty6_rate2"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_SUR2(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType6Surcharge2
        {
            get { return Fields["ty6_sur2"].ToNullableDecimal(); }
            set { Fields["ty6_sur2"].Value = value; }
        }
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType6Tier3
        {
            get { return Fields["ty6_tier3"].ToNullableInt64(); }
            set { Fields["ty6_tier3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_THRES3(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType6Threshold3
        {
            get { return Fields["ty6_thres3"].ToNullableDecimal(); }
            set { Fields["ty6_thres3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType6Rate3
        {
            get { return Fields["ty6_rate3"].ToNullableDecimal(); }
            set { Fields["ty6_rate3"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_SUR3(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType6Surcharge3
        {
            get { return Fields["ty6_sur3"].ToNullableDecimal(); }
            set { Fields["ty6_sur3"].Value = value; }
        }        
        
        
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType6Tier4
        {
            get { return Fields["ty6_tier4"].ToNullableInt64(); }
            set { Fields["ty6_tier4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_THRES4(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType6Threshold4
        {
            get { return Fields["ty6_thres4"].ToNullableDecimal(); }
            set { Fields["ty6_thres4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType6Rate4
        {
            get { return Fields["ty6_rate4"].ToNullableDecimal(); }
            set { Fields["ty6_rate4"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_SUR4(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType6Surcharge4
        {
            get { return Fields["ty6_sur4"].ToNullableDecimal(); }
            set { Fields["ty6_sur4"].Value = value; }
        }        
        
        
        /// <summary>
        /// Tier 5 of group 6 is the last tier in the record and covers positions 123 to 126.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public long? TaxType6Tier5
        {
            get { return Fields["ty6_tier5"].ToNullableInt64(); }
            set { Fields["ty6_tier5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_THRES5(7,2) - Tax Threshold for Tax tier")]
        public decimal? TaxType6Threshold5
        {
            get { return Fields["ty6_thres5"].ToNullableDecimal(); }
            set { Fields["ty6_thres5"].Value = value; }
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public decimal? TaxType6Rate5
        {
            get { return Fields["ty6_rate5"].ToNullableDecimal(); }
            set { Fields["ty6_rate5"].Value = value; }
        }

        /// <summary>
        /// TaxType6Surcharge5 at position 126 is the last property. ReadXml assigns it just before
        /// it expects the row's end tag.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("TY6_SUR5(7,2) - Tax surcharge for tax tier")]
        public decimal? TaxType6Surcharge5
        {
            get { return Fields["ty6_sur5"].ToNullableDecimal(); }
            set { Fields["ty6_sur5"].Value = value; }
        }

        /// <summary>
        /// Returns the pft constant from XmlTag as the root element name. WriteXml does not write
        /// this name, and ReadXml does not check it.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.ROOT;
            }
        }

        /// <summary>
        /// Reads one record from a reader positioned on a row element. The method takes no action
        /// unless the current node already has that name, so the caller must position the reader
        /// before calling.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // The name check is the only guard. When the reader sits on any other node, nothing is
            // consumed and every property keeps its previous value.
            if ( xmlReader.Name == XmlTag.ROW )
            {
                // Moves past the row's start tag so the next node is the first child. The calls
                // that follow pass no tag names, so each value lands in a property by its position
                // alone.
                xmlReader.ReadStartElement();
                // Position 1: the code is stored as the raw string returned by
                // XmlUtility.ReadElementString, with no conversion.
                this.TaxType1 = XmlUtility.ReadElementString(xmlReader);
                // Numeric children are converted by EmsConverter before assignment, so
                // EmsConverter decides which text format is accepted here. For a round trip to
                // hold, it must accept what XmlConverter.ToText produced in WriteXml.
                this.TaxType1Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                // Thresholds, rates and surcharges all go through ToNullableDecimal. The
                // assignment then passes through the property setter into the same field that the
                // constructor registered under ty1_thres1.
                this.TaxType1Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Tier 2 of group 1 starts at the 6th child, following the code and the four tier
                // 1 values.
                this.TaxType1Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Tier 5 of group 1 occupies children 18 to 21.
                this.TaxType1Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The 22nd child is taken as TaxType2. If a row had lost any earlier child, this
                // string would come from a different value, because the position in the sequence,
                // not the tag name, decides the target property.
                this.TaxType2 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType2Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType2Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Child 43 is TaxType3. TaxType3Rate2 is child 50: 42 children for the first two
                // groups, 1 for this code, 4 for tier 1, then the tier number, threshold and rate
                // of tier 2.
                this.TaxType3 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType3Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType3Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Child 64 is TaxType4, starting the fourth run of 21 reads.
                this.TaxType4 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType4Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType4Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Child 85 is TaxType5.
                this.TaxType5 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType5Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType5Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Child 106 is TaxType6, the last string read without conversion.
                this.TaxType6 = XmlUtility.ReadElementString(xmlReader);
                this.TaxType6Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Tier2 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Threshold2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Rate2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Surcharge2 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Tier3 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Threshold3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Rate3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Surcharge3 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Tier4 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Threshold4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Rate4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Surcharge4 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType6Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Child 126 is the final value read. After it the reader must stand on the row's
                // closing tag.
                this.TaxType6Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // ReadEndElement expects the row's closing tag as the current node and throws an
                // XmlException otherwise. The 126 reads above must therefore match the number of
                // child elements that WriteXml writes.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes one record as a row element whose children follow the constructor's field order.
        /// A row written here and passed back to ReadXml therefore restores each property to the
        /// same slot. The pft name from XmlTagRoot is not written by this method.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Opens the row element that ReadXml requires as its current node. The matching close
            // comes from WriteEndElement after the last child.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // Tax type codes are written as their raw property strings. These six children are the
            // only ones that skip XmlConverter.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE1, this.TaxType1);
            // Every numeric value, set or not, goes through XmlConverter.ToText and is written as
            // an element, so the element count never depends on which values are set. The tag text
            // equals the field key ty1_tier1.
            xmlWriter.WriteElementString(XmlTag.TY1_TIER1, XmlConverter.ToText(this.TaxType1Tier1));
            xmlWriter.WriteElementString(XmlTag.TY1_THRES1, XmlConverter.ToText(this.TaxType1Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY1_RATE1, XmlConverter.ToText(this.TaxType1Rate1));
            xmlWriter.WriteElementString(XmlTag.TY1_SUR1, XmlConverter.ToText(this.TaxType1Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY1_TIER2, XmlConverter.ToText(this.TaxType1Tier2));
            xmlWriter.WriteElementString(XmlTag.TY1_THRES2, XmlConverter.ToText(this.TaxType1Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY1_RATE2, XmlConverter.ToText(this.TaxType1Rate2));
            xmlWriter.WriteElementString(XmlTag.TY1_SUR2, XmlConverter.ToText(this.TaxType1Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY1_TIER3, XmlConverter.ToText(this.TaxType1Tier3));
            xmlWriter.WriteElementString(XmlTag.TY1_THRES3, XmlConverter.ToText(this.TaxType1Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY1_RATE3, XmlConverter.ToText(this.TaxType1Rate3));
            xmlWriter.WriteElementString(XmlTag.TY1_SUR3, XmlConverter.ToText(this.TaxType1Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY1_TIER4, XmlConverter.ToText(this.TaxType1Tier4));
            xmlWriter.WriteElementString(XmlTag.TY1_THRES4, XmlConverter.ToText(this.TaxType1Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY1_RATE4, XmlConverter.ToText(this.TaxType1Rate4));
            xmlWriter.WriteElementString(XmlTag.TY1_SUR4, XmlConverter.ToText(this.TaxType1Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY1_TIER5, XmlConverter.ToText(this.TaxType1Tier5));
            xmlWriter.WriteElementString(XmlTag.TY1_THRES5, XmlConverter.ToText(this.TaxType1Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY1_RATE5, XmlConverter.ToText(this.TaxType1Rate5));
            xmlWriter.WriteElementString(XmlTag.TY1_SUR5, XmlConverter.ToText(this.TaxType1Surcharge5));
            // Child 22 carries TaxType2, matching the position from which ReadXml takes it back.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE2, this.TaxType2);
            xmlWriter.WriteElementString(XmlTag.TY2_TIER1, XmlConverter.ToText(this.TaxType2Tier1));
            xmlWriter.WriteElementString(XmlTag.TY2_THRES1, XmlConverter.ToText(this.TaxType2Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY2_RATE1, XmlConverter.ToText(this.TaxType2Rate1));
            xmlWriter.WriteElementString(XmlTag.TY2_SUR1, XmlConverter.ToText(this.TaxType2Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY2_TIER2, XmlConverter.ToText(this.TaxType2Tier2));
            xmlWriter.WriteElementString(XmlTag.TY2_THRES2, XmlConverter.ToText(this.TaxType2Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY2_RATE2, XmlConverter.ToText(this.TaxType2Rate2));
            xmlWriter.WriteElementString(XmlTag.TY2_SUR2, XmlConverter.ToText(this.TaxType2Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY2_TIER3, XmlConverter.ToText(this.TaxType2Tier3));
            xmlWriter.WriteElementString(XmlTag.TY2_THRES3, XmlConverter.ToText(this.TaxType2Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY2_RATE3, XmlConverter.ToText(this.TaxType2Rate3));
            xmlWriter.WriteElementString(XmlTag.TY2_SUR3, XmlConverter.ToText(this.TaxType2Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY2_TIER4, XmlConverter.ToText(this.TaxType2Tier4));
            xmlWriter.WriteElementString(XmlTag.TY2_THRES4, XmlConverter.ToText(this.TaxType2Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY2_RATE4, XmlConverter.ToText(this.TaxType2Rate4));
            xmlWriter.WriteElementString(XmlTag.TY2_SUR4, XmlConverter.ToText(this.TaxType2Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY2_TIER5, XmlConverter.ToText(this.TaxType2Tier5));
            xmlWriter.WriteElementString(XmlTag.TY2_THRES5, XmlConverter.ToText(this.TaxType2Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY2_RATE5, XmlConverter.ToText(this.TaxType2Rate5));
            xmlWriter.WriteElementString(XmlTag.TY2_SUR5, XmlConverter.ToText(this.TaxType2Surcharge5));
            // Child 43 carries TaxType3 and begins the third group of 21 children.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE3, this.TaxType3);
            xmlWriter.WriteElementString(XmlTag.TY3_TIER1, XmlConverter.ToText(this.TaxType3Tier1));
            xmlWriter.WriteElementString(XmlTag.TY3_THRES1, XmlConverter.ToText(this.TaxType3Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY3_RATE1, XmlConverter.ToText(this.TaxType3Rate1));
            xmlWriter.WriteElementString(XmlTag.TY3_SUR1, XmlConverter.ToText(this.TaxType3Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY3_TIER2, XmlConverter.ToText(this.TaxType3Tier2));
            xmlWriter.WriteElementString(XmlTag.TY3_THRES2, XmlConverter.ToText(this.TaxType3Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY3_RATE2, XmlConverter.ToText(this.TaxType3Rate2));
            xmlWriter.WriteElementString(XmlTag.TY3_SUR2, XmlConverter.ToText(this.TaxType3Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY3_TIER3, XmlConverter.ToText(this.TaxType3Tier3));
            xmlWriter.WriteElementString(XmlTag.TY3_THRES3, XmlConverter.ToText(this.TaxType3Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY3_RATE3, XmlConverter.ToText(this.TaxType3Rate3));
            xmlWriter.WriteElementString(XmlTag.TY3_SUR3, XmlConverter.ToText(this.TaxType3Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY3_TIER4, XmlConverter.ToText(this.TaxType3Tier4));
            xmlWriter.WriteElementString(XmlTag.TY3_THRES4, XmlConverter.ToText(this.TaxType3Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY3_RATE4, XmlConverter.ToText(this.TaxType3Rate4));
            xmlWriter.WriteElementString(XmlTag.TY3_SUR4, XmlConverter.ToText(this.TaxType3Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY3_TIER5, XmlConverter.ToText(this.TaxType3Tier5));
            xmlWriter.WriteElementString(XmlTag.TY3_THRES5, XmlConverter.ToText(this.TaxType3Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY3_RATE5, XmlConverter.ToText(this.TaxType3Rate5));
            xmlWriter.WriteElementString(XmlTag.TY3_SUR5, XmlConverter.ToText(this.TaxType3Surcharge5));
            // Child 64 carries TaxType4.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE4, this.TaxType4);
            xmlWriter.WriteElementString(XmlTag.TY4_TIER1, XmlConverter.ToText(this.TaxType4Tier1));
            xmlWriter.WriteElementString(XmlTag.TY4_THRES1, XmlConverter.ToText(this.TaxType4Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY4_RATE1, XmlConverter.ToText(this.TaxType4Rate1));
            xmlWriter.WriteElementString(XmlTag.TY4_SUR1, XmlConverter.ToText(this.TaxType4Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY4_TIER2, XmlConverter.ToText(this.TaxType4Tier2));
            xmlWriter.WriteElementString(XmlTag.TY4_THRES2, XmlConverter.ToText(this.TaxType4Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY4_RATE2, XmlConverter.ToText(this.TaxType4Rate2));
            xmlWriter.WriteElementString(XmlTag.TY4_SUR2, XmlConverter.ToText(this.TaxType4Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY4_TIER3, XmlConverter.ToText(this.TaxType4Tier3));
            xmlWriter.WriteElementString(XmlTag.TY4_THRES3, XmlConverter.ToText(this.TaxType4Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY4_RATE3, XmlConverter.ToText(this.TaxType4Rate3));
            xmlWriter.WriteElementString(XmlTag.TY4_SUR3, XmlConverter.ToText(this.TaxType4Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY4_TIER4, XmlConverter.ToText(this.TaxType4Tier4));
            xmlWriter.WriteElementString(XmlTag.TY4_THRES4, XmlConverter.ToText(this.TaxType4Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY4_RATE4, XmlConverter.ToText(this.TaxType4Rate4));
            xmlWriter.WriteElementString(XmlTag.TY4_SUR4, XmlConverter.ToText(this.TaxType4Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY4_TIER5, XmlConverter.ToText(this.TaxType4Tier5));
            xmlWriter.WriteElementString(XmlTag.TY4_THRES5, XmlConverter.ToText(this.TaxType4Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY4_RATE5, XmlConverter.ToText(this.TaxType4Rate5));
            xmlWriter.WriteElementString(XmlTag.TY4_SUR5, XmlConverter.ToText(this.TaxType4Surcharge5));
            // Child 85 carries TaxType5.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE5, this.TaxType5);
            xmlWriter.WriteElementString(XmlTag.TY5_TIER1, XmlConverter.ToText(this.TaxType5Tier1));
            xmlWriter.WriteElementString(XmlTag.TY5_THRES1, XmlConverter.ToText(this.TaxType5Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY5_RATE1, XmlConverter.ToText(this.TaxType5Rate1));
            xmlWriter.WriteElementString(XmlTag.TY5_SUR1, XmlConverter.ToText(this.TaxType5Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY5_TIER2, XmlConverter.ToText(this.TaxType5Tier2));
            xmlWriter.WriteElementString(XmlTag.TY5_THRES2, XmlConverter.ToText(this.TaxType5Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY5_RATE2, XmlConverter.ToText(this.TaxType5Rate2));
            xmlWriter.WriteElementString(XmlTag.TY5_SUR2, XmlConverter.ToText(this.TaxType5Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY5_TIER3, XmlConverter.ToText(this.TaxType5Tier3));
            xmlWriter.WriteElementString(XmlTag.TY5_THRES3, XmlConverter.ToText(this.TaxType5Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY5_RATE3, XmlConverter.ToText(this.TaxType5Rate3));
            xmlWriter.WriteElementString(XmlTag.TY5_SUR3, XmlConverter.ToText(this.TaxType5Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY5_TIER4, XmlConverter.ToText(this.TaxType5Tier4));
            xmlWriter.WriteElementString(XmlTag.TY5_THRES4, XmlConverter.ToText(this.TaxType5Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY5_RATE4, XmlConverter.ToText(this.TaxType5Rate4));
            xmlWriter.WriteElementString(XmlTag.TY5_SUR4, XmlConverter.ToText(this.TaxType5Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY5_TIER5, XmlConverter.ToText(this.TaxType5Tier5));
            xmlWriter.WriteElementString(XmlTag.TY5_THRES5, XmlConverter.ToText(this.TaxType5Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY5_RATE5, XmlConverter.ToText(this.TaxType5Rate5));
            xmlWriter.WriteElementString(XmlTag.TY5_SUR5, XmlConverter.ToText(this.TaxType5Surcharge5));
            // Child 106 carries TaxType6, the last string child.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE6, this.TaxType6);
            xmlWriter.WriteElementString(XmlTag.TY6_TIER1, XmlConverter.ToText(this.TaxType6Tier1));
            xmlWriter.WriteElementString(XmlTag.TY6_THRES1, XmlConverter.ToText(this.TaxType6Threshold1));
            xmlWriter.WriteElementString(XmlTag.TY6_RATE1, XmlConverter.ToText(this.TaxType6Rate1));
            xmlWriter.WriteElementString(XmlTag.TY6_SUR1, XmlConverter.ToText(this.TaxType6Surcharge1));
            xmlWriter.WriteElementString(XmlTag.TY6_TIER2, XmlConverter.ToText(this.TaxType6Tier2));
            xmlWriter.WriteElementString(XmlTag.TY6_THRES2, XmlConverter.ToText(this.TaxType6Threshold2));
            xmlWriter.WriteElementString(XmlTag.TY6_RATE2, XmlConverter.ToText(this.TaxType6Rate2));
            xmlWriter.WriteElementString(XmlTag.TY6_SUR2, XmlConverter.ToText(this.TaxType6Surcharge2));
            xmlWriter.WriteElementString(XmlTag.TY6_TIER3, XmlConverter.ToText(this.TaxType6Tier3));
            xmlWriter.WriteElementString(XmlTag.TY6_THRES3, XmlConverter.ToText(this.TaxType6Threshold3));
            xmlWriter.WriteElementString(XmlTag.TY6_RATE3, XmlConverter.ToText(this.TaxType6Rate3));
            xmlWriter.WriteElementString(XmlTag.TY6_SUR3, XmlConverter.ToText(this.TaxType6Surcharge3));
            xmlWriter.WriteElementString(XmlTag.TY6_TIER4, XmlConverter.ToText(this.TaxType6Tier4));
            xmlWriter.WriteElementString(XmlTag.TY6_THRES4, XmlConverter.ToText(this.TaxType6Threshold4));
            xmlWriter.WriteElementString(XmlTag.TY6_RATE4, XmlConverter.ToText(this.TaxType6Rate4));
            xmlWriter.WriteElementString(XmlTag.TY6_SUR4, XmlConverter.ToText(this.TaxType6Surcharge4));
            xmlWriter.WriteElementString(XmlTag.TY6_TIER5, XmlConverter.ToText(this.TaxType6Tier5));
            xmlWriter.WriteElementString(XmlTag.TY6_THRES5, XmlConverter.ToText(this.TaxType6Threshold5));
            xmlWriter.WriteElementString(XmlTag.TY6_RATE5, XmlConverter.ToText(this.TaxType6Rate5));
            // Child 126 carries TaxType6Surcharge5, the last value ReadXml reads before its
            // ReadEndElement.
            xmlWriter.WriteElementString(XmlTag.TY6_SUR5, XmlConverter.ToText(this.TaxType6Surcharge5));
            // Closes the row. No statement above is conditional, so every call writes exactly 126
            // children in the order ReadXml consumes.
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Holds the element names used by WriteXml. Each tag constant's text equals the field key
        /// registered in the constructor, so an XML element and its record field share one name.
        /// ReadXml uses only ROW from this class and takes the children by position, and the class
        /// is private, so these names are reachable only from this record.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Returned by XmlTagRoot; no method of this class writes or reads it.
            /// </summary>
            public const string ROOT = "pft";
            /// <summary>
            /// Used both by ReadXml, to decide whether the current node is a record, and by
            /// WriteXml, to open one. Changing it changes both sides together.
            /// </summary>
            public const string ROW = "row";
            /// <summary>
            /// First of 126 value tags, one per field, listed in the same order as the
            /// constructor's Add calls.
            /// </summary>
            public const string TAX_TYPE1 = "tax_type1";
            public const string TY1_TIER1 = "ty1_tier1";
            public const string TY1_THRES1 = "ty1_thres1";
            public const string TY1_RATE1 = "ty1_rate1";
            public const string TY1_SUR1 = "ty1_sur1";
            public const string TY1_TIER2 = "ty1_tier2";
            public const string TY1_THRES2 = "ty1_thres2";
            public const string TY1_RATE2 = "ty1_rate2";
            public const string TY1_SUR2 = "ty1_sur2";
            public const string TY1_TIER3 = "ty1_tier3";
            public const string TY1_THRES3 = "ty1_thres3";
            public const string TY1_RATE3 = "ty1_rate3";
            public const string TY1_SUR3 = "ty1_sur3";
            public const string TY1_TIER4 = "ty1_tier4";
            public const string TY1_THRES4 = "ty1_thres4";
            public const string TY1_RATE4 = "ty1_rate4";
            public const string TY1_SUR4 = "ty1_sur4";
            public const string TY1_TIER5 = "ty1_tier5";
            public const string TY1_THRES5 = "ty1_thres5";
            public const string TY1_RATE5 = "ty1_rate5";
            public const string TY1_SUR5 = "ty1_sur5";
            /// <summary>
            /// Starts the second group's tags, at position 22 of the shared order.
            /// </summary>
            public const string TAX_TYPE2 = "tax_type2";
            public const string TY2_TIER1 = "ty2_tier1";
            public const string TY2_THRES1 = "ty2_thres1";
            public const string TY2_RATE1 = "ty2_rate1";
            public const string TY2_SUR1 = "ty2_sur1";
            public const string TY2_TIER2 = "ty2_tier2";
            public const string TY2_THRES2 = "ty2_thres2";
            public const string TY2_RATE2 = "ty2_rate2";
            public const string TY2_SUR2 = "ty2_sur2";
            public const string TY2_TIER3 = "ty2_tier3";
            public const string TY2_THRES3 = "ty2_thres3";
            public const string TY2_RATE3 = "ty2_rate3";
            public const string TY2_SUR3 = "ty2_sur3";
            public const string TY2_TIER4 = "ty2_tier4";
            public const string TY2_THRES4 = "ty2_thres4";
            public const string TY2_RATE4 = "ty2_rate4";
            public const string TY2_SUR4 = "ty2_sur4";
            public const string TY2_TIER5 = "ty2_tier5";
            public const string TY2_THRES5 = "ty2_thres5";
            public const string TY2_RATE5 = "ty2_rate5";
            public const string TY2_SUR5 = "ty2_sur5";
            public const string TAX_TYPE3 = "tax_type3";
            public const string TY3_TIER1 = "ty3_tier1";
            public const string TY3_THRES1 = "ty3_thres1";
            public const string TY3_RATE1 = "ty3_rate1";
            public const string TY3_SUR1 = "ty3_sur1";
            public const string TY3_TIER2 = "ty3_tier2";
            public const string TY3_THRES2 = "ty3_thres2";
            public const string TY3_RATE2 = "ty3_rate2";
            public const string TY3_SUR2 = "ty3_sur2";
            public const string TY3_TIER3 = "ty3_tier3";
            public const string TY3_THRES3 = "ty3_thres3";
            public const string TY3_RATE3 = "ty3_rate3";
            public const string TY3_SUR3 = "ty3_sur3";
            public const string TY3_TIER4 = "ty3_tier4";
            public const string TY3_THRES4 = "ty3_thres4";
            public const string TY3_RATE4 = "ty3_rate4";
            public const string TY3_SUR4 = "ty3_sur4";
            public const string TY3_TIER5 = "ty3_tier5";
            public const string TY3_THRES5 = "ty3_thres5";
            public const string TY3_RATE5 = "ty3_rate5";
            public const string TY3_SUR5 = "ty3_sur5";
            public const string TAX_TYPE4 = "tax_type4";
            public const string TY4_TIER1 = "ty4_tier1";
            public const string TY4_THRES1 = "ty4_thres1";
            public const string TY4_RATE1 = "ty4_rate1";
            public const string TY4_SUR1 = "ty4_sur1";
            public const string TY4_TIER2 = "ty4_tier2";
            public const string TY4_THRES2 = "ty4_thres2";
            public const string TY4_RATE2 = "ty4_rate2";
            public const string TY4_SUR2 = "ty4_sur2";
            public const string TY4_TIER3 = "ty4_tier3";
            public const string TY4_THRES3 = "ty4_thres3";
            public const string TY4_RATE3 = "ty4_rate3";
            public const string TY4_SUR3 = "ty4_sur3";
            public const string TY4_TIER4 = "ty4_tier4";
            public const string TY4_THRES4 = "ty4_thres4";
            public const string TY4_RATE4 = "ty4_rate4";
            public const string TY4_SUR4 = "ty4_sur4";
            public const string TY4_TIER5 = "ty4_tier5";
            public const string TY4_THRES5 = "ty4_thres5";
            public const string TY4_RATE5 = "ty4_rate5";
            public const string TY4_SUR5 = "ty4_sur5";
            public const string TAX_TYPE5 = "tax_type5";
            public const string TY5_TIER1 = "ty5_tier1";
            public const string TY5_THRES1 = "ty5_thres1";
            public const string TY5_RATE1 = "ty5_rate1";
            public const string TY5_SUR1 = "ty5_sur1";
            public const string TY5_TIER2 = "ty5_tier2";
            public const string TY5_THRES2 = "ty5_thres2";
            public const string TY5_RATE2 = "ty5_rate2";
            public const string TY5_SUR2 = "ty5_sur2";
            public const string TY5_TIER3 = "ty5_tier3";
            public const string TY5_THRES3 = "ty5_thres3";
            public const string TY5_RATE3 = "ty5_rate3";
            public const string TY5_SUR3 = "ty5_sur3";
            public const string TY5_TIER4 = "ty5_tier4";
            public const string TY5_THRES4 = "ty5_thres4";
            public const string TY5_RATE4 = "ty5_rate4";
            public const string TY5_SUR4 = "ty5_sur4";
            public const string TY5_TIER5 = "ty5_tier5";
            public const string TY5_THRES5 = "ty5_thres5";
            public const string TY5_RATE5 = "ty5_rate5";
            public const string TY5_SUR5 = "ty5_sur5";
            /// <summary>
            /// Starts the sixth and last group's tags, at position 106.
            /// </summary>
            public const string TAX_TYPE6 = "tax_type6";
            public const string TY6_TIER1 = "ty6_tier1";
            public const string TY6_THRES1 = "ty6_thres1";
            public const string TY6_RATE1 = "ty6_rate1";
            public const string TY6_SUR1 = "ty6_sur1";
            public const string TY6_TIER2 = "ty6_tier2";
            public const string TY6_THRES2 = "ty6_thres2";
            public const string TY6_RATE2 = "ty6_rate2";
            public const string TY6_SUR2 = "ty6_sur2";
            public const string TY6_TIER3 = "ty6_tier3";
            public const string TY6_THRES3 = "ty6_thres3";
            public const string TY6_RATE3 = "ty6_rate3";
            public const string TY6_SUR3 = "ty6_sur3";
            public const string TY6_TIER4 = "ty6_tier4";
            public const string TY6_THRES4 = "ty6_thres4";
            public const string TY6_RATE4 = "ty6_rate4";
            public const string TY6_SUR4 = "ty6_sur4";
            public const string TY6_TIER5 = "ty6_tier5";
            public const string TY6_THRES5 = "ty6_thres5";
            public const string TY6_RATE5 = "ty6_rate5";
            /// <summary>
            /// Last tag of the sequence at position 126, matching ty6_sur5 in the constructor and
            /// the final element written by WriteXml.
            /// </summary>
            public const string TY6_SUR5 = "ty6_sur5";
        }
    }
}
