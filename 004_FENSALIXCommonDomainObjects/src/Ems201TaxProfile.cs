/*
 * Holds one row of a tax profile as six tax-type groups and moves that row to and from XML. Each
 * group has a two-character category code and five tiers, and each tier holds a tier number,
 * threshold, rate and surcharge. The constructor registers all 126 values in the Fields collection
 * inherited from XBaseFileRecordBase. Each typed property is a thin view over one of those
 * entries, found by its name string. ReadXml fills the properties from a row element in a fixed
 * sequence, and WriteXml emits them in that same sequence under the names in the nested XmlTag
 * class. The field list, the property keys, the tag constants and both serialization sequences
 * must therefore stay aligned.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An instance is one fixed-shape record of six groups of 21 values each: one category code
    /// plus five tiers of four numbers, 126 fields in all. The class only stores, exposes and
    /// serializes these values. It applies no relation between thresholds, rates and surcharges,
    /// and it does not check that tier numbers or thresholds rise from one slot to the next.
    /// </summary>
    public class Ems201TaxProfile : XBaseFileRecordBase
    {
        #region XmlTag

        /// <summary>
        /// Holds the element names used when writing a row. Each string is identical to the key
        /// registered in the constructor and to the key used by the matching property. A rename
        /// must be made in all three places. The properties spell their keys as literal strings
        /// instead of using these constants, so the compiler will not catch a mismatch between
        /// them.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// XmlTagRoot returns this as the name of the element that encloses rows. The methods
            /// in this class never write that element themselves.
            /// </summary>
            public const string ROOT = "pft";

            /// <summary>
            /// ReadXml reads only when the reader's current node has this name. WriteXml writes the
            /// same name as a literal string rather than through this constant, so both places must
            /// change together.
            /// </summary>
            public const string ROW = "row";

            /// <summary>
            /// The names follow a fixed pattern per group: tax_typeN, then, for tiers K from 1 to
            /// 5, tyN_tierK, tyN_thresK, tyN_rateK and tyN_surK. Counting the elements of a row
            /// from 1, group 1 therefore spans positions 1 to 21, and ty1_tier1 is position 2.
            /// </summary>
            public const string TAX_TYPE1  = "tax_type1";
            public const string TY1_TIER1  = "ty1_tier1";
            public const string TY1_THRES1 = "ty1_thres1";
            public const string TY1_RATE1  = "ty1_rate1";
            /// <summary>
            /// Each tier quartet ends with its surcharge name, so the next name in the list always
            /// starts the following tier or, after tier 5, the next group's category code.
            /// </summary>
            public const string TY1_SUR1   = "ty1_sur1";
            public const string TY1_TIER2  = "ty1_tier2";
            public const string TY1_THRES2 = "ty1_thres2";
            public const string TY1_RATE2  = "ty1_rate2";
            public const string TY1_SUR2   = "ty1_sur2";
            public const string TY1_TIER3  = "ty1_tier3";
            public const string TY1_THRES3 = "ty1_thres3";
            public const string TY1_RATE3  = "ty1_rate3";
            public const string TY1_SUR3   = "ty1_sur3";
            public const string TY1_TIER4  = "ty1_tier4";
            public const string TY1_THRES4 = "ty1_thres4";
            public const string TY1_RATE4  = "ty1_rate4";
            public const string TY1_SUR4   = "ty1_sur4";
            public const string TY1_TIER5  = "ty1_tier5";
            public const string TY1_THRES5 = "ty1_thres5";
            public const string TY1_RATE5  = "ty1_rate5";
            public const string TY1_SUR5   = "ty1_sur5";
            /// <summary>
            /// Group 2 names come next. With 21 positions per group, tax_type2 is position 22 of a
            /// row and ty2_sur5 is position 42.
            /// </summary>
            public const string TAX_TYPE2  = "tax_type2";
            public const string TY2_TIER1  = "ty2_tier1";
            public const string TY2_THRES1 = "ty2_thres1";
            public const string TY2_RATE1  = "ty2_rate1";
            public const string TY2_SUR1   = "ty2_sur1";
            public const string TY2_TIER2  = "ty2_tier2";
            public const string TY2_THRES2 = "ty2_thres2";
            public const string TY2_RATE2  = "ty2_rate2";
            public const string TY2_SUR2   = "ty2_sur2";
            public const string TY2_TIER3  = "ty2_tier3";
            public const string TY2_THRES3 = "ty2_thres3";
            public const string TY2_RATE3  = "ty2_rate3";
            public const string TY2_SUR3   = "ty2_sur3";
            public const string TY2_TIER4  = "ty2_tier4";
            public const string TY2_THRES4 = "ty2_thres4";
            public const string TY2_RATE4  = "ty2_rate4";
            public const string TY2_SUR4   = "ty2_sur4";
            public const string TY2_TIER5  = "ty2_tier5";
            public const string TY2_THRES5 = "ty2_thres5";
            public const string TY2_RATE5  = "ty2_rate5";
            public const string TY2_SUR5   = "ty2_sur5";
            /// <summary>
            /// Group 3 occupies positions 43 to 63. For example, ty3_rate4 sits at 42 + 1 + 4 × 3 +
            /// 3 = 58: 42 elements for the two earlier groups, 1 for the code, three full tiers,
            /// then the third item of the fourth quartet. That is the same offset within its group
            /// as ty1_rate4 at position 16.
            /// </summary>
            public const string TAX_TYPE3  = "tax_type3";
            public const string TY3_TIER1  = "ty3_tier1";
            public const string TY3_THRES1 = "ty3_thres1";
            public const string TY3_RATE1  = "ty3_rate1";
            public const string TY3_SUR1   = "ty3_sur1";
            public const string TY3_TIER2  = "ty3_tier2";
            public const string TY3_THRES2 = "ty3_thres2";
            public const string TY3_RATE2  = "ty3_rate2";
            public const string TY3_SUR2   = "ty3_sur2";
            public const string TY3_TIER3  = "ty3_tier3";
            public const string TY3_THRES3 = "ty3_thres3";
            public const string TY3_RATE3  = "ty3_rate3";
            public const string TY3_SUR3   = "ty3_sur3";
            public const string TY3_TIER4  = "ty3_tier4";
            public const string TY3_THRES4 = "ty3_thres4";
            public const string TY3_RATE4  = "ty3_rate4";
            public const string TY3_SUR4   = "ty3_sur4";
            public const string TY3_TIER5  = "ty3_tier5";
            public const string TY3_THRES5 = "ty3_thres5";
            public const string TY3_RATE5  = "ty3_rate5";
            public const string TY3_SUR5   = "ty3_sur5";
            /// <summary>
            /// Group 4 spans positions 64 to 84. The tier name for tier K lands at position 61 +
            /// 4K, so ty4_tier5 is position 81 and ty4_sur5 is position 84.
            /// </summary>
            public const string TAX_TYPE4  = "tax_type4";
            public const string TY4_TIER1  = "ty4_tier1";
            public const string TY4_THRES1 = "ty4_thres1";
            public const string TY4_RATE1  = "ty4_rate1";
            public const string TY4_SUR1   = "ty4_sur1";
            public const string TY4_TIER2  = "ty4_tier2";
            public const string TY4_THRES2 = "ty4_thres2";
            public const string TY4_RATE2  = "ty4_rate2";
            public const string TY4_SUR2   = "ty4_sur2";
            public const string TY4_TIER3  = "ty4_tier3";
            public const string TY4_THRES3 = "ty4_thres3";
            public const string TY4_RATE3  = "ty4_rate3";
            public const string TY4_SUR3   = "ty4_sur3";
            public const string TY4_TIER4  = "ty4_tier4";
            public const string TY4_THRES4 = "ty4_thres4";
            public const string TY4_RATE4  = "ty4_rate4";
            public const string TY4_SUR4   = "ty4_sur4";
            public const string TY4_TIER5  = "ty4_tier5";
            public const string TY4_THRES5 = "ty4_thres5";
            public const string TY4_RATE5  = "ty4_rate5";
            public const string TY4_SUR5   = "ty4_sur5";
            /// <summary>
            /// Group 5 spans positions 85 to 105. The tier name for tier K is at position 82 + 4K,
            /// so ty5_tier3 is position 94.
            /// </summary>
            public const string TAX_TYPE5  = "tax_type5";
            public const string TY5_TIER1  = "ty5_tier1";
            public const string TY5_THRES1 = "ty5_thres1";
            public const string TY5_RATE1  = "ty5_rate1";
            public const string TY5_SUR1   = "ty5_sur1";
            public const string TY5_TIER2  = "ty5_tier2";
            public const string TY5_THRES2 = "ty5_thres2";
            public const string TY5_RATE2  = "ty5_rate2";
            public const string TY5_SUR2   = "ty5_sur2";
            public const string TY5_TIER3  = "ty5_tier3";
            public const string TY5_THRES3 = "ty5_thres3";
            public const string TY5_RATE3  = "ty5_rate3";
            public const string TY5_SUR3   = "ty5_sur3";
            public const string TY5_TIER4  = "ty5_tier4";
            public const string TY5_THRES4 = "ty5_thres4";
            public const string TY5_RATE4  = "ty5_rate4";
            public const string TY5_SUR4   = "ty5_sur4";
            public const string TY5_TIER5  = "ty5_tier5";
            public const string TY5_THRES5 = "ty5_thres5";
            public const string TY5_RATE5  = "ty5_rate5";
            public const string TY5_SUR5   = "ty5_sur5";
            /// <summary>
            /// Group 6 is the last group and spans positions 106 to 126. The tier name for tier K
            /// is at position 103 + 4K, and ty6_sur5 is the final element WriteXml emits before it
            /// closes the row.
            /// </summary>
            public const string TAX_TYPE6  = "tax_type6";
            public const string TY6_TIER1  = "ty6_tier1";
            public const string TY6_THRES1 = "ty6_thres1";
            public const string TY6_RATE1  = "ty6_rate1";
            public const string TY6_SUR1   = "ty6_sur1";
            public const string TY6_TIER2  = "ty6_tier2";
            public const string TY6_THRES2 = "ty6_thres2";
            public const string TY6_RATE2  = "ty6_rate2";
            public const string TY6_SUR2   = "ty6_sur2";
            public const string TY6_TIER3  = "ty6_tier3";
            public const string TY6_THRES3 = "ty6_thres3";
            public const string TY6_RATE3  = "ty6_rate3";
            public const string TY6_SUR3   = "ty6_sur3";
            public const string TY6_TIER4  = "ty6_tier4";
            public const string TY6_THRES4 = "ty6_thres4";
            public const string TY6_RATE4  = "ty6_rate4";
            public const string TY6_SUR4   = "ty6_sur4";
            public const string TY6_TIER5  = "ty6_tier5";
            public const string TY6_THRES5 = "ty6_thres5";
            public const string TY6_RATE5  = "ty6_rate5";
            public const string TY6_SUR5   = "ty6_sur5";
        }

        #endregion
        
        /// <summary>
        /// Registers the 126 fields in the same order in which ReadXml reads them and WriteXml
        /// writes them. Each property getter and setter indexes Fields by the name string given
        /// here, so the property would find no matching entry if a registration were removed or
        /// renamed. The argument passed to the base constructor is kept as it stands.
        /// </summary>
        public Ems201TaxProfile() : base(false)
        {          
            // The last two arguments line up with the widths quoted in the property descriptions,
            // which read as width and decimal places. This category code is two characters with no
            // decimals, the TAX_TYPE1(2) of its description.
            Fields.Add("tax_type1",  FieldType.Character, 2, 0);
            // A tier number with width 2 and no decimals has room for at most two digits if the
            // width counts digits, for example 5 or 12. The property exposes it as a nullable
            // Int64, a type much wider than the stored layout.
            Fields.Add("ty1_tier1",  FieldType.Number,    2, 0);
            // Width 7 with 2 decimals. The rate description shows 999.9999 for width 8 with 4
            // decimals, so the width counts the decimal point. By the same rule a threshold has
            // room for 4 integer digits, a point and 2 decimals, giving a largest positive value
            // of 9999.99.
            Fields.Add("ty1_thres1", FieldType.Number,    7, 2);
            // Width 8 with 4 decimals, the 999.9999 layout quoted in the rate descriptions. A rate
            // such as 7.25 fits as 7.2500, but the layout has room for only three integer digits.
            Fields.Add("ty1_rate1",  FieldType.Number,    8, 4);
            // The surcharge uses the same width 7 and 2 decimals as the threshold, so the same
            // 9999.99 ceiling worked out for the threshold applies here.
            Fields.Add("ty1_sur1",   FieldType.Number,    7, 2);
            // Tier 2 repeats the four-field quartet of tier 1 with identical widths. Each group
            // registers five such quartets in tier order after its category code.
            Fields.Add("ty1_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty1_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty1_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty1_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty1_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty1_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty1_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty1_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty1_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty1_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty1_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty1_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty1_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty1_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty1_rate5",  FieldType.Number,    8, 4);
            Fields.Add("ty1_sur5",   FieldType.Number,    7, 2);
            // Group 2 starts here and uses exactly the widths of group 1: a two-character code,
            // then width 2, 7/2, 8/4 and 7/2 for each of its five tiers. Only the name prefixes
            // differ.
            Fields.Add("tax_type2",  FieldType.Character, 2, 0);
            Fields.Add("ty2_tier1",  FieldType.Number,    2, 0);
            Fields.Add("ty2_thres1", FieldType.Number,    7, 2);
            Fields.Add("ty2_rate1",  FieldType.Number,    8, 4);
            Fields.Add("ty2_sur1",   FieldType.Number,    7, 2);
            Fields.Add("ty2_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty2_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty2_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty2_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty2_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty2_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty2_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty2_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty2_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty2_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty2_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty2_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty2_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty2_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty2_rate5",  FieldType.Number,    8, 4);
            Fields.Add("ty2_sur5",   FieldType.Number,    7, 2);
            // Group 3 begins. At this point 42 fields have been registered, two full groups of 21,
            // matching the position numbering of the tag names.
            Fields.Add("tax_type3",  FieldType.Character, 2, 0);
            Fields.Add("ty3_tier1",  FieldType.Number,    2, 0);
            Fields.Add("ty3_thres1", FieldType.Number,    7, 2);
            Fields.Add("ty3_rate1",  FieldType.Number,    8, 4);
            Fields.Add("ty3_sur1",   FieldType.Number,    7, 2);
            Fields.Add("ty3_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty3_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty3_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty3_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty3_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty3_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty3_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty3_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty3_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty3_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty3_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty3_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty3_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty3_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty3_rate5",  FieldType.Number,    8, 4);
            Fields.Add("ty3_sur5",   FieldType.Number,    7, 2);
            // Group 4 begins after 63 registrations. Its names differ from earlier groups only in
            // the ty4_ and tax_type4 prefixes.
            Fields.Add("tax_type4",  FieldType.Character, 2, 0);
            Fields.Add("ty4_tier1",  FieldType.Number,    2, 0);
            Fields.Add("ty4_thres1", FieldType.Number,    7, 2);
            Fields.Add("ty4_rate1",  FieldType.Number,    8, 4);
            Fields.Add("ty4_sur1",   FieldType.Number,    7, 2);
            Fields.Add("ty4_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty4_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty4_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty4_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty4_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty4_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty4_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty4_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty4_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty4_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty4_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty4_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty4_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty4_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty4_rate5",  FieldType.Number,    8, 4);
            Fields.Add("ty4_sur5",   FieldType.Number,    7, 2);
            // Group 5 begins after 84 registrations. The layout per tier is unchanged from group
            // 1.
            Fields.Add("tax_type5",  FieldType.Character, 2, 0);
            Fields.Add("ty5_tier1",  FieldType.Number,    2, 0);
            Fields.Add("ty5_thres1", FieldType.Number,    7, 2);
            Fields.Add("ty5_rate1",  FieldType.Number,    8, 4);
            Fields.Add("ty5_sur1",   FieldType.Number,    7, 2);
            Fields.Add("ty5_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty5_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty5_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty5_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty5_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty5_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty5_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty5_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty5_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty5_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty5_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty5_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty5_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty5_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty5_rate5",  FieldType.Number,    8, 4);
            Fields.Add("ty5_sur5",   FieldType.Number,    7, 2);
            // Group 6 begins after 105 registrations. Its 21 fields bring the total to 126, the
            // same count as the reads in ReadXml and the child elements in WriteXml.
            Fields.Add("tax_type6",  FieldType.Character, 2, 0);
            Fields.Add("ty6_tier1",  FieldType.Number,    2, 0);
            Fields.Add("ty6_thres1", FieldType.Number,    7, 2);
            Fields.Add("ty6_rate1",  FieldType.Number,    8, 4);
            Fields.Add("ty6_sur1",   FieldType.Number,    7, 2);
            Fields.Add("ty6_tier2",  FieldType.Number,    2, 0);
            Fields.Add("ty6_thres2", FieldType.Number,    7, 2);
            Fields.Add("ty6_rate2",  FieldType.Number,    8, 4);
            Fields.Add("ty6_sur2",   FieldType.Number,    7, 2);
            Fields.Add("ty6_tier3",  FieldType.Number,    2, 0);
            Fields.Add("ty6_thres3", FieldType.Number,    7, 2);
            Fields.Add("ty6_rate3",  FieldType.Number,    8, 4);
            Fields.Add("ty6_sur3",   FieldType.Number,    7, 2);
            Fields.Add("ty6_tier4",  FieldType.Number,    2, 0);
            Fields.Add("ty6_thres4", FieldType.Number,    7, 2);
            Fields.Add("ty6_rate4",  FieldType.Number,    8, 4);
            Fields.Add("ty6_sur4",   FieldType.Number,    7, 2);
            Fields.Add("ty6_tier5",  FieldType.Number,    2, 0);
            Fields.Add("ty6_thres5", FieldType.Number,    7, 2);
            Fields.Add("ty6_rate5",  FieldType.Number,    8, 4);
            // Final registration. The Fields collection now holds every name that the properties
            // below look up, and the code shown adds no field after construction.
            Fields.Add("ty6_sur5",   FieldType.Number,    7, 2);
        }





        #region Object Related Properties

        /// <summary>
        /// The Description attribute is the text a property grid shows for the selected property.
        /// Each description here opens with the stored field name and its width, for example
        /// TAX_TYPE1(2) for a two-character value. Every property in this class carries an empty
        /// Category string.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE1(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType1
        {
            // Returns the field's string form through ToString, not through a nullable conversion
            // like the numeric properties. ReadXml assigns this property straight from element
            // text with no converter in between.
            get { return Fields["tax_type1"].ToString(); }
            // Stores the string as given in the field's Value. ReadXml calls this setter first,
            // for position 1 of the row.
            set { Fields["tax_type1"].Value = value; }
        }


        /// <summary>
        /// Position 2 of a row, the tier number of the first tier slot in group 1.
        /// </summary>
        [Category("")]
        [Description("TY1_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType1Tier1
        {
            // The nullable result type means callers must allow for null here. WriteXml passes the
            // value unchanged to XmlConverter.ToText.
            get { return Fields["ty1_tier1"].ToNullableInt64(); }
            // Assigning null stores null in Value, because a null Int64? boxes to null. ReadXml
            // feeds this setter with the result of EmsConverter.ToNullableInt64.
            set { Fields["ty1_tier1"].Value = value; }
        }
        

        /// <summary>
        /// Position 3 of a row, the threshold of group 1's first tier.
        /// </summary>
        [Category("")]
        [Description("TY1_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType1Threshold1
        {
            // ToNullableDecimal converts whatever the field holds into a Decimal?. The same
            // accessor pattern serves each threshold, rate and surcharge property in the class.
            get { return Fields["ty1_thres1"].ToNullableDecimal(); }
            // This property does not round or range-check a value with more than two fractional
            // digits before storing it. It passes the value to Value unchanged.
            set { Fields["ty1_thres1"].Value = value; }
        }
        

        /// <summary>
        /// Position 4 of a row. Rates are registered with four decimal places, twice the two used
        /// for thresholds and surcharges.
        /// </summary>
        [Category("")]
        [Description("TY1_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType1Rate1
        {
            // Uses the same decimal accessor as the threshold. The four-place scale is set only in
            // the constructor's registration, not in this property.
            get { return Fields["ty1_rate1"].ToNullableDecimal(); }
            set { Fields["ty1_rate1"].Value = value; }
        }


        /// <summary>
        /// Position 5, which closes tier 1 of group 1. The next four properties repeat the quartet
        /// for tier 2.
        /// </summary>
        [Category("")]
        [Description("TY1_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType1Surcharge1
        {
            get { return Fields["ty1_sur1"].ToNullableDecimal(); }
            set { Fields["ty1_sur1"].Value = value; }
        }


        /// <summary>
        /// Second tier slot of group 1, position 6. Nothing here requires its stored tier number to
        /// be 2, or to exceed the number held in the first slot.
        /// </summary>
        [Category("")]
        [Description("TY1_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType1Tier2
        {
            get { return Fields["ty1_tier2"].ToNullableInt64(); }
            set { Fields["ty1_tier2"].Value = value; }
        }


        [Category("")]
        [Description("TY1_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType1Threshold2
        {
            get { return Fields["ty1_thres2"].ToNullableDecimal(); }
            set { Fields["ty1_thres2"].Value = value; }
        }


        [Category("")]
        [Description("TY1_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType1Rate2
        {
            get { return Fields["ty1_rate2"].ToNullableDecimal(); }
            set { Fields["ty1_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY1_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType1Surcharge2
        {
            get { return Fields["ty1_sur2"].ToNullableDecimal(); }
            set { Fields["ty1_sur2"].Value = value; }
        }


        /// <summary>
        /// Third tier slot, position 10. In group 1, tier K occupies positions 4K - 2 through 4K +
        /// 1, here 10 through 13 for ty1_tier3 to ty1_sur3.
        /// </summary>
        [Category("")]
        [Description("TY1_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType1Tier3
        {
            get { return Fields["ty1_tier3"].ToNullableInt64(); }
            set { Fields["ty1_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY1_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType1Threshold3
        {
            get { return Fields["ty1_thres3"].ToNullableDecimal(); }
            set { Fields["ty1_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY1_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType1Rate3
        {
            get { return Fields["ty1_rate3"].ToNullableDecimal(); }
            set { Fields["ty1_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY1_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType1Surcharge3
        {
            get { return Fields["ty1_sur3"].ToNullableDecimal(); }
            set { Fields["ty1_sur3"].Value = value; }
        }


        /// <summary>
        /// Fourth tier slot of group 1, positions 14 to 17, backed by ty1_tier4, ty1_thres4,
        /// ty1_rate4 and ty1_sur4.
        /// </summary>
        [Category("")]
        [Description("TY1_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType1Tier4
        {
            get { return Fields["ty1_tier4"].ToNullableInt64(); }
            set { Fields["ty1_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY1_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType1Threshold4
        {
            get { return Fields["ty1_thres4"].ToNullableDecimal(); }
            set { Fields["ty1_thres4"].Value = value; }
        }


        [Category("")]
        [Description("TY1_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType1Rate4
        {
            get { return Fields["ty1_rate4"].ToNullableDecimal(); }
            set { Fields["ty1_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY1_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType1Surcharge4
        {
            get { return Fields["ty1_sur4"].ToNullableDecimal(); }
            set { Fields["ty1_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth and last tier slot of group 1, positions 18 to 21. The field list has no sixth
        /// tier for any group.
        /// </summary>
        [Category("")]
        [Description("TY1_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType1Tier5
        {
            get { return Fields["ty1_tier5"].ToNullableInt64(); }
            set { Fields["ty1_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY1_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType1Threshold5
        {
            get { return Fields["ty1_thres5"].ToNullableDecimal(); }
            set { Fields["ty1_thres5"].Value = value; }
        }


        [Category("")]
        [Description("TY1_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType1Rate5
        {
            get { return Fields["ty1_rate5"].ToNullableDecimal(); }
            set { Fields["ty1_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 21, the final value of group 1. The next property starts group 2 with its
        /// category code.
        /// </summary>
        [Category("")]
        [Description("TY1_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType1Surcharge5
        {
            get { return Fields["ty1_sur5"].ToNullableDecimal(); }
            set { Fields["ty1_sur5"].Value = value; }
        }
        

        /// <summary>
        /// Category code for group 2, at position 22. Like TaxType1 it is a plain string with width
        /// 2 in the registration, and its accessors differ from TaxType1's only in the key.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE2(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType2
        {
            get { return Fields["tax_type2"].ToString(); }
            set { Fields["tax_type2"].Value = value; }
        }


        /// <summary>
        /// First tier of group 2, at position 23. In group 2, tier K starts at position 19 + 4K.
        /// </summary>
        [Category("")]
        [Description("TY2_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType2Tier1
        {
            get { return Fields["ty2_tier1"].ToNullableInt64(); }
            set { Fields["ty2_tier1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY2_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType2Threshold1
        {
            get { return Fields["ty2_thres1"].ToNullableDecimal(); }
            set { Fields["ty2_thres1"].Value = value; }
        }
        

        /// <summary>
        /// Rate of group 2's first tier, at position 25. It uses the four-decimal layout shared by
        /// every rate field.
        /// </summary>
        [Category("")]
        [Description("TY2_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType2Rate1
        {
            get { return Fields["ty2_rate1"].ToNullableDecimal(); }
            set { Fields["ty2_rate1"].Value = value; }
        }


        [Category("")]
        [Description("TY2_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType2Surcharge1
        {
            get { return Fields["ty2_sur1"].ToNullableDecimal(); }
            set { Fields["ty2_sur1"].Value = value; }
        }


        /// <summary>
        /// Second tier of group 2, positions 27 to 30, keyed ty2_tier2 through ty2_sur2.
        /// </summary>
        [Category("")]
        [Description("TY2_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType2Tier2
        {
            get { return Fields["ty2_tier2"].ToNullableInt64(); }
            set { Fields["ty2_tier2"].Value = value; }
        }
        

        [Category("")]
        [Description("TY2_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType2Threshold2
        {
            get { return Fields["ty2_thres2"].ToNullableDecimal(); }
            set { Fields["ty2_thres2"].Value = value; }
        }


        [Category("")]
        [Description("TY2_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType2Rate2
        {
            get { return Fields["ty2_rate2"].ToNullableDecimal(); }
            set { Fields["ty2_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY2_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType2Surcharge2
        {
            get { return Fields["ty2_sur2"].ToNullableDecimal(); }
            set { Fields["ty2_sur2"].Value = value; }
        }


        /// <summary>
        /// Third tier of group 2, positions 31 to 34.
        /// </summary>
        [Category("")]
        [Description("TY2_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType2Tier3
        {
            get { return Fields["ty2_tier3"].ToNullableInt64(); }
            set { Fields["ty2_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY2_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType2Threshold3
        {
            get { return Fields["ty2_thres3"].ToNullableDecimal(); }
            set { Fields["ty2_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY2_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType2Rate3
        {
            get { return Fields["ty2_rate3"].ToNullableDecimal(); }
            set { Fields["ty2_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY2_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType2Surcharge3
        {
            get { return Fields["ty2_sur3"].ToNullableDecimal(); }
            set { Fields["ty2_sur3"].Value = value; }
        }


        /// <summary>
        /// Fourth tier of group 2, positions 35 to 38.
        /// </summary>
        [Category("")]
        [Description("TY2_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType2Tier4
        {
            get { return Fields["ty2_tier4"].ToNullableInt64(); }
            set { Fields["ty2_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY2_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType2Threshold4
        {
            get { return Fields["ty2_thres4"].ToNullableDecimal(); }
            set { Fields["ty2_thres4"].Value = value; }
        }


        [Category("")]
        [Description("TY2_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType2Rate4
        {
            get { return Fields["ty2_rate4"].ToNullableDecimal(); }
            set { Fields["ty2_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY2_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType2Surcharge4
        {
            get { return Fields["ty2_sur4"].ToNullableDecimal(); }
            set { Fields["ty2_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth tier of group 2, positions 39 to 42.
        /// </summary>
        [Category("")]
        [Description("TY2_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType2Tier5
        {
            get { return Fields["ty2_tier5"].ToNullableInt64(); }
            set { Fields["ty2_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY2_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType2Threshold5
        {
            get { return Fields["ty2_thres5"].ToNullableDecimal(); }
            set { Fields["ty2_thres5"].Value = value; }
        }


        [Category("")]
        [Description("TY2_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType2Rate5
        {
            get { return Fields["ty2_rate5"].ToNullableDecimal(); }
            set { Fields["ty2_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 42, the last value of group 2. Thresholds and surcharges share the 7,2 layout,
        /// so this value has the same 9999.99 ceiling as the first surcharge.
        /// </summary>
        [Category("")]
        [Description("TY2_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType2Surcharge5
        {
            get { return Fields["ty2_sur5"].ToNullableDecimal(); }
            set { Fields["ty2_sur5"].Value = value; }
        }
        

        /// <summary>
        /// Category code for group 3, at position 43. This setter checks the string against no list
        /// of allowed codes, so any string can be assigned.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE3(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType3
        {
            get { return Fields["tax_type3"].ToString(); }
            set { Fields["tax_type3"].Value = value; }
        }


        /// <summary>
        /// In group 3, tier K starts at position 40 + 4K, so this first tier is at position 44.
        /// </summary>
        [Category("")]
        [Description("TY3_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType3Tier1
        {
            get { return Fields["ty3_tier1"].ToNullableInt64(); }
            set { Fields["ty3_tier1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY3_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType3Threshold1
        {
            get { return Fields["ty3_thres1"].ToNullableDecimal(); }
            set { Fields["ty3_thres1"].Value = value; }
        }
        

        /// <summary>
        /// Position 46. The setter writes a rate into ty3_rate1 without regard to the tier number
        /// or threshold stored beside it.
        /// </summary>
        [Category("")]
        [Description("TY3_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType3Rate1
        {
            get { return Fields["ty3_rate1"].ToNullableDecimal(); }
            set { Fields["ty3_rate1"].Value = value; }
        }


        [Category("")]
        [Description("TY3_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType3Surcharge1
        {
            get { return Fields["ty3_sur1"].ToNullableDecimal(); }
            set { Fields["ty3_sur1"].Value = value; }
        }


        [Category("")]
        [Description("TY3_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType3Tier2
        {
            get { return Fields["ty3_tier2"].ToNullableInt64(); }
            set { Fields["ty3_tier2"].Value = value; }
        }
        

        [Category("")]
        [Description("TY3_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType3Threshold2
        {
            get { return Fields["ty3_thres2"].ToNullableDecimal(); }
            set { Fields["ty3_thres2"].Value = value; }
        }


        [Category("")]
        [Description("TY3_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType3Rate2
        {
            get { return Fields["ty3_rate2"].ToNullableDecimal(); }
            set { Fields["ty3_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY3_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType3Surcharge2
        {
            get { return Fields["ty3_sur2"].ToNullableDecimal(); }
            set { Fields["ty3_sur2"].Value = value; }
        }


        /// <summary>
        /// Third tier of group 3, at positions 52 to 55.
        /// </summary>
        [Category("")]
        [Description("TY3_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType3Tier3
        {
            get { return Fields["ty3_tier3"].ToNullableInt64(); }
            set { Fields["ty3_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY3_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType3Threshold3
        {
            get { return Fields["ty3_thres3"].ToNullableDecimal(); }
            set { Fields["ty3_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY3_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType3Rate3
        {
            get { return Fields["ty3_rate3"].ToNullableDecimal(); }
            set { Fields["ty3_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY3_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType3Surcharge3
        {
            get { return Fields["ty3_sur3"].ToNullableDecimal(); }
            set { Fields["ty3_sur3"].Value = value; }
        }


        [Category("")]
        [Description("TY3_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType3Tier4
        {
            get { return Fields["ty3_tier4"].ToNullableInt64(); }
            set { Fields["ty3_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY3_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType3Threshold4
        {
            get { return Fields["ty3_thres4"].ToNullableDecimal(); }
            set { Fields["ty3_thres4"].Value = value; }
        }


        /// <summary>
        /// Position 58, the rate of the fourth tier in group 3, which is the position worked out in
        /// the tag list above.
        /// </summary>
        [Category("")]
        [Description("TY3_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType3Rate4
        {
            get { return Fields["ty3_rate4"].ToNullableDecimal(); }
            set { Fields["ty3_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY3_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType3Surcharge4
        {
            get { return Fields["ty3_sur4"].ToNullableDecimal(); }
            set { Fields["ty3_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth tier of group 3, at positions 60 to 63.
        /// </summary>
        [Category("")]
        [Description("TY3_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType3Tier5
        {
            get { return Fields["ty3_tier5"].ToNullableInt64(); }
            set { Fields["ty3_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY3_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType3Threshold5
        {
            get { return Fields["ty3_thres5"].ToNullableDecimal(); }
            set { Fields["ty3_thres5"].Value = value; }
        }


        [Category("")]
        [Description("TY3_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType3Rate5
        {
            get { return Fields["ty3_rate5"].ToNullableDecimal(); }
            set { Fields["ty3_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 63 ends group 3. The following property opens group 4.
        /// </summary>
        [Category("")]
        [Description("TY3_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType3Surcharge5
        {
            get { return Fields["ty3_sur5"].ToNullableDecimal(); }
            set { Fields["ty3_sur5"].Value = value; }
        }
        

        /// <summary>
        /// Category code for group 4, at position 64, read and written as raw text like the other
        /// five codes.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE4(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType4
        {
            get { return Fields["tax_type4"].ToString(); }
            set { Fields["tax_type4"].Value = value; }
        }


        /// <summary>
        /// In group 4, tier K starts at position 61 + 4K, which gives 65 for this first tier.
        /// </summary>
        [Category("")]
        [Description("TY4_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType4Tier1
        {
            get { return Fields["ty4_tier1"].ToNullableInt64(); }
            set { Fields["ty4_tier1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY4_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType4Threshold1
        {
            get { return Fields["ty4_thres1"].ToNullableDecimal(); }
            set { Fields["ty4_thres1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY4_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType4Rate1
        {
            get { return Fields["ty4_rate1"].ToNullableDecimal(); }
            set { Fields["ty4_rate1"].Value = value; }
        }


        [Category("")]
        [Description("TY4_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType4Surcharge1
        {
            get { return Fields["ty4_sur1"].ToNullableDecimal(); }
            set { Fields["ty4_sur1"].Value = value; }
        }


        [Category("")]
        [Description("TY4_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType4Tier2
        {
            get { return Fields["ty4_tier2"].ToNullableInt64(); }
            set { Fields["ty4_tier2"].Value = value; }
        }
        

        [Category("")]
        [Description("TY4_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType4Threshold2
        {
            get { return Fields["ty4_thres2"].ToNullableDecimal(); }
            set { Fields["ty4_thres2"].Value = value; }
        }


        /// <summary>
        /// Rate for the second tier of group 4, at position 71: the tier is at 69 and the threshold
        /// at 70.
        /// </summary>
        [Category("")]
        [Description("TY4_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType4Rate2
        {
            get { return Fields["ty4_rate2"].ToNullableDecimal(); }
            set { Fields["ty4_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY4_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType4Surcharge2
        {
            get { return Fields["ty4_sur2"].ToNullableDecimal(); }
            set { Fields["ty4_sur2"].Value = value; }
        }


        [Category("")]
        [Description("TY4_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType4Tier3
        {
            get { return Fields["ty4_tier3"].ToNullableInt64(); }
            set { Fields["ty4_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY4_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType4Threshold3
        {
            get { return Fields["ty4_thres3"].ToNullableDecimal(); }
            set { Fields["ty4_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY4_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType4Rate3
        {
            get { return Fields["ty4_rate3"].ToNullableDecimal(); }
            set { Fields["ty4_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY4_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType4Surcharge3
        {
            get { return Fields["ty4_sur3"].ToNullableDecimal(); }
            set { Fields["ty4_sur3"].Value = value; }
        }


        /// <summary>
        /// Fourth tier of group 4, at position 77.
        /// </summary>
        [Category("")]
        [Description("TY4_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType4Tier4
        {
            get { return Fields["ty4_tier4"].ToNullableInt64(); }
            set { Fields["ty4_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY4_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType4Threshold4
        {
            get { return Fields["ty4_thres4"].ToNullableDecimal(); }
            set { Fields["ty4_thres4"].Value = value; }
        }


        [Category("")]
        [Description("TY4_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType4Rate4
        {
            get { return Fields["ty4_rate4"].ToNullableDecimal(); }
            set { Fields["ty4_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY4_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType4Surcharge4
        {
            get { return Fields["ty4_sur4"].ToNullableDecimal(); }
            set { Fields["ty4_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth tier of group 4 at position 81, with its threshold, rate and surcharge at 82 to
        /// 84.
        /// </summary>
        [Category("")]
        [Description("TY4_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType4Tier5
        {
            get { return Fields["ty4_tier5"].ToNullableInt64(); }
            set { Fields["ty4_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY4_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType4Threshold5
        {
            get { return Fields["ty4_thres5"].ToNullableDecimal(); }
            set { Fields["ty4_thres5"].Value = value; }
        }


        [Category("")]
        [Description("TY4_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType4Rate5
        {
            get { return Fields["ty4_rate5"].ToNullableDecimal(); }
            set { Fields["ty4_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 84 closes group 4.
        /// </summary>
        [Category("")]
        [Description("TY4_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType4Surcharge5
        {
            get { return Fields["ty4_sur5"].ToNullableDecimal(); }
            set { Fields["ty4_sur5"].Value = value; }
        }
        

        /// <summary>
        /// Category code for group 5, at position 85.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE5(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType5
        {
            get { return Fields["tax_type5"].ToString(); }
            set { Fields["tax_type5"].Value = value; }
        }


        /// <summary>
        /// In group 5, tier K starts at position 82 + 4K, so this first tier is at 86.
        /// </summary>
        [Category("")]
        [Description("TY5_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType5Tier1
        {
            get { return Fields["ty5_tier1"].ToNullableInt64(); }
            set { Fields["ty5_tier1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY5_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType5Threshold1
        {
            get { return Fields["ty5_thres1"].ToNullableDecimal(); }
            set { Fields["ty5_thres1"].Value = value; }
        }
        

        /// <summary>
        /// Position 88, the rate of the first tier in group 5: the tier is at 86 and the threshold
        /// at 87.
        /// </summary>
        [Category("")]
        [Description("TY5_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType5Rate1
        {
            get { return Fields["ty5_rate1"].ToNullableDecimal(); }
            set { Fields["ty5_rate1"].Value = value; }
        }


        [Category("")]
        [Description("TY5_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType5Surcharge1
        {
            get { return Fields["ty5_sur1"].ToNullableDecimal(); }
            set { Fields["ty5_sur1"].Value = value; }
        }


        [Category("")]
        [Description("TY5_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType5Tier2
        {
            get { return Fields["ty5_tier2"].ToNullableInt64(); }
            set { Fields["ty5_tier2"].Value = value; }
        }
        

        [Category("")]
        [Description("TY5_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType5Threshold2
        {
            get { return Fields["ty5_thres2"].ToNullableDecimal(); }
            set { Fields["ty5_thres2"].Value = value; }
        }


        [Category("")]
        [Description("TY5_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType5Rate2
        {
            get { return Fields["ty5_rate2"].ToNullableDecimal(); }
            set { Fields["ty5_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY5_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType5Surcharge2
        {
            get { return Fields["ty5_sur2"].ToNullableDecimal(); }
            set { Fields["ty5_sur2"].Value = value; }
        }


        /// <summary>
        /// Third tier of group 5 at position 94, matching the example given with the tag names.
        /// </summary>
        [Category("")]
        [Description("TY5_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType5Tier3
        {
            get { return Fields["ty5_tier3"].ToNullableInt64(); }
            set { Fields["ty5_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY5_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType5Threshold3
        {
            get { return Fields["ty5_thres3"].ToNullableDecimal(); }
            set { Fields["ty5_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY5_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType5Rate3
        {
            get { return Fields["ty5_rate3"].ToNullableDecimal(); }
            set { Fields["ty5_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY5_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType5Surcharge3
        {
            get { return Fields["ty5_sur3"].ToNullableDecimal(); }
            set { Fields["ty5_sur3"].Value = value; }
        }


        /// <summary>
        /// Fourth tier of group 5, at position 98.
        /// </summary>
        [Category("")]
        [Description("TY5_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType5Tier4
        {
            get { return Fields["ty5_tier4"].ToNullableInt64(); }
            set { Fields["ty5_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY5_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType5Threshold4
        {
            get { return Fields["ty5_thres4"].ToNullableDecimal(); }
            set { Fields["ty5_thres4"].Value = value; }
        }


        [Category("")]
        [Description("TY5_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType5Rate4
        {
            get { return Fields["ty5_rate4"].ToNullableDecimal(); }
            set { Fields["ty5_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY5_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType5Surcharge4
        {
            get { return Fields["ty5_sur4"].ToNullableDecimal(); }
            set { Fields["ty5_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth tier of group 5, at position 102.
        /// </summary>
        [Category("")]
        [Description("TY5_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType5Tier5
        {
            get { return Fields["ty5_tier5"].ToNullableInt64(); }
            set { Fields["ty5_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY5_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType5Threshold5
        {
            get { return Fields["ty5_thres5"].ToNullableDecimal(); }
            set { Fields["ty5_thres5"].Value = value; }
        }


        [Category("")]
        [Description("TY5_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType5Rate5
        {
            get { return Fields["ty5_rate5"].ToNullableDecimal(); }
            set { Fields["ty5_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 105 ends group 5.
        /// </summary>
        [Category("")]
        [Description("TY5_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType5Surcharge5
        {
            get { return Fields["ty5_sur5"].ToNullableDecimal(); }
            set { Fields["ty5_sur5"].Value = value; }
        }
        

        /// <summary>
        /// Category code for group 6, at position 106, the last category code in the row.
        /// </summary>
        [Category("")]
        [Description("TAX_TYPE6(2) - Tax Category for the estimate/supplement (sales, municipal, county, etc.)")]
        public String TaxType6
        {
            get { return Fields["tax_type6"].ToString(); }
            set { Fields["tax_type6"].Value = value; }
        }


        /// <summary>
        /// In group 6, tier K starts at position 103 + 4K, so this first tier is at 107.
        /// </summary>
        [Category("")]
        [Description("TY6_TIER1(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType6Tier1
        {
            get { return Fields["ty6_tier1"].ToNullableInt64(); }
            set { Fields["ty6_tier1"].Value = value; }
        }
        

        [Category("")]
        [Description("TY6_THRES1(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType6Threshold1
        {
            get { return Fields["ty6_thres1"].ToNullableDecimal(); }
            set { Fields["ty6_thres1"].Value = value; }
        }
        

        /// <summary>
        /// Position 109, the rate of group 6's first tier.
        /// </summary>
        [Category("")]
        [Description("TY6_RATE1(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType6Rate1
        {
            get { return Fields["ty6_rate1"].ToNullableDecimal(); }
            set { Fields["ty6_rate1"].Value = value; }
        }


        [Category("")]
        [Description("TY6_SUR1(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType6Surcharge1
        {
            get { return Fields["ty6_sur1"].ToNullableDecimal(); }
            set { Fields["ty6_sur1"].Value = value; }
        }


        [Category("")]
        [Description("TY6_TIER2(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType6Tier2
        {
            get { return Fields["ty6_tier2"].ToNullableInt64(); }
            set { Fields["ty6_tier2"].Value = value; }
        }
        

        [Category("")]
        [Description("TY6_THRES2(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType6Threshold2
        {
            get { return Fields["ty6_thres2"].ToNullableDecimal(); }
            set { Fields["ty6_thres2"].Value = value; }
        }


        [Category("")]
        [Description("TY6_RATE2(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType6Rate2
        {
            get { return Fields["ty6_rate2"].ToNullableDecimal(); }
            set { Fields["ty6_rate2"].Value = value; }
        }


        [Category("")]
        [Description("TY6_SUR2(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType6Surcharge2
        {
            get { return Fields["ty6_sur2"].ToNullableDecimal(); }
            set { Fields["ty6_sur2"].Value = value; }
        }


        /// <summary>
        /// Third tier of group 6, at positions 115 to 118.
        /// </summary>
        [Category("")]
        [Description("TY6_TIER3(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType6Tier3
        {
            get { return Fields["ty6_tier3"].ToNullableInt64(); }
            set { Fields["ty6_tier3"].Value = value; }
        }
        

        [Category("")]
        [Description("TY6_THRES3(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType6Threshold3
        {
            get { return Fields["ty6_thres3"].ToNullableDecimal(); }
            set { Fields["ty6_thres3"].Value = value; }
        }


        [Category("")]
        [Description("TY6_RATE3(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType6Rate3
        {
            get { return Fields["ty6_rate3"].ToNullableDecimal(); }
            set { Fields["ty6_rate3"].Value = value; }
        }


        [Category("")]
        [Description("TY6_SUR3(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType6Surcharge3
        {
            get { return Fields["ty6_sur3"].ToNullableDecimal(); }
            set { Fields["ty6_sur3"].Value = value; }
        }


        [Category("")]
        [Description("TY6_TIER4(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType6Tier4
        {
            get { return Fields["ty6_tier4"].ToNullableInt64(); }
            set { Fields["ty6_tier4"].Value = value; }
        }


        [Category("")]
        [Description("TY6_THRES4(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType6Threshold4
        {
            get { return Fields["ty6_thres4"].ToNullableDecimal(); }
            set { Fields["ty6_thres4"].Value = value; }
        }


        [Category("")]
        [Description("TY6_RATE4(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType6Rate4
        {
            get { return Fields["ty6_rate4"].ToNullableDecimal(); }
            set { Fields["ty6_rate4"].Value = value; }
        }


        [Category("")]
        [Description("TY6_SUR4(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType6Surcharge4
        {
            get { return Fields["ty6_sur4"].ToNullableDecimal(); }
            set { Fields["ty6_sur4"].Value = value; }
        }
        

        /// <summary>
        /// Fifth tier of group 6, at position 123.
        /// </summary>
        [Category("")]
        [Description("TY6_TIER5(2) - Tax Tier number (1,2,3,4, etc.)")]
        public Int64? TaxType6Tier5
        {
            get { return Fields["ty6_tier5"].ToNullableInt64(); }
            set { Fields["ty6_tier5"].Value = value; }
        }


        [Category("")]
        [Description("TY6_THRES5(7,2) - Tax Threshold for Tax tier")]
        public Decimal? TaxType6Threshold5
        {
            get { return Fields["ty6_thres5"].ToNullableDecimal(); }
            set { Fields["ty6_thres5"].Value = value; }
        }


        /// <summary>
        /// Position 125, the last rate in the row.
        /// </summary>
        [Category("")]
        [Description("TY6_RATE5(8,4) - Tax rate for Tax tier (999.9999)")]
        public Decimal? TaxType6Rate5
        {
            get { return Fields["ty6_rate5"].ToNullableDecimal(); }
            set { Fields["ty6_rate5"].Value = value; }
        }


        /// <summary>
        /// Position 126, the final value of the row and the last property. A seventh group or a
        /// sixth tier would need new registrations, tag constants, properties, reads and writes,
        /// each placed at the matching position in all five lists.
        /// </summary>
        [Category("")]
        [Description("TY6_SUR5(7,2) - Tax surcharge for tax tier")]
        public Decimal? TaxType6Surcharge5
        {
            get { return Fields["ty6_sur5"].ToNullableDecimal(); }
            set { Fields["ty6_sur5"].Value = value; }
        }

        #endregion


        
        #region XML Serialization


        /// <summary>
        /// Overrides the base member to name the enclosing element pft. This class only supplies
        /// that name; its own methods read and write single rows.
        /// </summary>
        public override String XmlTagRoot
        {
            // Returns the ROOT constant rather than a literal, so changing the constant changes
            // the name reported here.
            get { return XmlTag.ROOT; }
        }


        /// <summary>
        /// Fills every property from one row element. The 126 reads run in the same order as the
        /// writes in WriteXml. XmlUtility.ReadElementString receives only the reader, not an
        /// element name, so values are matched to properties by their position and not by tag name.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // If the reader's current node has any other name, the method returns without reading
            // or moving the reader. All properties then keep their previous values.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // ReadStartElement moves past the row start tag so that the next node belongs to
                // the first child, which carries the tax_type1 text.
                xmlReader.ReadStartElement();
                // Each of the six category codes is assigned directly from element text, with no
                // converter, unlike the numeric values.
                this.TaxType1 = XmlUtility.ReadElementString(xmlReader);
                // Numeric text passes through EmsConverter before it is assigned: ToNullableInt64
                // for tier numbers, and ToNullableDecimal for thresholds, rates and surcharges.
                // The nullable properties therefore receive values that are already converted.
                this.TaxType1Tier1 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge1 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Tier 2 of group 1. The four reads for each tier follow the same tier, threshold,
                // rate and surcharge order that WriteXml uses.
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
                this.TaxType1Tier5 = EmsConverter.ToNullableInt64(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Threshold5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Rate5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.TaxType1Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // Read 22 begins group 2. No element name is checked in this method, so the method
                // alone cannot tell when an incoming row lacks one of the group 1 elements before
                // this read.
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
                // Group 3 starts at read 43. The reads so far have consumed 42 child elements.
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
                // Group 4 starts at read 64.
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
                // Group 5 starts at read 85.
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
                // Group 6 starts at read 106. The 21 reads from here end with TaxType6Surcharge5
                // at read 126.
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
                this.TaxType6Surcharge5 = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // ReadEndElement requires the row's end tag to be the current node and throws
                // XmlException otherwise, so any content left after the 126 reads makes this call
                // fail. On success the reader moves past the row, ready for the next row or the
                // enclosing end tag.
                xmlReader.ReadEndElement();
            }
        }


        /// <summary>
        /// Emits one row element holding all 126 values as child elements, in exactly the order
        /// ReadXml expects. It does not write the enclosing pft element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Uses the literal row, which equals XmlTag.ROW and is the name ReadXml checks before
            // it reads.
            xmlWriter.WriteStartElement("row");
            // Category codes are written as their strings directly. Numeric values go through
            // XmlConverter.ToText, while ReadXml parses them with EmsConverter. For a round trip
            // to restore the same numbers, the text format produced on this side must be one the
            // read side accepts.
            xmlWriter.WriteElementString(XmlTag.TAX_TYPE1, this.TaxType1);
            // Each write pairs an XmlTag constant with the property at the same position.
            // Reordering two writes here without reordering the matching reads would swap those
            // two values when the row is read back.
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
            // Group 2 begins at child element 22, mirroring the assignment to TaxType2 in ReadXml.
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
            // Group 3 begins at child element 43.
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
            // Group 4 begins at child element 64.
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
            // Group 5 begins at child element 85.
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
            // Group 6 begins at child element 106, the last category code written.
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
            // The 126th and last child element, matching the final read in ReadXml.
            xmlWriter.WriteElementString(XmlTag.TY6_SUR5, XmlConverter.ToText(this.TaxType6Surcharge5));
            // Closes the row element opened at the start of the method. Without this call,
            // anything the caller writes next would nest inside the row.
            xmlWriter.WriteEndElement();
        }
        #endregion

    }
}
