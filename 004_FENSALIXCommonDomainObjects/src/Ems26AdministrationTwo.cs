/*
 * Holds one administration row as a set of named, fixed-width fields and moves it to and from XML.
 * The constructor registers every field with its type and width in the base class's Fields
 * collection. Each property reads or writes one of those fields by key. ReadXml and WriteXml copy
 * all 106 values between the properties and the children of a single row element. ReadXml passes
 * no element name, so which property gets a value depends only on position; the XmlTag constants,
 * the constructor and both XML methods keep one shared field order. Date fields are nullable
 * DateTime values in the properties and text in XML, and EmsConverter converts them in each
 * direction.
 */
using FENSALIX.Common.DomainObjects;
using System;
using System.Xml;
using FENSALIX.Framework.Xml;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    ///<Summary>
    ///Version: 2.6
    ///Title: Administration Record declaration A3.
    ///EMS File: EMS26
    ///Usage: Required
    ///Description: To send estimator, repair shop and claimant contact and location information.
    ///</Summary>
    public class Ems26AdministrationTwo : XBaseFileRecordBase
    {
        /// <summary>
        /// Element names used for XML. ROOT and ROW frame the record, and each remaining constant
        /// has the same text as the Fields key of the value it labels. Only WriteXml uses the field
        /// constants; ReadXml uses ROW alone and assigns the child values by position.
        /// </summary>
        class XmlTag
        {
            /// <summary>
            /// Returned by XmlTagRoot. No method in this class writes an element with this name;
            /// WriteXml starts at the row level.
            /// </summary>
            public const string ROOT = "ad2";
            /// <summary>
            /// Wraps one record's elements. ReadXml does anything only when the reader sits on an
            /// element with this name, and WriteXml opens and closes it around all field elements.
            /// </summary>
            public const string ROW = "row";

            /// <summary>
            /// Listed in the same order as the elements in WriteXml and the reads in ReadXml.
            /// Keeping that order here makes a missing or extra tag easy to spot, since the read
            /// side cannot detect one by name.
            /// </summary>
            public const string CLMT_LN = "clmt_ln";
            public const string CLMT_FN = "clmt_fn";
            public const string CLMT_TITLE = "clmt_title";
            public const string CLMT_CO_NM = "clmt_co_nm";
            public const string CLMT_ADDR1 = "clmt_addr1";
            public const string CLMT_ADDR2 = "clmt_addr2";
            public const string CLMT_CITY = "clmt_city";
            public const string CLMT_ST = "clmt_st";
            public const string CLMT_ZIP = "clmt_zip";
            public const string CLMT_CTRY = "clmt_ctry";
            public const string CLMT_PH1 = "clmt_ph1";
            public const string CLMT_PH1X = "clmt_ph1x";
            public const string CLMT_PH2 = "clmt_ph2";
            public const string CLMT_PH2X = "clmt_ph2x";
            public const string CLMT_FAX = "clmt_fax";
            public const string CLMT_FAXX = "clmt_faxx";
            public const string CLMT_EA = "clmt_ea";
            /// <summary>
            /// The estimator block starts here at the 18th element of a row, right after the 17
            /// claimant tags.
            /// </summary>
            public const string EST_CO_ID = "est_co_id";
            public const string EST_CO_NM = "est_co_nm";
            public const string EST_ADDR1 = "est_addr1";
            public const string EST_ADDR2 = "est_addr2";
            public const string EST_CITY = "est_city";
            public const string EST_ST = "est_st";
            public const string EST_ZIP = "est_zip";
            public const string EST_CTRY = "est_ctry";
            public const string EST_PH1 = "est_ph1";
            public const string EST_PH1X = "est_ph1x";
            public const string EST_PH2 = "est_ph2";
            public const string EST_PH2X = "est_ph2x";
            public const string EST_FAX = "est_fax";
            public const string EST_FAXX = "est_faxx";
            public const string EST_CT_LN = "est_ct_ln";
            public const string EST_CT_FN = "est_ct_fn";
            public const string EST_EA = "est_ea";
            public const string EST_LIC_NO = "est_lic_no";
            public const string EST_FILENO = "est_fileno";
            /// <summary>
            /// The inspection site block covers elements 37 through 55, including a date tag and a
            /// six-character time tag near its end.
            /// </summary>
            public const string INSP_CT_LN = "insp_ct_ln";
            public const string INSP_CT_FN = "insp_ct_fn";
            public const string INSP_ADDR1 = "insp_addr1";
            public const string INSP_ADDR2 = "insp_addr2";
            public const string INSP_CITY = "insp_city";
            public const string INSP_ST = "insp_st";
            public const string INSP_ZIP = "insp_zip";
            public const string INSP_CTRY = "insp_ctry";
            public const string INSP_PH1 = "insp_ph1";
            public const string INSP_PH1X = "insp_ph1x";
            public const string INSP_PH2 = "insp_ph2";
            public const string INSP_PH2X = "insp_ph2x";
            public const string INSP_FAX = "insp_fax";
            public const string INSP_FAXX = "insp_faxx";
            public const string INSP_EA = "insp_ea";
            public const string INSP_CODE = "insp_code";
            public const string INSP_DESC = "insp_desc";
            /// <summary>
            /// Written from a nullable date through EmsConverter.ToString rather than straight from
            /// a string property.
            /// </summary>
            public const string INSP_DATE = "insp_date";
            public const string INSP_TIME = "insp_time";
            /// <summary>
            /// The repair facility block covers elements 56 through 75.
            /// </summary>
            public const string RF_CO_ID = "rf_co_id";
            public const string RF_CO_NM = "rf_co_nm";
            public const string RF_ADDR1 = "rf_addr1";
            public const string RF_ADDR2 = "rf_addr2";
            public const string RF_CITY = "rf_city";
            public const string RF_ST = "rf_st";
            public const string RF_ZIP = "rf_zip";
            public const string RF_CTRY = "rf_ctry";
            public const string RF_PH1 = "rf_ph1";
            public const string RF_PH1X = "rf_ph1x";
            public const string RF_PH2 = "rf_ph2";
            public const string RF_PH2X = "rf_ph2x";
            public const string RF_FAX = "rf_fax";
            public const string RF_FAXX = "rf_faxx";
            public const string RF_CT_LN = "rf_ct_ln";
            public const string RF_CT_FN = "rf_ct_fn";
            public const string RF_EA = "rf_ea";
            public const string RF_TAX_ID = "rf_tax_id";
            public const string RF_LIC_NO = "rf_lic_no";
            public const string RF_BAR_NO = "rf_bar_no";
            /// <summary>
            /// Four date and time pairs follow at positions 76 to 84, with the authorization memo
            /// at 78. Each date tag carries converted text and each time tag plain text.
            /// </summary>
            public const string RO_IN_DATE = "ro_in_date";
            public const string RO_IN_TIME = "ro_in_time";
            public const string RO_AUTH = "ro_auth";
            public const string TAR_DATE = "tar_date";
            public const string TAR_TIME = "tar_time";
            public const string RO_CMPDATE = "ro_cmpdate";
            public const string RO_CMPTIME = "ro_cmptime";
            public const string DATE_OUT = "date_out";
            public const string TIME_OUT = "time_out";
            /// <summary>
            /// The repair facility estimator name sits here, after the delivery time, not inside
            /// the rf_ block at positions 56 to 75.
            /// </summary>
            public const string RF_ESTIMTR = "rf_estimtr";
            public const string MKTG_TYPE = "mktg_type";
            public const string MKTG_SRC = "mktg_src";
            /// <summary>
            /// The vehicle location block is the final 19 elements of a row, positions 88 to 106.
            /// </summary>
            public const string LOC_NM = "loc_nm";
            public const string LOC_ADDR1 = "loc_addr1";
            public const string LOC_ADDR2 = "loc_addr2";
            public const string LOC_CITY = "loc_city";
            public const string LOC_ST = "loc_st";
            public const string LOC_ZIP = "loc_zip";
            public const string LOC_CTRY = "loc_ctry";
            public const string LOC_PH1 = "loc_ph1";
            public const string LOC_PH1X = "loc_ph1x";
            public const string LOC_PH2 = "loc_ph2";
            public const string LOC_PH2X = "loc_ph2x";
            public const string LOC_FAX = "loc_fax";
            public const string LOC_FAXX = "loc_faxx";
            public const string LOC_CT_LN = "loc_ct_ln";
            public const string LOC_CT_FN = "loc_ct_fn";
            public const string LOC_TITLE = "loc_title";
            /// <summary>
            /// Distinct from loc_ph1 and loc_ph2. This pair sits right after the contact name and
            /// title, at positions 104 and 105.
            /// </summary>
            public const string LOC_PH = "loc_ph";
            public const string LOC_PHX = "loc_phx";
            public const string LOC_EA = "loc_ea";
        }

        /// <summary>
        /// Registers each field with a key, a type, a width and a trailing 0 before any property is
        /// used. Every getter and setter indexes Fields by one of these keys, so the key strings
        /// here and in the properties must match exactly. The width matches the number in each
        /// property's summary; for example, clmt_ln is 35 and its summary reads CLMT_LN(35).
        /// </summary>
        public Ems26AdministrationTwo()
            : base(true)
        {
            // Keys here are string literals, not the XmlTag constants, although the text is the
            // same. Renaming one side does not rename the other.
            Fields.Add("clmt_ln", FieldType.Character, 35, 0);
            Fields.Add("clmt_fn", FieldType.Character, 35, 0);
            // Only two characters wide, while loc_title is 35 wide.
            Fields.Add("clmt_title", FieldType.Character, 2, 0);
            Fields.Add("clmt_co_nm", FieldType.Character, 35, 0);
            Fields.Add("clmt_addr1", FieldType.Character, 40, 0);
            Fields.Add("clmt_addr2", FieldType.Character, 40, 0);
            Fields.Add("clmt_city", FieldType.Character, 30, 0);
            Fields.Add("clmt_st", FieldType.Character, 2, 0);
            // Zip fields get 11 characters in all five address blocks: clmt, est, insp, rf and
            // loc.
            Fields.Add("clmt_zip", FieldType.Character, 11, 0);
            Fields.Add("clmt_ctry", FieldType.Character, 3, 0);
            // Each phone number is 10 wide and is followed by an 8-wide extension. The same
            // 10-plus-8 pattern repeats for ph1, ph2 and fax in every block, and for loc_ph and
            // loc_phx.
            Fields.Add("clmt_ph1", FieldType.Character, 10, 0);
            Fields.Add("clmt_ph1x", FieldType.Character, 8, 0);
            Fields.Add("clmt_ph2", FieldType.Character, 10, 0);
            Fields.Add("clmt_ph2x", FieldType.Character, 8, 0);
            Fields.Add("clmt_fax", FieldType.Character, 10, 0);
            Fields.Add("clmt_faxx", FieldType.Character, 8, 0);
            // At 80, e-mail fields are the widest in the record; est_ea, insp_ea, rf_ea and loc_ea
            // use the same width.
            Fields.Add("clmt_ea", FieldType.Character, 80, 0);
            // Company ID codes are 5 wide, here and for rf_co_id.
            Fields.Add("est_co_id", FieldType.Character, 5, 0);
            Fields.Add("est_co_nm", FieldType.Character, 35, 0);
            Fields.Add("est_addr1", FieldType.Character, 40, 0);
            Fields.Add("est_addr2", FieldType.Character, 40, 0);
            Fields.Add("est_city", FieldType.Character, 30, 0);
            Fields.Add("est_st", FieldType.Character, 2, 0);
            Fields.Add("est_zip", FieldType.Character, 11, 0);
            Fields.Add("est_ctry", FieldType.Character, 3, 0);
            Fields.Add("est_ph1", FieldType.Character, 10, 0);
            Fields.Add("est_ph1x", FieldType.Character, 8, 0);
            Fields.Add("est_ph2", FieldType.Character, 10, 0);
            Fields.Add("est_ph2x", FieldType.Character, 8, 0);
            Fields.Add("est_fax", FieldType.Character, 10, 0);
            Fields.Add("est_faxx", FieldType.Character, 8, 0);
            Fields.Add("est_ct_ln", FieldType.Character, 35, 0);
            Fields.Add("est_ct_fn", FieldType.Character, 35, 0);
            Fields.Add("est_ea", FieldType.Character, 80, 0);
            // License, tax and bar numbers share a width of 30: est_lic_no, rf_tax_id, rf_lic_no
            // and rf_bar_no.
            Fields.Add("est_lic_no", FieldType.Character, 30, 0);
            // At 25 wide, this is the only field with that width.
            Fields.Add("est_fileno", FieldType.Character, 25, 0);
            Fields.Add("insp_ct_ln", FieldType.Character, 35, 0);
            Fields.Add("insp_ct_fn", FieldType.Character, 35, 0);
            Fields.Add("insp_addr1", FieldType.Character, 40, 0);
            Fields.Add("insp_addr2", FieldType.Character, 40, 0);
            Fields.Add("insp_city", FieldType.Character, 30, 0);
            Fields.Add("insp_st", FieldType.Character, 2, 0);
            Fields.Add("insp_zip", FieldType.Character, 11, 0);
            Fields.Add("insp_ctry", FieldType.Character, 3, 0);
            Fields.Add("insp_ph1", FieldType.Character, 10, 0);
            Fields.Add("insp_ph1x", FieldType.Character, 8, 0);
            Fields.Add("insp_ph2", FieldType.Character, 10, 0);
            Fields.Add("insp_ph2x", FieldType.Character, 8, 0);
            Fields.Add("insp_fax", FieldType.Character, 10, 0);
            Fields.Add("insp_faxx", FieldType.Character, 8, 0);
            Fields.Add("insp_ea", FieldType.Character, 80, 0);
            Fields.Add("insp_code", FieldType.Character, 4, 0);
            Fields.Add("insp_desc", FieldType.Character, 40, 0);
            // The first Date-typed field, 8 wide. Its getter uses ToNullableDateTime rather than
            // ToString, and ReadXml and WriteXml pass its text through EmsConverter.
            Fields.Add("insp_date", FieldType.Date, 8, 0);
            // Six characters wide, fitting the HHMMSS form named in its summary. The four repair
            // time fields below are 4 wide for HHMM.
            Fields.Add("insp_time", FieldType.Character, 6, 0);
            Fields.Add("rf_co_id", FieldType.Character, 5, 0);
            Fields.Add("rf_co_nm", FieldType.Character, 35, 0);
            Fields.Add("rf_addr1", FieldType.Character, 40, 0);
            Fields.Add("rf_addr2", FieldType.Character, 40, 0);
            Fields.Add("rf_city", FieldType.Character, 30, 0);
            Fields.Add("rf_st", FieldType.Character, 2, 0);
            Fields.Add("rf_zip", FieldType.Character, 11, 0);
            Fields.Add("rf_ctry", FieldType.Character, 3, 0);
            Fields.Add("rf_ph1", FieldType.Character, 10, 0);
            Fields.Add("rf_ph1x", FieldType.Character, 8, 0);
            Fields.Add("rf_ph2", FieldType.Character, 10, 0);
            Fields.Add("rf_ph2x", FieldType.Character, 8, 0);
            Fields.Add("rf_fax", FieldType.Character, 10, 0);
            Fields.Add("rf_faxx", FieldType.Character, 8, 0);
            Fields.Add("rf_ct_ln", FieldType.Character, 35, 0);
            Fields.Add("rf_ct_fn", FieldType.Character, 35, 0);
            Fields.Add("rf_ea", FieldType.Character, 80, 0);
            Fields.Add("rf_tax_id", FieldType.Character, 30, 0);
            Fields.Add("rf_lic_no", FieldType.Character, 30, 0);
            Fields.Add("rf_bar_no", FieldType.Character, 30, 0);
            // Each of the date fields ro_in_date, tar_date, ro_cmpdate and date_out is paired with
            // a 4-wide time field registered right after it.
            Fields.Add("ro_in_date", FieldType.Date, 8, 0);
            Fields.Add("ro_in_time", FieldType.Character, 4, 0);
            // The only Memo-typed field, declared with width 10. Its property is still a plain
            // string read through ToString.
            Fields.Add("ro_auth", FieldType.Memo, 10, 0);
            Fields.Add("tar_date", FieldType.Date, 8, 0);
            Fields.Add("tar_time", FieldType.Character, 4, 0);
            Fields.Add("ro_cmpdate", FieldType.Date, 8, 0);
            Fields.Add("ro_cmptime", FieldType.Character, 4, 0);
            Fields.Add("date_out", FieldType.Date, 8, 0);
            Fields.Add("time_out", FieldType.Character, 4, 0);
            // 35 wide, the same as the contact name fields.
            Fields.Add("rf_estimtr", FieldType.Character, 35, 0);
            // Two-character referral code; its 35-wide description is registered next.
            Fields.Add("mktg_type", FieldType.Character, 2, 0);
            Fields.Add("mktg_src", FieldType.Character, 35, 0);
            Fields.Add("loc_nm", FieldType.Character, 35, 0);
            Fields.Add("loc_addr1", FieldType.Character, 40, 0);
            Fields.Add("loc_addr2", FieldType.Character, 40, 0);
            Fields.Add("loc_city", FieldType.Character, 30, 0);
            Fields.Add("loc_st", FieldType.Character, 2, 0);
            Fields.Add("loc_zip", FieldType.Character, 11, 0);
            Fields.Add("loc_ctry", FieldType.Character, 3, 0);
            Fields.Add("loc_ph1", FieldType.Character, 10, 0);
            Fields.Add("loc_ph1x", FieldType.Character, 8, 0);
            Fields.Add("loc_ph2", FieldType.Character, 10, 0);
            Fields.Add("loc_ph2x", FieldType.Character, 8, 0);
            Fields.Add("loc_fax", FieldType.Character, 10, 0);
            Fields.Add("loc_faxx", FieldType.Character, 8, 0);
            Fields.Add("loc_ct_ln", FieldType.Character, 35, 0);
            Fields.Add("loc_ct_fn", FieldType.Character, 35, 0);
            // 35 wide for a job title, unlike clmt_title, which is 2 wide.
            Fields.Add("loc_title", FieldType.Character, 35, 0);
            // loc_ph and loc_phx come after the contact name and title, separate from loc_ph1
            // through loc_faxx above.
            Fields.Add("loc_ph", FieldType.Character, 10, 0);
            Fields.Add("loc_phx", FieldType.Character, 8, 0);
            // The last field registered. It is also the last element read and written, at position
            // 106.
            Fields.Add("loc_ea", FieldType.Character, 80, 0);
        }

        #region Class Properties
        /// <summary>
        /// CLMT_LN(35) - Claimant last name
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_LN(35) - Claimant last name")]
        public string ClaimantLastName
        {
            // Text of the 35-wide clmt_ln field. ReadXml fills it from the first child of a row,
            // and WriteXml emits it first under the tag of the same name.
            get { return Fields["clmt_ln"].ToString(); }
            // Writes into the same Fields entry the getter reads, so a value set here is what
            // WriteXml later emits.
            set { Fields["clmt_ln"].Value = value; }
        }

        /// <summary>
        /// CLMT_FN(35) - Claimant first name
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_FN(35) - Claimant first name")]
        public string ClaimantFirstName
        {
            // Second child of a row in both ReadXml and WriteXml, held in the 35-wide clmt_fn
            // field. In every block the first name follows the last name.
            get { return Fields["clmt_fn"].ToString(); }
            set { Fields["clmt_fn"].Value = value; }
        }

        /// <summary>
        /// CLMT_TITLE(2) - Claimant social title - refer to Cieca Code Table #4 for more details
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_TITLE(2) - Claimant social title - refer to Cieca Code Table #4 for more details")]
        public string ClaimantSocialTitle
        {
            // Third child; the clmt_title field behind it is only 2 characters wide.
            get { return Fields["clmt_title"].ToString(); }
            set { Fields["clmt_title"].Value = value; }
        }

        /// <summary>
        /// CLMT_CO_NM(35) - Claimant company name
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_CO_NM(35) - Claimant company name")]
        public string ClaimantCompanyName
        {
            // Position 4 of the row. Stored in clmt_co_nm, registered 35 wide, and written under
            // the tag of the same name.
            get { return Fields["clmt_co_nm"].ToString(); }
            set { Fields["clmt_co_nm"].Value = value; }
        }

        /// <summary>
        /// CLMT_ADDR1(40) - Claimant address 1
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_ADDR1(40) - Claimant address 1")]
        public string ClaimantAddress1
        {
            // Position 5, 40 wide. With ClaimantAddress2 at position 6 it forms the claimant's two
            // address lines.
            get { return Fields["clmt_addr1"].ToString(); }
            set { Fields["clmt_addr1"].Value = value; }
        }

        /// <summary>
        /// CLMT_ADDR2(40) - Claimant address 2
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_ADDR2(40) - Claimant address 2")]
        public string ClaimantAddress2
        {
            // Position 6, clmt_addr2, also 40 wide. It is read right after ClaimantAddress1, so
            // swapping the two reads would swap the lines on a round trip.
            get { return Fields["clmt_addr2"].ToString(); }
            set { Fields["clmt_addr2"].Value = value; }
        }

        /// <summary>
        /// CLMT_CITY(30) - Claimant city
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_CITY(30) - Claimant city")]
        public string ClaimantCity
        {
            // Position 7, the 30-wide clmt_city field. City fields have this width in all five
            // address blocks.
            get { return Fields["clmt_city"].ToString(); }
            set { Fields["clmt_city"].Value = value; }
        }

        /// <summary>
        /// CLMT_ST(2) - Claimant state/province
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_ST(2) - Claimant state/province")]
        public string ClaimantStateProvince
        {
            // Position 8, two characters in clmt_st.
            get { return Fields["clmt_st"].ToString(); }
            set { Fields["clmt_st"].Value = value; }
        }

        /// <summary>
        /// CLMT_ZIP(11) - Claimant zip/postal code
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_ZIP(11) - Claimant zip/postal code")]
        public string ClaimantZipCodePostalCode
        {
            // Position 9, 11 wide in clmt_zip. Because it is a string, leading zeros and letters
            // pass through unchanged.
            get { return Fields["clmt_zip"].ToString(); }
            set { Fields["clmt_zip"].Value = value; }
        }

        /// <summary>
        /// CLMT_CTRY(3) - Claimant Country Code - refer to Cieca Code Table #24 for more details
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_CTRY(3) - Claimant Country Code - refer to Cieca Code Table #24 for more details")]
        public string ClaimantCountry
        {
            // Position 10, a three-character value in clmt_ctry.
            get { return Fields["clmt_ctry"].ToString(); }
            set { Fields["clmt_ctry"].Value = value; }
        }

        /// <summary>
        /// CLMT_PH1(10) - Claimant phone number 1
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_PH1(10) - Claimant phone number 1")]
        public string ClaimantPhoneNumber1
        {
            // Position 11, a 10-wide number; its extension is read next, at position 12.
            get { return Fields["clmt_ph1"].ToString(); }
            set { Fields["clmt_ph1"].Value = value; }
        }

        /// <summary>
        /// CLMT_PH1X(8) - Claimant phone number 1 extension
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_PH1X(8) - Claimant phone number 1 extension")]
        public string ClaimantExtension1
        {
            // Position 12, the 8-wide extension that goes with ClaimantPhoneNumber1.
            get { return Fields["clmt_ph1x"].ToString(); }
            set { Fields["clmt_ph1x"].Value = value; }
        }

        /// <summary>
        /// CLMT_PH2(10) - Claimant phone number 2
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_PH2(10) - Claimant phone number 2")]
        public string ClaimantPhoneNumber2
        {
            // Position 13, the second 10-wide claimant number, in clmt_ph2.
            get { return Fields["clmt_ph2"].ToString(); }
            set { Fields["clmt_ph2"].Value = value; }
        }

        /// <summary>
        /// CLMT_PH2X(8) - Claimant phone number 2 extension
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_PH2X(8) - Claimant phone number 2 extension")]
        public string ClaimantExtension2
        {
            // Position 14, the 8-wide extension for ClaimantPhoneNumber2.
            get { return Fields["clmt_ph2x"].ToString(); }
            set { Fields["clmt_ph2x"].Value = value; }
        }

        /// <summary>
        /// CLMT_FAX(10) - Claimant FAX number
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_FAX(10) - Claimant FAX number")]
        public string ClaimantFaxNumber
        {
            // Position 15, the 10-wide clmt_fax field.
            get { return Fields["clmt_fax"].ToString(); }
            set { Fields["clmt_fax"].Value = value; }
        }

        /// <summary>
        /// CLMT_FAXX(8) - Claimant FAX number extension
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_FAXX(8) - Claimant FAX number extension")]
        public string ClaimantFaxExtension
        {
            // Position 16, the fax extension, 8 wide in clmt_faxx.
            get { return Fields["clmt_faxx"].ToString(); }
            set { Fields["clmt_faxx"].Value = value; }
        }

        /// <summary>
        /// CLMT_EA(80) - Claimant e-mail address
        /// </summary>
        [Category("Customer - Claimant"),
        Description("CLMT_EA(80) - Claimant e-mail address")]
        public string ClaimantContactEmailAddress
        {
            // Position 17 and the last of the claimant block, 80 wide in clmt_ea. The next read
            // starts the estimator fields.
            get { return Fields["clmt_ea"].ToString(); }
            set { Fields["clmt_ea"].Value = value; }
        }

        /// <summary>
        /// EST_CO_ID(5) - Estimator Company ID Code
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CO_ID(5) - Estimator Company ID Code")]
        public string EstimatorCompanyID
        {
            // Position 18, the first estimator element: a five-character value in est_co_id.
            get { return Fields["est_co_id"].ToString(); }
            set { Fields["est_co_id"].Value = value; }
        }

        /// <summary>
        /// EST_CO_NM(35) - Estimator company name
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CO_NM(35) - Estimator company name")]
        public string EstimatorCompanyName
        {
            // Position 19, est_co_nm, 35 wide like the claimant company name.
            get { return Fields["est_co_nm"].ToString(); }
            set { Fields["est_co_nm"].Value = value; }
        }

        /// <summary>
        /// EST_ADDR1(40) - Estimator address 1
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_ADDR1(40) - Estimator address 1")]
        public string EstimatorAddress1
        {
            // Position 20, the first estimator address line, 40 wide.
            get { return Fields["est_addr1"].ToString(); }
            set { Fields["est_addr1"].Value = value; }
        }

        /// <summary>
        /// EST_ADDR2(40) - Estimator address 2
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_ADDR2(40) - Estimator address 2")]
        public string EstimatorAddress2
        {
            // Position 21, the second estimator address line, 40 wide.
            get { return Fields["est_addr2"].ToString(); }
            set { Fields["est_addr2"].Value = value; }
        }

        /// <summary>
        /// EST_CITY(30) - Estimator city
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CITY(30) - Estimator city")]
        public string EstimatorCity
        {
            // Position 22, est_city, 30 wide.
            get { return Fields["est_city"].ToString(); }
            set { Fields["est_city"].Value = value; }
        }

        /// <summary>
        /// EST_ST(2) - Estimator state/province
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_ST(2) - Estimator state/province")]
        public string EstimatorStateProvince
        {
            // Position 23, two characters in est_st.
            get { return Fields["est_st"].ToString(); }
            set { Fields["est_st"].Value = value; }
        }

        /// <summary>
        /// EST_ZIP(11) - Estimator zip/postal code
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_ZIP(11) - Estimator zip/postal code")]
        public string EstimatorZipCodePostalCode
        {
            // Position 24, 11 wide in est_zip, kept as text.
            get { return Fields["est_zip"].ToString(); }
            set { Fields["est_zip"].Value = value; }
        }

        /// <summary>
        /// EST_CTRY(3) - Estimator Country Code - refer to Cieca Code Table #24 for more details
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CTRY(3) - Estimator Country Code - refer to Cieca Code Table #24 for more details")]
        public string EstimatorCountry
        {
            // Position 25, three characters in est_ctry.
            get { return Fields["est_ctry"].ToString(); }
            set { Fields["est_ctry"].Value = value; }
        }

        /// <summary>
        /// EST_PH1(10) - Estimator phone number 1
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_PH1(10) - Estimator phone number 1")]
        public string EstimatorPhoneNumber1
        {
            // Position 26, 10 wide; its extension follows at 27.
            get { return Fields["est_ph1"].ToString(); }
            set { Fields["est_ph1"].Value = value; }
        }

        /// <summary>
        /// EST_PH1X(8) - Estimator phone number 1 extension
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_PH1X(8) - Estimator phone number 1 extension")]
        public string EstimatorExtension1
        {
            // Position 27, the 8-wide est_ph1x field.
            get { return Fields["est_ph1x"].ToString(); }
            set { Fields["est_ph1x"].Value = value; }
        }

        /// <summary>
        /// EST_PH2(10) - Estimator phone number 2
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_PH2(10) - Estimator phone number 2")]
        public string EstimatorPhoneNumber2
        {
            // Position 28, the second estimator number, 10 wide.
            get { return Fields["est_ph2"].ToString(); }
            set { Fields["est_ph2"].Value = value; }
        }

        /// <summary>
        /// EST_PH2X(8) - Estimator phone number 2 extension
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_PH2X(8) - Estimator phone number 2 extension")]
        public string EstimatorExtension2
        {
            // Position 29, the 8-wide extension for EstimatorPhoneNumber2.
            get { return Fields["est_ph2x"].ToString(); }
            set { Fields["est_ph2x"].Value = value; }
        }

        /// <summary>
        /// EST_FAX(10) - Estimator FAX number
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_FAX(10) - Estimator FAX number")]
        public string EstimatorFaxNumber
        {
            // Position 30, the 10-wide est_fax field.
            get { return Fields["est_fax"].ToString(); }
            set { Fields["est_fax"].Value = value; }
        }

        /// <summary>
        /// EST_FAXX(8) - Estimator FAX number extension
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_FAXX(8) - Estimator FAX number extension")]
        public string EstimatorFaxExtension
        {
            // Position 31, the 8-wide est_faxx field.
            get { return Fields["est_faxx"].ToString(); }
            set { Fields["est_faxx"].Value = value; }
        }

        /// <summary>
        /// EST_CT_LN(35) - Estimator last name
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CT_LN(35) - Estimator last name")]
        public string EstimatorEstimatorLastName
        {
            // Position 32, est_ct_ln, 35 wide. In this block the contact names come after the fax
            // fields, unlike the claimant block, where names lead.
            get { return Fields["est_ct_ln"].ToString(); }
            set { Fields["est_ct_ln"].Value = value; }
        }

        /// <summary>
        /// EST_CT_FN(35) - Estimator first name
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_CT_FN(35) - Estimator first name")]
        public string EstimatorEstimatorFirstName
        {
            // Position 33, est_ct_fn, 35 wide, read right after the last name.
            get { return Fields["est_ct_fn"].ToString(); }
            set { Fields["est_ct_fn"].Value = value; }
        }

        /// <summary>
        /// EST_EA(80) - Estimator e-mail address
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_EA(80) - Estimator e-mail address")]
        public string EstimatorContactEmailAddress
        {
            // Position 34, the 80-wide est_ea field.
            get { return Fields["est_ea"].ToString(); }
            set { Fields["est_ea"].Value = value; }
        }

        /// <summary>
        /// EST_LIC_NO(30) - Estimator License Number
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_LIC_NO(30) - Estimator License Number")]
        public string EstimatorLicenseNumber
        {
            // Position 35, est_lic_no, 30 wide.
            get { return Fields["est_lic_no"].ToString(); }
            set { Fields["est_lic_no"].Value = value; }
        }

        /// <summary>
        /// EST_FILENO(25) - Estimator Company's internal File Number (usually Independents)
        /// </summary>
        [Category("Estimator Information - Estimator"),
        Description("EST_FILENO(25) - Estimator Company's internal File Number (usually Independents)")]
        public string EstimatorFileNumber
        {
            // Position 36 and the last estimator element. est_fileno is the only field that is 25
            // wide.
            get { return Fields["est_fileno"].ToString(); }
            set { Fields["est_fileno"].Value = value; }
        }

        /// <summary>
        /// INSP_CT_LN(35) - Inspection Site Contact last name
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_CT_LN(35) - Inspection Site Contact last name")]
        public string InspectionSiteContactLastName
        {
            // Position 37, the first inspection-site element. Contact names lead this block,
            // before the address.
            get { return Fields["insp_ct_ln"].ToString(); }
            set { Fields["insp_ct_ln"].Value = value; }
        }

        /// <summary>
        /// INSP_CT_FN(35) - Inspection Site Contact first name
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_CT_FN(35) - Inspection Site Contact first name")]
        public string InspectionSiteContactFirstName
        {
            // Position 38, insp_ct_fn, 35 wide.
            get { return Fields["insp_ct_fn"].ToString(); }
            set { Fields["insp_ct_fn"].Value = value; }
        }

        /// <summary>
        /// INSP_ADDR1(40) - Inspection Site address 1
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_ADDR1(40) - Inspection Site address 1")]
        public string InspectionSiteAddress1
        {
            // Position 39, the first inspection-site address line, 40 wide.
            get { return Fields["insp_addr1"].ToString(); }
            set { Fields["insp_addr1"].Value = value; }
        }

        /// <summary>
        /// INSP_ADDR2(40) - Inspection Site address 2
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_ADDR2(40) - Inspection Site address 2")]
        public string InspectionSiteAddress2
        {
            // Position 40, the second address line, 40 wide.
            get { return Fields["insp_addr2"].ToString(); }
            set { Fields["insp_addr2"].Value = value; }
        }

        /// <summary>
        /// INSP_CITY(30) - Inspection Site city
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_CITY(30) - Inspection Site city")]
        public string InspectionSiteCity
        {
            // Position 41, insp_city, 30 wide.
            get { return Fields["insp_city"].ToString(); }
            set { Fields["insp_city"].Value = value; }
        }

        /// <summary>
        /// INSP_ST(2) - Inspection Site state/province
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_ST(2) - Inspection Site state/province")]
        public string InspectionSiteStateProvince
        {
            // Position 42, two characters in insp_st.
            get { return Fields["insp_st"].ToString(); }
            set { Fields["insp_st"].Value = value; }
        }

        /// <summary>
        /// INSP_ZIP(11) - Inspection Site zip/postal code
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_ZIP(11) - Inspection Site zip/postal code")]
        public string InspectionSiteZipPostalCode
        {
            // Position 43, 11 wide in insp_zip, kept as text.
            get { return Fields["insp_zip"].ToString(); }
            set { Fields["insp_zip"].Value = value; }
        }

        /// <summary>
        /// INSP_CTRY(3) - Inspection Site Country Code - refer to Cieca Code Table #24 for more details
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_CTRY(3) - Inspection Site Country Code - refer to Cieca Code Table #24 for more details")]
        public string InspectionSiteCountry
        {
            // Position 44, three characters in insp_ctry.
            get { return Fields["insp_ctry"].ToString(); }
            set { Fields["insp_ctry"].Value = value; }
        }

        /// <summary>
        /// INSP_PH1(10) - Inspection Site phone number 1
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_PH1(10) - Inspection Site phone number 1")]
        public string InspectionSitePhoneNumber1
        {
            // Position 45, 10 wide; its extension follows at 46.
            get { return Fields["insp_ph1"].ToString(); }
            set { Fields["insp_ph1"].Value = value; }
        }

        /// <summary>
        /// INSP_PH1X(8) - Inspection Site phone number 1 extension
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_PH1X(8) - Inspection Site phone number 1 extension")]
        public string InspectionSiteExtension1
        {
            // Position 46, the 8-wide insp_ph1x field.
            get { return Fields["insp_ph1x"].ToString(); }
            set { Fields["insp_ph1x"].Value = value; }
        }

        /// <summary>
        /// INSP_PH2(10) - Inspection Site phone number 2
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_PH2(10) - Inspection Site phone number 2")]
        public string InspectionSitePhoneNumber2
        {
            // Position 47, the second inspection-site number, 10 wide.
            get { return Fields["insp_ph2"].ToString(); }
            set { Fields["insp_ph2"].Value = value; }
        }

        /// <summary>
        /// INSP_PH2X(8) - Inspection Site phone number 2 extension
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_PH2X(8) - Inspection Site phone number 2 extension")]
        public string InspectionSiteExtension2
        {
            // Position 48, the 8-wide extension for InspectionSitePhoneNumber2.
            get { return Fields["insp_ph2x"].ToString(); }
            set { Fields["insp_ph2x"].Value = value; }
        }

        /// <summary>
        /// INSP_FAX(10) - Inspection Site FAX number
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_FAX(10) - Inspection Site FAX number")]
        public string InspectionSiteFaxNumber
        {
            // Position 49, the 10-wide insp_fax field.
            get { return Fields["insp_fax"].ToString(); }
            set { Fields["insp_fax"].Value = value; }
        }

        /// <summary>
        /// INSP_FAXX(8) - Inspection Site FAX number extension
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_FAXX(8) - Inspection Site FAX number extension")]
        public string InspectionSiteFaxExtension
        {
            // Position 50, the 8-wide insp_faxx field.
            get { return Fields["insp_faxx"].ToString(); }
            set { Fields["insp_faxx"].Value = value; }
        }

        /// <summary>
        /// INSP_EA(80) - Inspection Site e-mail address
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_EA(80) - Inspection Site e-mail address")]
        public string InspectionSiteContactEmailAddress
        {
            // Position 51, the 80-wide insp_ea field. Here the e-mail comes before the code, date
            // and time, which end the block.
            get { return Fields["insp_ea"].ToString(); }
            set { Fields["insp_ea"].Value = value; }
        }

        /// <summary>
        /// INSP_CODE(4) - Inspection code - refer to Cieca Code Table #14 for more details
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_CODE(4) - Inspection code - refer to Cieca Code Table #14 for more details")]
        public string InspectionSiteInspectionCode
        {
            // Position 52, a four-character code; its description follows at 53.
            get { return Fields["insp_code"].ToString(); }
            set { Fields["insp_code"].Value = value; }
        }

        /// <summary>
        /// INSP_DESC(40) - Inspection code description - refer to Cieca Code Table #14 for more details
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_DESC(40) - Inspection code description - refer to Cieca Code Table #14 for more details")]
        public string InspectionSiteInspectionCodeDescription
        {
            // Position 53, the 40-wide text that goes with InspectionSiteInspectionCode.
            get { return Fields["insp_desc"].ToString(); }
            set { Fields["insp_desc"].Value = value; }
        }

        /// <summary>
        /// INSP_DATE(8) - Inspection date  (MM/DD/CCYY)
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_DATE(8) - Inspection date  (MM/DD/CCYY)")]
        public DateTime? InspectionSiteInspectionDate
        {
            // Position 54. Unlike the string properties, this returns DateTime?, produced by the
            // field's ToNullableDateTime, so callers get a date value rather than raw text.
            get { return Fields["insp_date"].ToNullableDateTime(); }
            // Stores the nullable date itself as the field's Value. ReadXml supplies the result of
            // EmsConverter.ToNullableDateTime here.
            set { Fields["insp_date"].Value = value; }
        }

        /// <summary>
        /// INSP_TIME(6) - Inspection Time (HHMMSS)
        /// </summary>
        [Category("Inspection Site - Inspection Site"),
        Description("INSP_TIME(6) - Inspection Time (HHMMSS)")]
        public string InspectionSiteInspectionTime
        {
            // Position 55, six characters in the HHMMSS form from its summary. It is held as a
            // string, separate from the date at 54.
            get { return Fields["insp_time"].ToString(); }
            set { Fields["insp_time"].Value = value; }
        }

        /// <summary>
        /// RF_CO_ID(5) - Repair Facility company ID code
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CO_ID(5) - Repair Facility company ID code")]
        public string RepairFacilityCompanyIDCode
        {
            // Position 56, the first repair facility element: a five-character value like
            // EstimatorCompanyID.
            get { return Fields["rf_co_id"].ToString(); }
            set { Fields["rf_co_id"].Value = value; }
        }

        /// <summary>
        /// RF_CO_NM(35) - Repair Facility company name
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CO_NM(35) - Repair Facility company name")]
        public string RepairFacilityCompanyName
        {
            // Position 57, rf_co_nm, 35 wide.
            get { return Fields["rf_co_nm"].ToString(); }
            set { Fields["rf_co_nm"].Value = value; }
        }

        /// <summary>
        /// RF_ADDR1(40) - Repair Facility address 1
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_ADDR1(40) - Repair Facility address 1")]
        public string RepairFacilityAddress1
        {
            // Position 58, the first repair facility address line, 40 wide.
            get { return Fields["rf_addr1"].ToString(); }
            set { Fields["rf_addr1"].Value = value; }
        }

        /// <summary>
        /// RF_ADDR2(40) - Repair Facility address 2
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_ADDR2(40) - Repair Facility address 2")]
        public string RepairFacilityAddress2
        {
            // Position 59, the second address line, 40 wide.
            get { return Fields["rf_addr2"].ToString(); }
            set { Fields["rf_addr2"].Value = value; }
        }

        /// <summary>
        /// RF_CITY(30) - Repair Facility city
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CITY(30) - Repair Facility city")]
        public string RepairFacilityCity
        {
            // Position 60, rf_city, 30 wide.
            get { return Fields["rf_city"].ToString(); }
            set { Fields["rf_city"].Value = value; }
        }

        /// <summary>
        /// RF_ST(2) - Repair Facility state/province
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_ST(2) - Repair Facility state/province")]
        public string RepairFacilityStateProvince
        {
            // Position 61, two characters in rf_st.
            get { return Fields["rf_st"].ToString(); }
            set { Fields["rf_st"].Value = value; }
        }

        /// <summary>
        /// RF_ZIP(11) - Repair Facility zip/postal code
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_ZIP(11) - Repair Facility zip/postal code")]
        public string RepairFacilityZipPostalCode
        {
            // Position 62, 11 wide in rf_zip, kept as text.
            get { return Fields["rf_zip"].ToString(); }
            set { Fields["rf_zip"].Value = value; }
        }

        /// <summary>
        /// RF_CTRY(3) - Repair Facility Country Code - refer to Cieca Code Table #24 for more details
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CTRY(3) - Repair Facility Country Code - refer to Cieca Code Table #24 for more details")]
        public string RepairFacilityCountry
        {
            // Position 63, three characters in rf_ctry.
            get { return Fields["rf_ctry"].ToString(); }
            set { Fields["rf_ctry"].Value = value; }
        }

        /// <summary>
        /// RF_PH1(10) - Repair Facility phone number 1
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_PH1(10) - Repair Facility phone number 1")]
        public string RepairFacilityPhoneNumber1
        {
            // Position 64, 10 wide; its extension follows at 65.
            get { return Fields["rf_ph1"].ToString(); }
            set { Fields["rf_ph1"].Value = value; }
        }

        /// <summary>
        /// RF_PH1X(8) - Repair Facility phone number 1 extension
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_PH1X(8) - Repair Facility phone number 1 extension")]
        public string RepairFacilityExtension1
        {
            // Position 65, the 8-wide rf_ph1x field.
            get { return Fields["rf_ph1x"].ToString(); }
            set { Fields["rf_ph1x"].Value = value; }
        }

        /// <summary>
        /// RF_PH2(10) - Repair Facility phone number 2
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_PH2(10) - Repair Facility phone number 2")]
        public string RepairFacilityPhoneNumber2
        {
            // Position 66, the second repair facility number, 10 wide.
            get { return Fields["rf_ph2"].ToString(); }
            set { Fields["rf_ph2"].Value = value; }
        }

        /// <summary>
        /// RF_PH2X(8) - Repair Facility phone number 2 extension
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_PH2X(8) - Repair Facility phone number 2 extension")]
        public string RepairFacilityExtension2
        {
            // Position 67, the 8-wide extension for RepairFacilityPhoneNumber2.
            get { return Fields["rf_ph2x"].ToString(); }
            set { Fields["rf_ph2x"].Value = value; }
        }

        /// <summary>
        /// RF_FAX(10) - Repair Facility FAX number
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_FAX(10) - Repair Facility FAX number")]
        public string RepairFacilityFaxNumber
        {
            // Position 68, the 10-wide rf_fax field.
            get { return Fields["rf_fax"].ToString(); }
            set { Fields["rf_fax"].Value = value; }
        }

        /// <summary>
        /// RF_FAXX(8) - Repair Facility FAX number extension
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_FAXX(8) - Repair Facility FAX number extension")]
        public string RepairFacilityFaxExtension
        {
            // Position 69, the 8-wide rf_faxx field.
            get { return Fields["rf_faxx"].ToString(); }
            set { Fields["rf_faxx"].Value = value; }
        }

        /// <summary>
        /// RF_CT_LN(35) - Repair Facility Contact last name
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CT_LN(35) - Repair Facility Contact last name")]
        public string RepairFacilityContactLastName
        {
            // Position 70, rf_ct_ln, 35 wide. As in the estimator block, contact names come after
            // the fax fields.
            get { return Fields["rf_ct_ln"].ToString(); }
            set { Fields["rf_ct_ln"].Value = value; }
        }

        /// <summary>
        /// RF_CT_FN(35) - Repair Facility Contact first name
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_CT_FN(35) - Repair Facility Contact first name")]
        public string RepairFacilityContactFirstName
        {
            // Position 71, rf_ct_fn, 35 wide.
            get { return Fields["rf_ct_fn"].ToString(); }
            set { Fields["rf_ct_fn"].Value = value; }
        }

        /// <summary>
        /// RF_EA(80) - Repair Facility Contact e-mail address
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_EA(80) - Repair Facility Contact e-mail address")]
        public string RepairFacilityContactEmailAddress
        {
            // Position 72, the 80-wide rf_ea field.
            get { return Fields["rf_ea"].ToString(); }
            set { Fields["rf_ea"].Value = value; }
        }

        /// <summary>
        /// RF_TAX_ID(30) - Repair Facility federal tax ID number for taxing purposes
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_TAX_ID(30) - Repair Facility federal tax ID number for taxing purposes")]
        public string RepairFacilityFederalTaxIDNumber
        {
            // Position 73, 30 wide, kept as text.
            get { return Fields["rf_tax_id"].ToString(); }
            set { Fields["rf_tax_id"].Value = value; }
        }

        /// <summary>
        /// RF_LIC_NO(30) - Repair Facility license number
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_LIC_NO(30) - Repair Facility license number")]
        public string RepairFacilityLicenseNumber
        {
            // Position 74, rf_lic_no, 30 wide.
            get { return Fields["rf_lic_no"].ToString(); }
            set { Fields["rf_lic_no"].Value = value; }
        }

        /// <summary>
        /// RF_BAR_NO(30) - Repair Facility Bar#
        /// </summary>
        [Category("Repair Facility - Repair Facility"),
        Description("RF_BAR_NO(30) - Repair Facility Bar#")]
        public string RepairFacilityBarNumber
        {
            // Position 75 and the last element of the rf_ contact block; the repair dates follow.
            get { return Fields["rf_bar_no"].ToString(); }
            set { Fields["rf_bar_no"].Value = value; }
        }

        /// <summary>
        /// RO_IN_DATE(8) - Date vehicle brought into repair facility (MM/DD/CCYY)
        /// </summary>
        [Category("Repair Information"),
        Description("RO_IN_DATE(8) - Date vehicle brought into repair facility (MM/DD/CCYY)")]
        public DateTime? VehicleDateInShop
        {
            // Position 76, a DateTime? read through ToNullableDateTime. Its time of day is kept
            // separately in VehicleTimeInShop at position 77.
            get { return Fields["ro_in_date"].ToNullableDateTime(); }
            // Takes a nullable date. ReadXml feeds it EmsConverter.ToNullableDateTime output, and
            // WriteXml turns it back into text with EmsConverter.ToString.
            set { Fields["ro_in_date"].Value = value; }
        }

        /// <summary>
        /// RO_IN_TIME(4) - Time vehicle brought into repair facility (HHMM)
        /// </summary>
        [Category("Repair Information"),
        Description("RO_IN_TIME(4) - Time vehicle brought into repair facility (HHMM)")]
        public string VehicleTimeInShop
        {
            // Position 77, four characters in the HHMM form from its summary, paired with
            // VehicleDateInShop.
            get { return Fields["ro_in_time"].ToString(); }
            set { Fields["ro_in_time"].Value = value; }
        }

        /// <summary>
        /// RO_AUTH(10) - Authorization Information for the repair
        /// </summary>
        [Category("Repair Information"),
        Description("RO_AUTH(10) - Authorization Information for the repair")]
        public string AuthorizationMemo
        {
            // Position 78. It is backed by the only Memo-typed field, but is read and written as a
            // plain string like the Character fields.
            get { return Fields["ro_auth"].ToString(); }
            set { Fields["ro_auth"].Value = value; }
        }

        /// <summary>
        /// TAR_DATE(8) - Estimated target date for completion of repair  (MM/DD/CCYY)
        /// </summary>
        [Category("Repair Information"),
        Description("TAR_DATE(8) - Estimated target date for completion of repair  (MM/DD/CCYY)")]
        public DateTime? VehicleTargetCompletionDate
        {
            // Position 79, a DateTime? from tar_date; its time follows at 80.
            get { return Fields["tar_date"].ToNullableDateTime(); }
            // Same nullable-date handling as VehicleDateInShop, converted by EmsConverter in
            // ReadXml and WriteXml.
            set { Fields["tar_date"].Value = value; }
        }

        /// <summary>
        /// TAR_TIME(4) - Estimated target time for completion of repair  (HHMM)
        /// </summary>
        [Category("Repair Information"),
        Description("TAR_TIME(4) - Estimated target time for completion of repair  (HHMM)")]
        public string VehicleTargetCompletionTime
        {
            // Position 80, the four-character tar_time field.
            get { return Fields["tar_time"].ToString(); }
            set { Fields["tar_time"].Value = value; }
        }

        /// <summary>
        /// RO_CMPDATE(8) - Date repairs on vehicle completed (MM/DD/CCYY)
        /// </summary>
        [Category("Repair Information"),
        Description("RO_CMPDATE(8) - Date repairs on vehicle completed (MM/DD/CCYY)")]
        public DateTime? VehicleCompletionDate
        {
            // Position 81, a DateTime? from ro_cmpdate; its time follows at 82.
            get { return Fields["ro_cmpdate"].ToNullableDateTime(); }
            // Nullable date assigned directly to the field's Value, as for the other Date fields.
            set { Fields["ro_cmpdate"].Value = value; }
        }

        /// <summary>
        /// RO_CMPTIME(4) - Time repairs on vehicle completed (HHMM)
        /// </summary>
        [Category("Repair Information"),
        Description("RO_CMPTIME(4) - Time repairs on vehicle completed (HHMM)")]
        public string VehicleCompletionTime
        {
            // Position 82, the four-character ro_cmptime field.
            get { return Fields["ro_cmptime"].ToString(); }
            set { Fields["ro_cmptime"].Value = value; }
        }

        /// <summary>
        /// DATE_OUT(8) - Date vehicle returned to customer/owner (MM/DD/CCYY)
        /// </summary>
        [Category("Repair Information"),
        Description("DATE_OUT(8) - Date vehicle returned to customer/owner (MM/DD/CCYY)")]
        public DateTime? VehicleDateDelivered
        {
            // Position 83, a DateTime? from date_out, the last of the four repair dates.
            get { return Fields["date_out"].ToNullableDateTime(); }
            // Nullable date assigned directly to the field's Value; WriteXml converts it with
            // EmsConverter.ToString.
            set { Fields["date_out"].Value = value; }
        }

        /// <summary>
        /// TIME_OUT(4) - Time vehicle returned to customer/owner (HHMM)
        /// </summary>
        [Category("Repair Information"),
        Description("TIME_OUT(4) - Time vehicle returned to customer/owner (HHMM)")]
        public string VehicleTimeDelivered
        {
            // Position 84, the four-character time_out field, which ends the date and time pairs.
            get { return Fields["time_out"].ToString(); }
            set { Fields["time_out"].Value = value; }
        }

        /// <summary>
        /// RF_ESTIMTR(35) - Name of repair facility estimator
        /// </summary>
        [Category("Repair Information - Repair Facility"),
        Description("RF_ESTIMTR(35) - Name of repair facility estimator")]
        public string RepairFacilityInHouseEstimator
        {
            // Position 85, the 35-wide rf_estimtr field. It is read and written after the repair
            // dates, not with the rf_ fields at 56 to 75.
            get { return Fields["rf_estimtr"].ToString(); }
            set { Fields["rf_estimtr"].Value = value; }
        }

        /// <summary>
        /// MKTG_TYPE(2) - Referral source code (as defined by end-user)
        /// </summary>
        [Category("Marketing Information"),
        Description("MKTG_TYPE(2) - Referral source code (as defined by end-user)")]
        public string ReferralSourceTypeCode
        {
            // Position 86, two characters in mktg_type.
            get { return Fields["mktg_type"].ToString(); }
            set { Fields["mktg_type"].Value = value; }
        }

        /// <summary>
        /// MKTG_SRC(35) - Referral source description (as defined by end-user)
        /// </summary>
        [Category("Marketing Information"),
        Description("MKTG_SRC(35) - Referral source description (as defined by end-user)")]
        public string ReferralSourceName
        {
            // Position 87, the 35-wide mktg_src field that goes with ReferralSourceTypeCode.
            get { return Fields["mktg_src"].ToString(); }
            set { Fields["mktg_src"].Value = value; }
        }

        /// <summary>
        /// LOC_NM(35) - Vehicle location company name
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_NM(35) - Vehicle location company name")]
        public string VehicleLocationLocationName
        {
            // Position 88, the first vehicle location element. Unlike the estimator and repair
            // facility blocks, this block has no company ID field before the name.
            get { return Fields["loc_nm"].ToString(); }
            set { Fields["loc_nm"].Value = value; }
        }

        /// <summary>
        /// LOC_ADDR1(40) - Vehicle location address 1
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_ADDR1(40) - Vehicle location address 1")]
        public string VehicleLocationAddress1
        {
            // Position 89, the first vehicle location address line, 40 wide.
            get { return Fields["loc_addr1"].ToString(); }
            set { Fields["loc_addr1"].Value = value; }
        }

        /// <summary>
        /// LOC_ADDR2(40) - Vehicle location address 2
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_ADDR2(40) - Vehicle location address 2")]
        public string VehicleLocationAddress2
        {
            // Position 90, the second address line, 40 wide.
            get { return Fields["loc_addr2"].ToString(); }
            set { Fields["loc_addr2"].Value = value; }
        }

        /// <summary>
        /// LOC_CITY(30) - Vehicle location city
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_CITY(30) - Vehicle location city")]
        public string VehicleLocationCity
        {
            // Position 91, loc_city, 30 wide.
            get { return Fields["loc_city"].ToString(); }
            set { Fields["loc_city"].Value = value; }
        }

        /// <summary>
        /// LOC_ST(2) - Vehicle location state/province
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_ST(2) - Vehicle location state/province")]
        public string VehicleLocationStateProvince
        {
            // Position 92, two characters in loc_st.
            get { return Fields["loc_st"].ToString(); }
            set { Fields["loc_st"].Value = value; }
        }

        /// <summary>
        /// LOC_ZIP(11) - Vehicle location zip/postal code
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_ZIP(11) - Vehicle location zip/postal code")]
        public string VehicleLocationZipPostalCode
        {
            // Position 93, 11 wide in loc_zip, kept as text.
            get { return Fields["loc_zip"].ToString(); }
            set { Fields["loc_zip"].Value = value; }
        }

        /// <summary>
        /// LOC_CTRY(3) - Vehicle location Country Code - refer to Cieca Code Table #24 for more details
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_CTRY(3) - Vehicle location Country Code - refer to Cieca Code Table #24 for more details")]
        public string VehicleLocationCountry
        {
            // Position 94, three characters in loc_ctry.
            get { return Fields["loc_ctry"].ToString(); }
            set { Fields["loc_ctry"].Value = value; }
        }

        /// <summary>
        /// LOC_PH1(10) - Vehicle Location phone number 1
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PH1(10) - Vehicle Location phone number 1")]
        public string VehicleLocationPhoneNumber1
        {
            // Position 95, 10 wide; its extension follows at 96.
            get { return Fields["loc_ph1"].ToString(); }
            set { Fields["loc_ph1"].Value = value; }
        }

        /// <summary>
        /// LOC_PH1X(8) - Vehicle Location phone number 1 extension
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PH1X(8) - Vehicle Location phone number 1 extension")]
        public string VehicleLocationExtension1
        {
            // Position 96, the 8-wide loc_ph1x field.
            get { return Fields["loc_ph1x"].ToString(); }
            set { Fields["loc_ph1x"].Value = value; }
        }

        /// <summary>
        /// LOC_PH2(10) - Vehicle Location phone number 2
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PH2(10) - Vehicle Location phone number 2")]
        public string VehicleLocationPhoneNumber2
        {
            // Position 97, the second vehicle location number, 10 wide.
            get { return Fields["loc_ph2"].ToString(); }
            set { Fields["loc_ph2"].Value = value; }
        }

        /// <summary>
        /// LOC_PH2X(8) - Vehicle Location phone number 2 extension
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PH2X(8) - Vehicle Location phone number 2 extension")]
        public string VehicleLocationExtension2
        {
            // Position 98, the 8-wide extension for VehicleLocationPhoneNumber2.
            get { return Fields["loc_ph2x"].ToString(); }
            set { Fields["loc_ph2x"].Value = value; }
        }

        /// <summary>
        /// LOC_FAX(10) - Vehicle Location Fax number
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_FAX(10) - Vehicle Location Fax number")]
        public string VehicleLocationFaxNumber
        {
            // Position 99, the 10-wide loc_fax field.
            get { return Fields["loc_fax"].ToString(); }
            set { Fields["loc_fax"].Value = value; }
        }

        /// <summary>
        /// LOC_FAXX(8) - Vehicle Location Fax number extension
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_FAXX(8) - Vehicle Location Fax number extension")]
        public string VehicleLocationFaxExtension
        {
            // Position 100, the 8-wide loc_faxx field.
            get { return Fields["loc_faxx"].ToString(); }
            set { Fields["loc_faxx"].Value = value; }
        }

        /// <summary>
        /// LOC_CT_LN(35) - Vehicle location contact last name
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_CT_LN(35) - Vehicle location contact last name")]
        public string VehicleLocationContactLastName
        {
            // Position 101, loc_ct_ln, 35 wide.
            get { return Fields["loc_ct_ln"].ToString(); }
            set { Fields["loc_ct_ln"].Value = value; }
        }

        /// <summary>
        /// LOC_CT_FN(35) - Vehicle location contact first name
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_CT_FN(35) - Vehicle location contact first name")]
        public string VehicleLocationContactFirstName
        {
            // Position 102, loc_ct_fn, 35 wide.
            get { return Fields["loc_ct_fn"].ToString(); }
            set { Fields["loc_ct_fn"].Value = value; }
        }

        /// <summary>
        /// LOC_TITLE(35) - Vehicle location contact job title
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_TITLE(35) - Vehicle location contact job title")]
        public string VehicleLocationContactTitle
        {
            // Position 103, the 35-wide loc_title field.
            get { return Fields["loc_title"].ToString(); }
            set { Fields["loc_title"].Value = value; }
        }

        /// <summary>
        /// LOC_PH(10) - Vehicle location contact phone number
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PH(10) - Vehicle location contact phone number")]
        public string VehicleLocationPhoneNumber
        {
            // Position 104, loc_ph. This is a separate number from VehicleLocationPhoneNumber1 and
            // VehicleLocationPhoneNumber2.
            get { return Fields["loc_ph"].ToString(); }
            set { Fields["loc_ph"].Value = value; }
        }

        /// <summary>
        /// LOC_PHX(8) - Vehicle location contact phone number extension
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_PHX(8) - Vehicle location contact phone number extension")]
        public string VehicleLocationExtension
        {
            // Position 105, the 8-wide loc_phx field that goes with VehicleLocationPhoneNumber.
            get { return Fields["loc_phx"].ToString(); }
            set { Fields["loc_phx"].Value = value; }
        }

        /// <summary>
        /// LOC_EA(80) - Vehicle Location contact e-mail address
        /// </summary>
        [Category("Location of Vehicle - Vehicle Location"),
        Description("LOC_EA(80) - Vehicle Location contact e-mail address")]
        public string VehicleLocationContactEmailAddress
        {
            // Position 106, the last field of the row: ReadXml reads it last and WriteXml writes
            // it last.
            get { return Fields["loc_ea"].ToString(); }
            set { Fields["loc_ea"].Value = value; }
        }

        #region XBaseFileRecord Overrides

        /// <summary>
        /// Reports ad2 as the record's root element name. WriteXml only produces the row element
        /// beneath such a root.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Fills every property from the children of one row element, expecting them in exactly the
        /// order WriteXml writes them. The reader must be on the row start tag; on any other
        /// element the method returns without reading or moving. No child names are compared, so a
        /// row missing its first child would put the clmt_fn value into ClaimantLastName and shift
        /// every later value up by one.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Checks only the current node's name; nothing below compares the names of the child
            // elements.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Consumes the row start tag, so the reads below begin with the first child.
                xmlReader.ReadStartElement();

                // Each call receives only the reader, so the property a value lands in depends
                // only on the order of these lines. This first read belongs to clmt_ln.
                ClaimantLastName = (XmlUtility.ReadElementString(xmlReader));
                ClaimantFirstName = (XmlUtility.ReadElementString(xmlReader));
                ClaimantSocialTitle = (XmlUtility.ReadElementString(xmlReader));
                ClaimantCompanyName = (XmlUtility.ReadElementString(xmlReader));
                ClaimantAddress1 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantAddress2 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantCity = (XmlUtility.ReadElementString(xmlReader));
                ClaimantStateProvince = (XmlUtility.ReadElementString(xmlReader));
                ClaimantZipCodePostalCode = (XmlUtility.ReadElementString(xmlReader));
                ClaimantCountry = (XmlUtility.ReadElementString(xmlReader));
                ClaimantPhoneNumber1 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantExtension1 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantPhoneNumber2 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantExtension2 = (XmlUtility.ReadElementString(xmlReader));
                ClaimantFaxNumber = (XmlUtility.ReadElementString(xmlReader));
                ClaimantFaxExtension = (XmlUtility.ReadElementString(xmlReader));
                ClaimantContactEmailAddress = (XmlUtility.ReadElementString(xmlReader));
                // The 18th read starts the estimator block; it must stay directly after the
                // claimant e-mail, matching the element order of WriteXml.
                EstimatorCompanyID = (XmlUtility.ReadElementString(xmlReader));
                EstimatorCompanyName = (XmlUtility.ReadElementString(xmlReader));
                EstimatorAddress1 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorAddress2 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorCity = (XmlUtility.ReadElementString(xmlReader));
                EstimatorStateProvince = (XmlUtility.ReadElementString(xmlReader));
                EstimatorZipCodePostalCode = (XmlUtility.ReadElementString(xmlReader));
                EstimatorCountry = (XmlUtility.ReadElementString(xmlReader));
                EstimatorPhoneNumber1 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorExtension1 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorPhoneNumber2 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorExtension2 = (XmlUtility.ReadElementString(xmlReader));
                EstimatorFaxNumber = (XmlUtility.ReadElementString(xmlReader));
                EstimatorFaxExtension = (XmlUtility.ReadElementString(xmlReader));
                EstimatorEstimatorLastName = (XmlUtility.ReadElementString(xmlReader));
                EstimatorEstimatorFirstName = (XmlUtility.ReadElementString(xmlReader));
                EstimatorContactEmailAddress = (XmlUtility.ReadElementString(xmlReader));
                EstimatorLicenseNumber = (XmlUtility.ReadElementString(xmlReader));
                EstimatorFileNumber = (XmlUtility.ReadElementString(xmlReader));
                // The 37th read starts the inspection-site block, contact names first.
                InspectionSiteContactLastName = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteContactFirstName = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteAddress1 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteAddress2 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteCity = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteStateProvince = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteZipPostalCode = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteCountry = (XmlUtility.ReadElementString(xmlReader));
                InspectionSitePhoneNumber1 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteExtension1 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSitePhoneNumber2 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteExtension2 = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteFaxNumber = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteFaxExtension = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteContactEmailAddress = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteInspectionCode = (XmlUtility.ReadElementString(xmlReader));
                InspectionSiteInspectionCodeDescription = (XmlUtility.ReadElementString(xmlReader));
                // The text goes through EmsConverter.ToNullableDateTime first, because the
                // property takes DateTime? rather than a string. WriteXml does the opposite step
                // with EmsConverter.ToString.
                InspectionSiteInspectionDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                InspectionSiteInspectionTime = (XmlUtility.ReadElementString(xmlReader));
                // The 56th read starts the repair facility block.
                RepairFacilityCompanyIDCode = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityCompanyName = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityAddress1 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityAddress2 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityCity = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityStateProvince = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityZipPostalCode = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityCountry = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityPhoneNumber1 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityExtension1 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityPhoneNumber2 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityExtension2 = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityFaxNumber = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityFaxExtension = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityContactLastName = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityContactFirstName = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityContactEmailAddress = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityFederalTaxIDNumber = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityLicenseNumber = (XmlUtility.ReadElementString(xmlReader));
                RepairFacilityBarNumber = (XmlUtility.ReadElementString(xmlReader));
                // Same date conversion at position 76. The four repair dates, at 76, 79, 81 and
                // 83, all use EmsConverter.ToNullableDateTime.
                VehicleDateInShop = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                VehicleTimeInShop = (XmlUtility.ReadElementString(xmlReader));
                // Memo text arrives as a plain string, the same as the Character fields.
                AuthorizationMemo = (XmlUtility.ReadElementString(xmlReader));
                VehicleTargetCompletionDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                VehicleTargetCompletionTime = (XmlUtility.ReadElementString(xmlReader));
                VehicleCompletionDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                VehicleCompletionTime = (XmlUtility.ReadElementString(xmlReader));
                VehicleDateDelivered = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                VehicleTimeDelivered = (XmlUtility.ReadElementString(xmlReader));
                // Read after the delivery time, matching where WriteXml puts rf_estimtr.
                RepairFacilityInHouseEstimator = (XmlUtility.ReadElementString(xmlReader));
                ReferralSourceTypeCode = (XmlUtility.ReadElementString(xmlReader));
                ReferralSourceName = (XmlUtility.ReadElementString(xmlReader));
                // The 88th read starts the vehicle location block, which runs to the end of the
                // row.
                VehicleLocationLocationName = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationAddress1 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationAddress2 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationCity = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationStateProvince = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationZipPostalCode = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationCountry = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationPhoneNumber1 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationExtension1 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationPhoneNumber2 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationExtension2 = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationFaxNumber = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationFaxExtension = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationContactLastName = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationContactFirstName = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationContactTitle = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationPhoneNumber = (XmlUtility.ReadElementString(xmlReader));
                VehicleLocationExtension = (XmlUtility.ReadElementString(xmlReader));
                // The 106th and final read.
                VehicleLocationContactEmailAddress = (XmlUtility.ReadElementString(xmlReader));

                // Consumes the closing row tag. If the reader is not on an end tag at this point,
                // XmlReader.ReadEndElement throws an XmlException.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes one row element with a child for every field, in the order ReadXml expects. It
        /// writes no ad2 element; XmlTagRoot only reports that name.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Opens the row; each WriteElementString below becomes its child until WriteEndElement
            // closes it.
            xmlWriter.WriteStartElement(XmlTag.ROW);

            // Each line pairs an XmlTag constant with the matching property. For string fields the
            // element text is what the field's ToString returns through the getter.
            xmlWriter.WriteElementString(XmlTag.CLMT_LN, ClaimantLastName);
            xmlWriter.WriteElementString(XmlTag.CLMT_FN, ClaimantFirstName);
            xmlWriter.WriteElementString(XmlTag.CLMT_TITLE, ClaimantSocialTitle);
            xmlWriter.WriteElementString(XmlTag.CLMT_CO_NM, ClaimantCompanyName);
            xmlWriter.WriteElementString(XmlTag.CLMT_ADDR1, ClaimantAddress1);
            xmlWriter.WriteElementString(XmlTag.CLMT_ADDR2, ClaimantAddress2);
            xmlWriter.WriteElementString(XmlTag.CLMT_CITY, ClaimantCity);
            xmlWriter.WriteElementString(XmlTag.CLMT_ST, ClaimantStateProvince);
            xmlWriter.WriteElementString(XmlTag.CLMT_ZIP, ClaimantZipCodePostalCode);
            xmlWriter.WriteElementString(XmlTag.CLMT_CTRY, ClaimantCountry);
            xmlWriter.WriteElementString(XmlTag.CLMT_PH1, ClaimantPhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.CLMT_PH1X, ClaimantExtension1);
            xmlWriter.WriteElementString(XmlTag.CLMT_PH2, ClaimantPhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.CLMT_PH2X, ClaimantExtension2);
            xmlWriter.WriteElementString(XmlTag.CLMT_FAX, ClaimantFaxNumber);
            xmlWriter.WriteElementString(XmlTag.CLMT_FAXX, ClaimantFaxExtension);
            xmlWriter.WriteElementString(XmlTag.CLMT_EA, ClaimantContactEmailAddress);
            // The estimator block starts at child 18, the same position at which ReadXml expects
            // EstimatorCompanyID.
            xmlWriter.WriteElementString(XmlTag.EST_CO_ID, EstimatorCompanyID);
            xmlWriter.WriteElementString(XmlTag.EST_CO_NM, EstimatorCompanyName);
            xmlWriter.WriteElementString(XmlTag.EST_ADDR1, EstimatorAddress1);
            xmlWriter.WriteElementString(XmlTag.EST_ADDR2, EstimatorAddress2);
            xmlWriter.WriteElementString(XmlTag.EST_CITY, EstimatorCity);
            xmlWriter.WriteElementString(XmlTag.EST_ST, EstimatorStateProvince);
            xmlWriter.WriteElementString(XmlTag.EST_ZIP, EstimatorZipCodePostalCode);
            xmlWriter.WriteElementString(XmlTag.EST_CTRY, EstimatorCountry);
            xmlWriter.WriteElementString(XmlTag.EST_PH1, EstimatorPhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.EST_PH1X, EstimatorExtension1);
            xmlWriter.WriteElementString(XmlTag.EST_PH2, EstimatorPhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.EST_PH2X, EstimatorExtension2);
            xmlWriter.WriteElementString(XmlTag.EST_FAX, EstimatorFaxNumber);
            xmlWriter.WriteElementString(XmlTag.EST_FAXX, EstimatorFaxExtension);
            xmlWriter.WriteElementString(XmlTag.EST_CT_LN, EstimatorEstimatorLastName);
            xmlWriter.WriteElementString(XmlTag.EST_CT_FN, EstimatorEstimatorFirstName);
            xmlWriter.WriteElementString(XmlTag.EST_EA, EstimatorContactEmailAddress);
            xmlWriter.WriteElementString(XmlTag.EST_LIC_NO, EstimatorLicenseNumber);
            xmlWriter.WriteElementString(XmlTag.EST_FILENO, EstimatorFileNumber);
            // The inspection-site block starts at child 37.
            xmlWriter.WriteElementString(XmlTag.INSP_CT_LN, InspectionSiteContactLastName);
            xmlWriter.WriteElementString(XmlTag.INSP_CT_FN, InspectionSiteContactFirstName);
            xmlWriter.WriteElementString(XmlTag.INSP_ADDR1, InspectionSiteAddress1);
            xmlWriter.WriteElementString(XmlTag.INSP_ADDR2, InspectionSiteAddress2);
            xmlWriter.WriteElementString(XmlTag.INSP_CITY, InspectionSiteCity);
            xmlWriter.WriteElementString(XmlTag.INSP_ST, InspectionSiteStateProvince);
            xmlWriter.WriteElementString(XmlTag.INSP_ZIP, InspectionSiteZipPostalCode);
            xmlWriter.WriteElementString(XmlTag.INSP_CTRY, InspectionSiteCountry);
            xmlWriter.WriteElementString(XmlTag.INSP_PH1, InspectionSitePhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.INSP_PH1X, InspectionSiteExtension1);
            xmlWriter.WriteElementString(XmlTag.INSP_PH2, InspectionSitePhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.INSP_PH2X, InspectionSiteExtension2);
            xmlWriter.WriteElementString(XmlTag.INSP_FAX, InspectionSiteFaxNumber);
            xmlWriter.WriteElementString(XmlTag.INSP_FAXX, InspectionSiteFaxExtension);
            xmlWriter.WriteElementString(XmlTag.INSP_EA, InspectionSiteContactEmailAddress);
            xmlWriter.WriteElementString(XmlTag.INSP_CODE, InspectionSiteInspectionCode);
            xmlWriter.WriteElementString(XmlTag.INSP_DESC, InspectionSiteInspectionCodeDescription);
            // The nullable date is turned into text by EmsConverter.ToString, the counterpart of
            // the conversion ReadXml applies at the same position, 54.
            xmlWriter.WriteElementString(XmlTag.INSP_DATE, EmsConverter.ToString(InspectionSiteInspectionDate));
            xmlWriter.WriteElementString(XmlTag.INSP_TIME, InspectionSiteInspectionTime);
            // The repair facility block starts at child 56.
            xmlWriter.WriteElementString(XmlTag.RF_CO_ID, RepairFacilityCompanyIDCode);
            xmlWriter.WriteElementString(XmlTag.RF_CO_NM, RepairFacilityCompanyName);
            xmlWriter.WriteElementString(XmlTag.RF_ADDR1, RepairFacilityAddress1);
            xmlWriter.WriteElementString(XmlTag.RF_ADDR2, RepairFacilityAddress2);
            xmlWriter.WriteElementString(XmlTag.RF_CITY, RepairFacilityCity);
            xmlWriter.WriteElementString(XmlTag.RF_ST, RepairFacilityStateProvince);
            xmlWriter.WriteElementString(XmlTag.RF_ZIP, RepairFacilityZipPostalCode);
            xmlWriter.WriteElementString(XmlTag.RF_CTRY, RepairFacilityCountry);
            xmlWriter.WriteElementString(XmlTag.RF_PH1, RepairFacilityPhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.RF_PH1X, RepairFacilityExtension1);
            xmlWriter.WriteElementString(XmlTag.RF_PH2, RepairFacilityPhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.RF_PH2X, RepairFacilityExtension2);
            xmlWriter.WriteElementString(XmlTag.RF_FAX, RepairFacilityFaxNumber);
            xmlWriter.WriteElementString(XmlTag.RF_FAXX, RepairFacilityFaxExtension);
            xmlWriter.WriteElementString(XmlTag.RF_CT_LN, RepairFacilityContactLastName);
            xmlWriter.WriteElementString(XmlTag.RF_CT_FN, RepairFacilityContactFirstName);
            xmlWriter.WriteElementString(XmlTag.RF_EA, RepairFacilityContactEmailAddress);
            xmlWriter.WriteElementString(XmlTag.RF_TAX_ID, RepairFacilityFederalTaxIDNumber);
            xmlWriter.WriteElementString(XmlTag.RF_LIC_NO, RepairFacilityLicenseNumber);
            xmlWriter.WriteElementString(XmlTag.RF_BAR_NO, RepairFacilityBarNumber);
            // The repair dates at children 76, 79, 81 and 83 all go through the same
            // EmsConverter.ToString step.
            xmlWriter.WriteElementString(XmlTag.RO_IN_DATE, EmsConverter.ToString(VehicleDateInShop));
            xmlWriter.WriteElementString(XmlTag.RO_IN_TIME, VehicleTimeInShop);
            // The memo content is written as ordinary element text.
            xmlWriter.WriteElementString(XmlTag.RO_AUTH, AuthorizationMemo);
            xmlWriter.WriteElementString(XmlTag.TAR_DATE, EmsConverter.ToString(VehicleTargetCompletionDate));
            xmlWriter.WriteElementString(XmlTag.TAR_TIME, VehicleTargetCompletionTime);
            xmlWriter.WriteElementString(XmlTag.RO_CMPDATE, EmsConverter.ToString(VehicleCompletionDate));
            xmlWriter.WriteElementString(XmlTag.RO_CMPTIME, VehicleCompletionTime);
            xmlWriter.WriteElementString(XmlTag.DATE_OUT, EmsConverter.ToString(VehicleDateDelivered));
            xmlWriter.WriteElementString(XmlTag.TIME_OUT, VehicleTimeDelivered);
            // Child 85 keeps rf_estimtr after the delivery time, matching the read order.
            xmlWriter.WriteElementString(XmlTag.RF_ESTIMTR, RepairFacilityInHouseEstimator);
            xmlWriter.WriteElementString(XmlTag.MKTG_TYPE, ReferralSourceTypeCode);
            xmlWriter.WriteElementString(XmlTag.MKTG_SRC, ReferralSourceName);
            // The vehicle location block starts at child 88 and runs to the end of the row.
            xmlWriter.WriteElementString(XmlTag.LOC_NM, VehicleLocationLocationName);
            xmlWriter.WriteElementString(XmlTag.LOC_ADDR1, VehicleLocationAddress1);
            xmlWriter.WriteElementString(XmlTag.LOC_ADDR2, VehicleLocationAddress2);
            xmlWriter.WriteElementString(XmlTag.LOC_CITY, VehicleLocationCity);
            xmlWriter.WriteElementString(XmlTag.LOC_ST, VehicleLocationStateProvince);
            xmlWriter.WriteElementString(XmlTag.LOC_ZIP, VehicleLocationZipPostalCode);
            xmlWriter.WriteElementString(XmlTag.LOC_CTRY, VehicleLocationCountry);
            xmlWriter.WriteElementString(XmlTag.LOC_PH1, VehicleLocationPhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.LOC_PH1X, VehicleLocationExtension1);
            xmlWriter.WriteElementString(XmlTag.LOC_PH2, VehicleLocationPhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.LOC_PH2X, VehicleLocationExtension2);
            xmlWriter.WriteElementString(XmlTag.LOC_FAX, VehicleLocationFaxNumber);
            xmlWriter.WriteElementString(XmlTag.LOC_FAXX, VehicleLocationFaxExtension);
            xmlWriter.WriteElementString(XmlTag.LOC_CT_LN, VehicleLocationContactLastName);
            xmlWriter.WriteElementString(XmlTag.LOC_CT_FN, VehicleLocationContactFirstName);
            xmlWriter.WriteElementString(XmlTag.LOC_TITLE, VehicleLocationContactTitle);
            xmlWriter.WriteElementString(XmlTag.LOC_PH, VehicleLocationPhoneNumber);
            xmlWriter.WriteElementString(XmlTag.LOC_PHX, VehicleLocationExtension);
            // The last child, at position 106, matching the final read in ReadXml.
            xmlWriter.WriteElementString(XmlTag.LOC_EA, VehicleLocationContactEmailAddress);

            // Closes the row element opened at the start of the method.
            xmlWriter.WriteEndElement();
        }
        #endregion
        #endregion
    }
}
