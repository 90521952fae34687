/*
 * Builds one fixed-layout claim administration record. The constructor registers 117 named columns
 * in the inherited Fields collection, each with a type, a width and a decimal count. Each public
 * property reads or writes one of those columns by name through the private XmlTag constants.
 * ReadXml and WriteXml move the same columns to and from a single "row" XML element, taking or
 * emitting the child values in one fixed sequence. Any change has to keep four things in step: the
 * name passed to Fields.Add, the matching XmlTag constant, the column's position in ReadXml and
 * its position in WriteXml. Amounts, dates and true/false flags go through converter helpers on
 * the way in and out, and every other column travels as a plain string.
 */
using System;
using System.ComponentModel;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The class declares no instance fields of its own. All record data lives in the Fields
    /// collection inherited from XBaseFileRecordBase, so two properties that index the same key
    /// would share one stored value. Callers use it through the typed properties, the XmlTagRoot
    /// override and the ReadXml/WriteXml pair.
    /// </summary>
    public class Ems26AdministrationOne : XBaseFileRecordBase
    {
        #region Constructors
        /// <summary>
        /// The constructor passes true to the base constructor, whose meaning is set in
        /// XBaseFileRecordBase, and then registers every column. Each Fields.Add call takes the
        /// column name, a FieldType, a width and a count of decimal places, and only the two Number
        /// columns use a non-zero decimal count. The names registered here are the keys that every
        /// property getter and setter later looks up. Renaming a column here without changing its
        /// XmlTag constant leaves the property looking for a name that was never registered.
        /// </summary>
        public Ems26AdministrationOne() : base(true)
        {
            // The first block registers the insurance company columns: identity, address, two
            // phone numbers each paired with an extension column, fax with extension, contact
            // name, title, phone and e-mail, and a memo. The claim office, agent, insured and
            // owner blocks repeat this address-and-phone layout with their own prefixes.
            Fields.Add("ins_co_id", FieldType.Character,5, 0);
            Fields.Add("ins_co_nm", FieldType.Character,35, 0);
            Fields.Add("ins_addr1", FieldType.Character,40, 0);
            Fields.Add("ins_addr2", FieldType.Character,40, 0);
            Fields.Add("ins_city", FieldType.Character,30, 0);
            Fields.Add("ins_st", FieldType.Character,2, 0);
            // ins_zip is 11 characters wide, the zip/postal width used by every address block in
            // the record.
            Fields.Add("ins_zip", FieldType.Character,11, 0);
            Fields.Add("ins_ctry", FieldType.Character,3, 0);
            // Phone columns are 10 characters wide and keep the extension in a separate
            // 8-character column, e.g. ins_ph1 at 10 followed by ins_ph1x at 8, rather than one
            // combined value.
            Fields.Add("ins_ph1", FieldType.Character,10, 0);
            Fields.Add("ins_ph1x", FieldType.Character,8, 0);
            Fields.Add("ins_ph2", FieldType.Character,10, 0);
            Fields.Add("ins_ph2x", FieldType.Character,8, 0);
            Fields.Add("ins_fax", FieldType.Character,10, 0);
            Fields.Add("ins_faxx", FieldType.Character,8, 0);
            Fields.Add("ins_ct_ln", FieldType.Character,35, 0);
            Fields.Add("ins_ct_fn", FieldType.Character,35, 0);
            Fields.Add("ins_title", FieldType.Character,35, 0);
            Fields.Add("ins_ct_ph", FieldType.Character,10, 0);
            Fields.Add("ins_ct_phx", FieldType.Character,8, 0);
            // ins_ea, at 80 characters, is the widest column in the insurance block; only
            // payee_nms, at 85, is wider in the whole record.
            Fields.Add("ins_ea", FieldType.Character,80, 0);
            // ins_memo is the first of three Memo columns, with pay_memo and loss_memo, each
            // declared with width 10. Its property reads and writes it as a string exactly like
            // the Character columns, so any handling particular to Memo belongs to the field type
            // and not to this class.
            Fields.Add("ins_memo", FieldType.Memo,10, 0);
            // Policy columns: the policy number as text, the deductible as a Number column, and
            // the deductible status as a two-character code.
            Fields.Add("policy_no", FieldType.Character,30, 0);
            // ded_amt is declared Number with width 10 and 2 decimal places, one position narrower
            // than pay_amt's 11,2. It is one of only two columns whose property is typed decimal?
            // instead of string.
            Fields.Add("ded_amt", FieldType.Number,10, 2);
            // ded_status is a 2-character code column, read and written as a plain string.
            Fields.Add("ded_status", FieldType.Character,2, 0);
            // Assignment and claim-number columns. asgn_date is a Date column and asgn_type a
            // single character.
            Fields.Add("asgn_no", FieldType.Character,25, 0);
            // Every Date column (asgn_date, pay_date, loss_date) is registered with width 8. Their
            // properties are typed DateTime? and go through ToNullableDateTime when read from the
            // Field.
            Fields.Add("asgn_date", FieldType.Date,8, 0);
            // asgn_type holds a single character and is exposed as a string, not a char.
            Fields.Add("asgn_type", FieldType.Character,1, 0);
            // clm_no, 30 characters, is the last claim-information column before the claim office
            // block begins.
            Fields.Add("clm_no", FieldType.Character,30, 0);
            // The claim office block mirrors the insurance company block column for column: id 5,
            // name 35, two 40-wide address lines, city 30, state 2, zip 11, country 3, phones with
            // extensions, fax with extension, contact name and title, contact phone and an 80-wide
            // e-mail. Unlike the insurance block it has no memo column.
            Fields.Add("clm_ofc_id", FieldType.Character,5, 0);
            Fields.Add("clm_ofc_nm", FieldType.Character,35, 0);
            Fields.Add("clm_addr1", FieldType.Character,40, 0);
            Fields.Add("clm_addr2", FieldType.Character,40, 0);
            Fields.Add("clm_city", FieldType.Character,30, 0);
            Fields.Add("clm_st", FieldType.Character,2, 0);
            Fields.Add("clm_zip", FieldType.Character,11, 0);
            Fields.Add("clm_ctry", FieldType.Character,3, 0);
            Fields.Add("clm_ph1", FieldType.Character,10, 0);
            Fields.Add("clm_ph1x", FieldType.Character,8, 0);
            Fields.Add("clm_ph2", FieldType.Character,10, 0);
            Fields.Add("clm_ph2x", FieldType.Character,8, 0);
            Fields.Add("clm_fax", FieldType.Character,10, 0);
            Fields.Add("clm_faxx", FieldType.Character,8, 0);
            Fields.Add("clm_ct_ln", FieldType.Character,35, 0);
            Fields.Add("clm_ct_fn", FieldType.Character,35, 0);
            Fields.Add("clm_title", FieldType.Character,35, 0);
            Fields.Add("clm_ct_ph", FieldType.Character,10, 0);
            Fields.Add("clm_ct_phx", FieldType.Character,8, 0);
            Fields.Add("clm_ea", FieldType.Character,80, 0);
            // Payment columns: payee names at 85 characters, a 2-character payment type, the check
            // date, a 16-character check identifier, the amount and a memo.
            Fields.Add("payee_nms", FieldType.Character,85, 0);
            Fields.Add("pay_type", FieldType.Character,2, 0);
            Fields.Add("pay_date", FieldType.Date,8, 0);
            Fields.Add("pay_chknm", FieldType.Character,16, 0);
            // pay_amt is the second and last Number column, width 11 with 2 decimals, and is read
            // back through ToNullableDecimal like ded_amt.
            Fields.Add("pay_amt", FieldType.Number,11, 2);
            Fields.Add("pay_memo", FieldType.Memo,10, 0);
            // The agent block follows the same address and phone layout but differs from the
            // insurance and claim office blocks in two ways. It has no contact title column, so
            // agt_ct_ph comes straight after agt_ct_fn. It also ends with a 30-character license
            // number.
            Fields.Add("agt_co_id", FieldType.Character,5, 0);
            Fields.Add("agt_co_nm", FieldType.Character,35, 0);
            Fields.Add("agt_addr1", FieldType.Character,40, 0);
            Fields.Add("agt_addr2", FieldType.Character,40, 0);
            Fields.Add("agt_city", FieldType.Character,30, 0);
            Fields.Add("agt_st", FieldType.Character,2, 0);
            Fields.Add("agt_zip", FieldType.Character,11, 0);
            Fields.Add("agt_ctry", FieldType.Character,3, 0);
            Fields.Add("agt_ph1", FieldType.Character,10, 0);
            Fields.Add("agt_ph1x", FieldType.Character,8, 0);
            Fields.Add("agt_ph2", FieldType.Character,10, 0);
            Fields.Add("agt_ph2x", FieldType.Character,8, 0);
            Fields.Add("agt_fax", FieldType.Character,10, 0);
            Fields.Add("agt_faxx", FieldType.Character,8, 0);
            Fields.Add("agt_ct_ln", FieldType.Character,35, 0);
            Fields.Add("agt_ct_fn", FieldType.Character,35, 0);
            Fields.Add("agt_ct_ph", FieldType.Character,10, 0);
            Fields.Add("agt_ct_phx", FieldType.Character,8, 0);
            Fields.Add("agt_ea", FieldType.Character,80, 0);
            // agt_lic_no closes the agent block, and the loss columns begin right after it.
            Fields.Add("agt_lic_no", FieldType.Character,30, 0);
            // Loss columns mix types: a Date, two short codes, a 38-character description, two
            // Logical flags of width 1, a catastrophe number and a memo.
            Fields.Add("loss_date", FieldType.Date,8, 0);
            Fields.Add("loss_cat", FieldType.Character,1, 0);
            // loss_type is 7 characters and loss_desc 38. They are separate columns that nothing
            // in this class ties together.
            Fields.Add("loss_type", FieldType.Character,7, 0);
            Fields.Add("loss_desc", FieldType.Character,38, 0);
            // theft_ind and tlos_ind are the only Logical columns. Their properties are typed
            // bool? and go through ToNullableBoolean.
            Fields.Add("theft_ind", FieldType.Logical,1, 0);
            // cat_no sits between the two Logical columns, so in the read and write sequences it
            // falls between the theft and total-loss flags.
            Fields.Add("cat_no", FieldType.Character,30, 0);
            Fields.Add("tlos_ind", FieldType.Logical,1, 0);
            Fields.Add("loss_memo", FieldType.Memo,10, 0);
            // cust_pr is a single-character code that stands alone between the loss block and the
            // insured block.
            Fields.Add("cust_pr", FieldType.Character,1, 0);
            // The insured block holds name, a social title, company name, address, phones, fax and
            // e-mail. It has no separate contact-person columns, because the name columns are the
            // insured's own.
            Fields.Add("insd_ln", FieldType.Character,35, 0);
            Fields.Add("insd_fn", FieldType.Character,35, 0);
            // insd_title is only 2 characters wide, while the company contacts' title columns are
            // 35.
            Fields.Add("insd_title", FieldType.Character,2, 0);
            Fields.Add("insd_co_nm", FieldType.Character,35, 0);
            Fields.Add("insd_addr1", FieldType.Character,40, 0);
            Fields.Add("insd_addr2", FieldType.Character,40, 0);
            Fields.Add("insd_city", FieldType.Character,30, 0);
            Fields.Add("insd_st", FieldType.Character,2, 0);
            Fields.Add("insd_zip", FieldType.Character,11, 0);
            Fields.Add("insd_ctry", FieldType.Character,3, 0);
            Fields.Add("insd_ph1", FieldType.Character,10, 0);
            Fields.Add("insd_ph1x", FieldType.Character,8, 0);
            Fields.Add("insd_ph2", FieldType.Character,10, 0);
            Fields.Add("insd_ph2x", FieldType.Character,8, 0);
            Fields.Add("insd_fax", FieldType.Character,10, 0);
            Fields.Add("insd_faxx", FieldType.Character,8, 0);
            Fields.Add("insd_ea", FieldType.Character,80, 0);
            // The owner block repeats the insured block exactly, column for column and width for
            // width, with the ownr_ prefix. It is the last set registered, matching its last place
            // in ReadXml and WriteXml.
            Fields.Add("ownr_ln", FieldType.Character,35, 0);
            Fields.Add("ownr_fn", FieldType.Character,35, 0);
            Fields.Add("ownr_title", FieldType.Character,2, 0);
            Fields.Add("ownr_co_nm", FieldType.Character,35, 0);
            Fields.Add("ownr_addr1", FieldType.Character,40, 0);
            Fields.Add("ownr_addr2", FieldType.Character,40, 0);
            Fields.Add("ownr_city", FieldType.Character,30, 0);
            Fields.Add("ownr_st", FieldType.Character,2, 0);
            Fields.Add("ownr_zip", FieldType.Character,11, 0);
            Fields.Add("ownr_ctry", FieldType.Character,3, 0);
            Fields.Add("ownr_ph1", FieldType.Character,10, 0);
            Fields.Add("ownr_ph1x", FieldType.Character,8, 0);
            Fields.Add("ownr_ph2", FieldType.Character,10, 0);
            Fields.Add("ownr_ph2x", FieldType.Character,8, 0);
            Fields.Add("ownr_fax", FieldType.Character,10, 0);
            Fields.Add("ownr_faxx", FieldType.Character,8, 0);
            // ownr_ea, the final Fields.Add, is also the last value read and the last written.
            Fields.Add("ownr_ea", FieldType.Character,80, 0);
        }
        #endregion

        #region Properties
        #region Claim Information - Insurance Company
        /// <summary>
        /// Every property in this region follows one pattern. The getter looks up the Field
        /// registered under the XmlTag constant and converts it, and the setter assigns the
        /// incoming value to that Field's Value. The Category and Description attributes from
        /// System.ComponentModel are metadata for tools that read them, such as a property grid
        /// grouping by category, and change nothing about storage or XML. The width in each
        /// Description, here 5, is plain text that must be kept in step with Fields.Add by hand.
        /// </summary>
        [Category("Claim Information - Insurance Company")]
        [Description("INS_CO_ID(5) - Insurance company ID Code - refer to Cieca Code Table #15 for more details")]
        public string InsuranceCompanyIDCode
        {
            // The key XmlTag.INS_CO_ID is "ins_co_id", the same string registered by the
            // constructor's first Fields.Add, which is how the getter finds the column. The string
            // result comes from the Field's own ToString.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CO_ID].ToString();}
            // The setter passes the string on unchanged. It neither trims it nor checks its length
            // against the width of 5; any such handling is left to the Field's Value.
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CO_ID].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CO_NM(35) - Insurance company name")]
        public string InsuranceCompanyName
        {
            // Same lookup pattern as the ID, keyed by "ins_co_nm", a 35-character column.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CO_NM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CO_NM].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_ADDR1(40) - Insurance company address 1")]
        public string InsuranceCompanyAddress1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_ADDR1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_ADDR1].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_ADDR2(40) - Insurance company address 2")]
        public string InsuranceCompanyAddress2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_ADDR2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_ADDR2].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CITY(30) - Insurance company city")]
        public string InsuranceCompanyCity
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CITY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CITY].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_ST(2) - Insurance company state/province")]
        public string InsuranceCompanyStateProvince
        {
            // The state/province column is 2 characters wide. The setter passes longer text on to
            // the Field's Value without checking it here.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_ST].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_ST].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_ZIP(11) - Insurance company zip/postal code")]
        public string InsuranceCompanyZipPostalCode
        {
            // The zip/postal column is 11 wide and kept as a string, so leading zeros and letters
            // pass through this class unchanged.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_ZIP].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_ZIP].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CTRY(3) - Insurance company Country Code - refer to Cieca Code Table #24 for more details")]
        public string InsuranceCompanyCountry
        {
            // The country code column is 3 characters. The value is a code string that this class
            // does not validate.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CTRY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CTRY].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_PH1(10) - Insurance company phone number 1")]
        public string InsuranceCompanyPhoneNumber1
        {
            // Phone number 1 and its extension are separate properties backed by separate columns,
            // so a caller sets both to record an extension.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_PH1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_PH1].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_PH1X(8) - Insurance company phone number 1 extension")]
        public string InsuranceCompanyExtension1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_PH1X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_PH1X].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_PH2(10) - Insurance company phone number 2")]
        public string InsuranceCompanyPhoneNumber2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_PH2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_PH2].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_PH2X(8) - Insurance company phone number 2 extension")]
        public string InsuranceCompanyExtension2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_PH2X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_PH2X].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_FAX(10) - Insurance company FAX number")]
        public string InsuranceCompanyFaxNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_FAX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_FAX].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_FAXX(8) - Insurance company FAX number extension")]
        public string InsuranceCompanyFaxExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_FAXX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_FAXX].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CT_LN(35) - Insurance company contact last name")]
        public string InsuranceCompanyContactLastName
        {
            // Contact names are split into last-name and first-name columns, each 35 wide, and the
            // last name is registered and serialized first.
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CT_LN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CT_LN].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CT_FN(35) - Insurance company contact first name")]
        public string InsuranceCompanyContactFirstName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CT_FN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CT_FN].Value = value;}
        }

        /// <summary>
        /// The insurance contact's job title is 35 characters, in contrast to the 2-character
        /// social titles of the insured and owner.
        /// </summary>
        [Category("Claim Information - Insurance Company")]
        [Description("INS_TITLE(35) - Insurance company contact job title")]
        public string InsuranceCompanyContactJobTitle
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_TITLE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_TITLE].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CT_PH(10) - Insurance company contact phone number")]
        public string InsuranceCompanyContactPhone
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CT_PH].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CT_PH].Value = value;}
        }

        [Category("Claim Information - Insurance Company")]
        [Description("INS_CT_PHX(8) - Insurance company contact phone number extension")]
        public string InsuranceCompanyContactExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_CT_PHX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_CT_PHX].Value = value;}
        }

        /// <summary>
        /// The 80-character e-mail column is the last one before the memo in this block.
        /// </summary>
        [Category("Claim Information - Insurance Company")]
        [Description("INS_EA(80) - Insurance company contact e-mail address")]
        public string InsuranceCompanyContactEmailAddress
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_EA].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_EA].Value = value;}
        }

        /// <summary>
        /// InsuranceCompanyMemo exposes the Memo-typed ins_memo column through the same string
        /// getter and setter used for Character columns.
        /// </summary>
        [Category("Claim Information - Insurance Company")]
        [Description("INS_MEMO(10) - Insurance company claim notes")]
        public string InsuranceCompanyMemo
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INS_MEMO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INS_MEMO].Value = value;}
        }

        #endregion

        #region Claim Information - Policy
        /// <summary>
        /// PolicyNumber starts the policy region. Like the other string properties, it returns
        /// whatever the Field's ToString yields.
        /// </summary>
        [Category("Claim Information - Policy")]
        [Description("POLICY_NO(30) - Insurance company policy number and extension")]
        public string PolicyNumber
        {
            // POLICY_NO is the key for a 30-character column.
            get {return Fields[Ems26AdministrationOne.XmlTag.POLICY_NO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.POLICY_NO].Value = value;}
        }

        [Category("Claim Information - Policy")]
        [Description("DED_AMT(10,2) - Policy deductible amount (999999.99)")]
        public decimal? DeductibleAmount
        {
            // Unlike the string getters, this one calls ToNullableDecimal on the Field, so callers
            // receive decimal? and must handle null. When a null is produced is decided inside
            // that conversion.
            get {return Fields[Ems26AdministrationOne.XmlTag.DED_AMT].ToNullableDecimal();}
            // The decimal? is handed to the Field's Value as it is, so clearing the amount passes
            // null rather than zero.
            set {Fields[Ems26AdministrationOne.XmlTag.DED_AMT].Value = value;}
        }

        /// <summary>
        /// StatusOfDeductible wraps a 2-character code kept as a string, and no code validation
        /// happens in this class.
        /// </summary>
        [Category("Claim Information - Policy")]
        [Description("DED_STATUS(2) - Deductible type - refer to Cieca Code Table #5 for more details")]
        public string StatusOfDeductible
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.DED_STATUS].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.DED_STATUS].Value = value;}
        }

        #endregion

        #region Claim Information - Claim Information
        /// <summary>
        /// The Claim Information region holds the assignment number, date and type and the claim
        /// number. They appear in the same order as their Fields.Add calls and their positions in
        /// ReadXml and WriteXml.
        /// </summary>
        [Category("Claim Information - Claim Information")]
        [Description("ASGN_NO(25) - Insurance company's internal Assignment Number (e.g., DRP Log No.)")]
        public string ClaimInformationAssignmentNumber
        {
            // The assignment number, 25 characters, is the first of the four claim-information
            // properties.
            get {return Fields[Ems26AdministrationOne.XmlTag.ASGN_NO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.ASGN_NO].Value = value;}
        }

        [Category("Claim Information - Claim Information")]
        [Description("ASGN_DATE(8) - Date Assigned (MM/DD/CCYY)")]
        public DateTime? ClaimInformationAssignmentDate
        {
            // Date getters call ToNullableDateTime on the Field, so an unset assignment date can
            // reach callers as null. The property deals in DateTime? rather than in the column's
            // text form.
            get {return Fields[Ems26AdministrationOne.XmlTag.ASGN_DATE].ToNullableDateTime();}
            // The DateTime? is passed to the Field's Value as it is. Any formatting into the
            // 8-wide column happens outside this setter.
            set {Fields[Ems26AdministrationOne.XmlTag.ASGN_DATE].Value = value;}
        }

        /// <summary>
        /// ASGN_TYPE is a one-character code stored and returned as a string.
        /// </summary>
        [Category("Claim Information - Claim Information")]
        [Description("ASGN_TYPE(1) - Insurance company's internal Assignment Type (i.e., DRP or Inspect Only) - refer to Cieca Code Table #2 for more details")]
        public string ClaimInformationAssignmentType
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.ASGN_TYPE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.ASGN_TYPE].Value = value;}
        }

        [Category("Claim Information - Claim Information")]
        [Description("CLM_NO(30) - Claim Number")]
        public string ClaimNumber
        {
            // ClaimNumber wraps the 30-character clm_no column, the last column before the claim
            // office region.
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_NO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_NO].Value = value;}
        }

        #endregion

        #region Claim Information - Claim Office Address
        /// <summary>
        /// The claim office properties carry the ClaimOfficeAddress prefix even for contact and
        /// phone members. Each maps one-to-one to a clm_ column.
        /// </summary>
        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_OFC_ID(5) - Claim Office ID code")]
        public string ClaimOfficeAddressClaimOfficeID
        {
            // The office ID is 5 characters, the same width as the insurance company and agent ID
            // columns.
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_OFC_ID].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_OFC_ID].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_OFC_NM(35) - Claim Office name")]
        public string ClaimOfficeAddressClaimOfficeName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_OFC_NM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_OFC_NM].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_ADDR1(40) - Claim Office address 1")]
        public string ClaimOfficeAddressAddress1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_ADDR1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_ADDR1].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_ADDR2(40) - Claim Office address 2")]
        public string ClaimOfficeAddressAddress2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_ADDR2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_ADDR2].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CITY(30) - Claim Office city")]
        public string ClaimOfficeAddressCity
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CITY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CITY].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_ST(2) - Claim Office state/province")]
        public string ClaimOfficeAddressStateProvince
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_ST].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_ST].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_ZIP(11) - Claim Office zip/postal code")]
        public string ClaimOfficeAddressZipPostalCode
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_ZIP].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_ZIP].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CTRY(3) - Claim Office Country Code - refer to Cieca Code Table #24 for more details")]
        public string ClaimOfficeAddressCountry
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CTRY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CTRY].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_PH1(10) - Claim Office phone number 1")]
        public string ClaimOfficeAddressPhoneNumber1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_PH1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_PH1].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_PH1X(8) - Claim Office phone number 1 extension")]
        public string ClaimOfficeAddressExtension1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_PH1X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_PH1X].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_PH2(10) - Claim Office phone number 2")]
        public string ClaimOfficeAddressPhoneNumber2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_PH2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_PH2].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_PH2X(8) - Claim Office phone number 2 extension")]
        public string ClaimOfficeAddressExtension2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_PH2X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_PH2X].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_FAX(10) - Claim Office FAX number")]
        public string ClaimOfficeAddressFaxNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_FAX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_FAX].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_FAXX(8) - Claim Office FAX number extension")]
        public string ClaimOfficeAddressFaxExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_FAXX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_FAXX].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CT_LN(35) - Claim Office contact last name")]
        public string ClaimOfficeAddressContactLastName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CT_LN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CT_LN].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CT_FN(35) - Claim Office contact first name")]
        public string ClaimOfficeAddressContactFirstName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CT_FN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CT_FN].Value = value;}
        }

        /// <summary>
        /// The claim office contact title is 35 characters, matching the insurance contact title.
        /// </summary>
        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_TITLE(35) - Claim Office contact job title")]
        public string ClaimOfficeAddressContactTitle
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_TITLE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_TITLE].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CT_PH(10) - Claim Office contact phone number")]
        public string ClaimOfficeAddressContactPhoneNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CT_PH].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CT_PH].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_CT_PHX(8) - Claim Office contact phone number extension")]
        public string ClaimOfficeAddressContactExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_CT_PHX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_CT_PHX].Value = value;}
        }

        [Category("Claim Information - Claim Office Address")]
        [Description("CLM_EA(80) - Claim Office contact e-mail address")]
        public string ClaimOfficeAddressContactEmailAddress
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.CLM_EA].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CLM_EA].Value = value;}
        }

        #endregion

        #region Claim Information - Payment Information
        /// <summary>
        /// The payment region has six properties: three plain strings, a memo-backed string, one
        /// DateTime? and one decimal?.
        /// </summary>
        [Category("Claim Information - Payment Information")]
        [Description("PAYEE_NMS(85) - Payee name(s)")]
        public string PaymentInformationPayeeNames
        {
            // Payee names share one 85-character column, the widest Character column in the
            // record.
            get {return Fields[Ems26AdministrationOne.XmlTag.PAYEE_NMS].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAYEE_NMS].Value = value;}
        }

        [Category("Claim Information - Payment Information")]
        [Description("PAY_TYPE(2) - Payment Type from CIECA code table. - refer to Cieca Code Table #7 for more details")]
        public string PaymentInformationPaymentType
        {
            // The payment type is a 2-character code string.
            get {return Fields[Ems26AdministrationOne.XmlTag.PAY_TYPE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAY_TYPE].Value = value;}
        }

        [Category("Claim Information - Payment Information")]
        [Description("PAY_DATE(8) - Date check issued to payee(s)  (MM/DD/CCYY)")]
        public DateTime? PaymentInformationDateIssued
        {
            // PaymentInformationDateIssued uses the same ToNullableDateTime pattern as the
            // assignment date, so callers must be ready for a null DateTime?.
            get {return Fields[Ems26AdministrationOne.XmlTag.PAY_DATE].ToNullableDateTime();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAY_DATE].Value = value;}
        }

        [Category("Claim Information - Payment Information")]
        [Description("PAY_CHKNM(16) - Check identifier/number")]
        public string PaymentInformationCheckID
        {
            // The check identifier is 16 characters and kept as a string, so any letters or
            // leading zeros pass through unchanged.
            get {return Fields[Ems26AdministrationOne.XmlTag.PAY_CHKNM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAY_CHKNM].Value = value;}
        }

        [Category("Claim Information - Payment Information")]
        [Description("PAY_AMT(11,2) - Amount of payment (9999999.99)")]
        public decimal? PaymentInformationCheckAmount
        {
            // Reads pay_amt, the 11-wide Number column, through ToNullableDecimal, so callers must
            // handle a null decimal? here just as with DeductibleAmount.
            get {return Fields[Ems26AdministrationOne.XmlTag.PAY_AMT].ToNullableDecimal();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAY_AMT].Value = value;}
        }

        /// <summary>
        /// Despite the wording of its name and Description, the pay_memo column is still
        /// registered, read and written like any other, so it keeps its place in the XML sequence.
        /// </summary>
        [Category("Claim Information - Payment Information")]
        [Description("PAY_MEMO(10) - Payment notes removed in version 2.5")]
        public string PaymentInformationPaymentMemoremoved25
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.PAY_MEMO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.PAY_MEMO].Value = value;}
        }

        #endregion

        #region Claim Information - Insurance Agent
        /// <summary>
        /// The agent properties use the InsuranceAgent prefix and map to agt_ columns. There is no
        /// agent contact title property, matching the missing column.
        /// </summary>
        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CO_ID(5) - Insurance Agent ID code")]
        public string InsuranceAgentCompanyIDCode
        {
            // The agent ID, 5 characters, begins the agent region.
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CO_ID].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CO_ID].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CO_NM(35) - Insurance Agent company name")]
        public string InsuranceAgentCompanyName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CO_NM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CO_NM].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_ADDR1(40) - Insurance Agent address 1")]
        public string InsuranceAgentAddress1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_ADDR1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_ADDR1].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_ADDR2(40) - Insurance Agent address 2")]
        public string InsuranceAgentAddress2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_ADDR2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_ADDR2].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CITY(30) - Insurance Agent city")]
        public string InsuranceAgentCity
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CITY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CITY].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_ST(2) - Insurance Agent state/province")]
        public string InsuranceAgentStateProvince
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_ST].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_ST].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_ZIP(11) - Insurance Agent zip/postal code")]
        public string InsuranceAgentZipCodePostalCode
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_ZIP].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_ZIP].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CTRY(3) - Insurance Agent Country Code - refer to Cieca Code Table #24 for more details")]
        public string InsuranceAgentCountry
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CTRY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CTRY].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_PH1(10) - Insurance Agent phone number 1")]
        public string InsuranceAgentPhoneNumber1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_PH1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_PH1].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_PH1X(8) - Insurance Agent phone number 1 extension")]
        public string InsuranceAgentExtension1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_PH1X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_PH1X].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_PH2(10) - Insurance Agent phone number 2")]
        public string InsuranceAgentPhoneNumber2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_PH2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_PH2].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_PH2X(8) - Insurance Agent phone number 2 extension")]
        public string InsuranceAgentExtension2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_PH2X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_PH2X].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_FAX(10) - Insurance Agent FAX number")]
        public string InsuranceAgentFaxNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_FAX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_FAX].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_FAXX(8) - Insurance Agent FAX number extension")]
        public string InsuranceAgentFaxExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_FAXX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_FAXX].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CT_LN(35) - Insurance Agent contact last name")]
        public string InsuranceAgentContactLastName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CT_LN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CT_LN].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CT_FN(35) - Insurance Agent contact first name")]
        public string InsuranceAgentContactFirstName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CT_FN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CT_FN].Value = value;}
        }

        /// <summary>
        /// This property comes right after the contact first name because the agent block has no
        /// title column, and ReadXml and WriteXml keep the same adjacency.
        /// </summary>
        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CT_PH(10) - Insurance Agent contact phone number")]
        public string InsuranceAgentContactPhoneNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CT_PH].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CT_PH].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_CT_PHX(8) - Insurance Agent contact phone number extension")]
        public string InsuranceAgentContactExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_CT_PHX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_CT_PHX].Value = value;}
        }

        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_EA(80) - Insurance Agent contact e-mail address")]
        public string InsuranceAgentContactEmailAddress
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_EA].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_EA].Value = value;}
        }

        /// <summary>
        /// The license number is the agent block's last column, and in every sequence it is
        /// followed by the loss date.
        /// </summary>
        [Category("Claim Information - Insurance Agent")]
        [Description("AGT_LIC_NO(30) - Insurance Agent license number")]
        public string InsuranceAgentAgentLicenseNumber
        {
            // The license number maps to the 30-character agt_lic_no column.
            get {return Fields[Ems26AdministrationOne.XmlTag.AGT_LIC_NO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.AGT_LIC_NO].Value = value;}
        }

        #endregion

        #region Claim Information - Loss Information
        [Category("Claim Information - Loss Information")]
        [Description("LOSS_DATE(8) - Date of loss (MM/DD/CCYY)")]
        public DateTime? DateofLoss
        {
            // DateofLoss converts loss_date through ToNullableDateTime. It is the third and last
            // DateTime? property.
            get {return Fields[Ems26AdministrationOne.XmlTag.LOSS_DATE].ToNullableDateTime();}
            set {Fields[Ems26AdministrationOne.XmlTag.LOSS_DATE].Value = value;}
        }

        /// <summary>
        /// The loss category is a single-character code held as a string.
        /// </summary>
        [Category("Claim Information - Loss Information")]
        [Description("LOSS_CAT(1) - Loss category (Collision, Comp., Liability, Other) - refer to Cieca Code Table #17 for more details")]
        public string LossCategory
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.LOSS_CAT].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.LOSS_CAT].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("LOSS_TYPE(7) - Loss code - refer to Cieca Code Table #16 for more details")]
        public string LossCode
        {
            // LOSS_TYPE backs the LossCode property. Because the property name and the column name
            // differ here, find the column by the XmlTag constant, not by the property name.
            get {return Fields[Ems26AdministrationOne.XmlTag.LOSS_TYPE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.LOSS_TYPE].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("LOSS_DESC(38) - Corresponding loss code description")]
        public string LossDescription
        {
            // The loss description, 38 characters, is stored independently of LossCode, and
            // setting one does not change the other.
            get {return Fields[Ems26AdministrationOne.XmlTag.LOSS_DESC].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.LOSS_DESC].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("THEFT_IND(1) - Was this loss a theft (T/F)?")]
        public bool? TheftFlag
        {
            // TheftFlag reads the Logical column through ToNullableBoolean, so callers get one of
            // three states: true, false or null.
            get {return Fields[Ems26AdministrationOne.XmlTag.THEFT_IND].ToNullableBoolean();}
            set {Fields[Ems26AdministrationOne.XmlTag.THEFT_IND].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("CAT_NO(30) - Catastrophe number/code assigned to Claim")]
        public string CatastropheNumber
        {
            // The catastrophe number, 30 characters, is a plain string placed between the two
            // bool? properties.
            get {return Fields[Ems26AdministrationOne.XmlTag.CAT_NO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CAT_NO].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("TLOS_IND(1) - Total Loss Indicator (T/F)")]
        public bool? TotalLoss
        {
            // TotalLoss follows the same three-state bool? pattern as TheftFlag, over the tlos_ind
            // column.
            get {return Fields[Ems26AdministrationOne.XmlTag.TLOS_IND].ToNullableBoolean();}
            set {Fields[Ems26AdministrationOne.XmlTag.TLOS_IND].Value = value;}
        }

        [Category("Claim Information - Loss Information")]
        [Description("LOSS_MEMO(10) - Loss notes removed in version 2.5")]
        public string LossMemo
        {
            // LossMemo, like InsuranceCompanyMemo, exposes a Memo column as a string. Whatever its
            // Description says, the column is still read and written in sequence.
            get {return Fields[Ems26AdministrationOne.XmlTag.LOSS_MEMO].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.LOSS_MEMO].Value = value;}
        }

        #endregion

        #region Customer - Loss Information
        [Category("Customer - Loss Information")]
        [Description("CUST_PR(1) - Primary Customer - refer to Cieca Code Table #6 for more details")]
        public string PrimaryCustomer
        {
            // PrimaryCustomer is the only property in its region and wraps the single-character
            // cust_pr code.
            get {return Fields[Ems26AdministrationOne.XmlTag.CUST_PR].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.CUST_PR].Value = value;}
        }

        #endregion

        #region Customer - Insured
        /// <summary>
        /// The insured region maps the insd_ columns. Unlike the company blocks it has no
        /// contact-person fields, since the names are those of the insured.
        /// </summary>
        [Category("Customer - Insured")]
        [Description("INSD_LN(35) - Insured last name")]
        public string InsuredLastName
        {
            // The insured last name, 35 characters, is the first of the seventeen insured
            // properties.
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_LN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_LN].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_FN(35) - Insured first name")]
        public string InsuredFirstName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_FN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_FN].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_TITLE(2) - Insured social title - refer to Cieca Code Table #4 for more details")]
        public string InsuredSocialTitle
        {
            // The social title is only 2 characters wide, unlike the 35-character job titles of
            // company contacts.
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_TITLE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_TITLE].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_CO_NM(35) - Insured company name")]
        public string InsuredCompanyName
        {
            // The insured company name is 35 characters and sits after the social title, matching
            // the column order.
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_CO_NM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_CO_NM].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_ADDR1(40) - Insured address 1")]
        public string InsuredAddress1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_ADDR1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_ADDR1].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_ADDR2(40) - Insured address 2")]
        public string InsuredAddress2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_ADDR2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_ADDR2].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_CITY(30) - Insured city")]
        public string InsuredCity
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_CITY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_CITY].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_ST(2) - Insured state/province")]
        public string InsuredStateProvince
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_ST].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_ST].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_ZIP(11) - Insured zip/postal code")]
        public string InsuredZipCodePostalCode
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_ZIP].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_ZIP].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_CTRY(3) - Insured Country Code - refer to Cieca Code Table #24 for more details")]
        public string InsuredCountry
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_CTRY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_CTRY].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_PH1(10) - Insured phone number 1")]
        public string InsuredPhoneNumber1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_PH1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_PH1].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_PH1X(8) - Insured phone number 1 extension")]
        public string InsuredExtension1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_PH1X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_PH1X].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_PH2(10) - Insured phone number 2")]
        public string InsuredPhoneNumber2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_PH2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_PH2].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_PH2X(8) - Insured phone number 2 extension")]
        public string InsuredExtension2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_PH2X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_PH2X].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_FAX(10) - Insured FAX number")]
        public string InsuredFaxNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_FAX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_FAX].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_FAXX(8) - Insured FAX number extension")]
        public string InsuredFaxExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_FAXX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_FAXX].Value = value;}
        }

        [Category("Customer - Insured")]
        [Description("INSD_EA(80) - Insured e-mail address")]
        public string InsuredContactEmailAddress
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.INSD_EA].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.INSD_EA].Value = value;}
        }

        #endregion

        #region Customer - Owner
        /// <summary>
        /// The owner properties mirror the insured ones one for one, with the Owner prefix mapping
        /// to ownr_ columns.
        /// </summary>
        [Category("Customer - Owner")]
        [Description("OWNR_LN(35) - Owner last name")]
        public string OwnerLastName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_LN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_LN].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_FN(35) - Owner first name")]
        public string OwnerFirstName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_FN].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_FN].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_TITLE(2) - Owner social title - refer to Cieca Code Table #4 for more details")]
        public string OwnerSocialTitle
        {
            // The owner social title is 2 characters, like the insured one.
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_TITLE].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_TITLE].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_CO_NM(35) - Owner company name")]
        public string OwnerCompanyName
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_CO_NM].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_CO_NM].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_ADDR1(40) - Owner address 1")]
        public string OwnerAddress1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_ADDR1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_ADDR1].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_ADDR2(40) - Owner address 2")]
        public string OwnerAddress2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_ADDR2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_ADDR2].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_CITY(30) - Owner city")]
        public string OwnerCity
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_CITY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_CITY].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_ST(2) - Owner state/province")]
        public string OwnerStateProvince
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_ST].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_ST].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_ZIP(11) - Owner zip/postal code")]
        public string OwnerZipCodePostalCode
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_ZIP].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_ZIP].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_CTRY(3) - Owner Country Code - refer to Cieca Code Table #24 for more details")]
        public string OwnerCountry
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_CTRY].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_CTRY].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_PH1(10) - Owner phone number 1")]
        public string OwnerPhoneNumber1
        {
            // Owner phone 1 and its extension map to ownr_ph1 and ownr_ph1x, which are 10 and 8
            // wide.
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_PH1].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_PH1].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_PH1X(8) - Owner phone number 1 extension")]
        public string OwnerExtension1
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_PH1X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_PH1X].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_PH2(10) - Owner phone number 2")]
        public string OwnerPhoneNumber2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_PH2].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_PH2].Value = value;}
        }
        
        [Category("Customer - Owner")]
        [Description("OWNR_PH2X(8) - Owner phone number 2 extension")]
        public string OwnerExtension2
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_PH2X].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_PH2X].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_FAX(10) - Owner FAX number")]
        public string OwnerFaxNumber
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_FAX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_FAX].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_FAXX(8) - Owner FAX number extension")]
        public string OwnerFaxExtension
        {
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_FAXX].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_FAXX].Value = value;}
        }

        [Category("Customer - Owner")]
        [Description("OWNR_EA(80) - Owner e-mail address")]
        public string OwnerContactEmailAddress
        {
            // OwnerContactEmailAddress is the last property and wraps ownr_ea, the final column
            // registered and the final value in ReadXml and WriteXml.
            get {return Fields[Ems26AdministrationOne.XmlTag.OWNR_EA].ToString();}
            set {Fields[Ems26AdministrationOne.XmlTag.OWNR_EA].Value = value;}
        }

        #endregion
        #endregion

        #region Base Record Overrides
        /// <summary>
        /// Gives the base class this record type's root tag, "ad1" from XmlTag.ROOT. WriteXml
        /// writes only the row element, so no element with this name is written inside this class.
        /// </summary>
        public override string XmlTagRoot
        {
            // The constant is returned directly, so every instance reports the same root tag.
            get { return Ems26AdministrationOne.XmlTag.ROOT; }
        }

        /// <summary>
        /// Fills this record from a row element in one forward pass. Nothing is read unless the
        /// reader's current node is named "row"; otherwise the method returns without moving the
        /// reader, and every property keeps its previous value. When the name matches, the child
        /// values are taken in sequence without element names. The order of the assignments below
        /// is therefore what pairs each XML value with a property.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Are we pointing to an Ems26AdministrationOne record?
            if (xmlReader.Name.Equals(Ems26AdministrationOne.XmlTag.ROW))
            {
                // Load the element
                xmlReader.ReadStartElement();
                // Each call passes only the reader, so values are taken by position: the first
                // becomes the insurance company ID, the second its name, and so on. This list must
                // stay in the same order as WriteXml, and adding or removing a column means
                // changing both at the same position.
                this.InsuranceCompanyIDCode= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyAddress1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyAddress2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyCity= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyStateProvince= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyZipPostalCode= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyCountry= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyPhoneNumber1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyExtension1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyPhoneNumber2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyExtension2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyFaxNumber= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyFaxExtension= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactLastName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactFirstName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactJobTitle= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactPhone= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactExtension= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyContactEmailAddress= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceCompanyMemo= XmlUtility.ReadElementString(xmlReader);
                this.PolicyNumber= XmlUtility.ReadElementString(xmlReader);
                // The deductible text goes through EmsConverter.ToNullableDecimal before reaching
                // the decimal? setter. This is one of seven converted values in the reader; the
                // other 110 are assigned as strings. The matching write step uses
                // XmlConverter.ToText.
                this.DeductibleAmount= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                this.StatusOfDeductible= XmlUtility.ReadElementString(xmlReader);
                this.ClaimInformationAssignmentNumber= XmlUtility.ReadElementString(xmlReader);
                // The assignment date text becomes DateTime? through
                // EmsConverter.ToNullableDateTime. WriteXml produces it with
                // EmsConverter.ToString, so together the two calls define the date's text form.
                this.ClaimInformationAssignmentDate= EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                this.ClaimInformationAssignmentType= XmlUtility.ReadElementString(xmlReader);
                this.ClaimNumber= XmlUtility.ReadElementString(xmlReader);
                // From here, twenty values fill the claim office properties in the same sequence
                // in which the clm_ columns were registered.
                this.ClaimOfficeAddressClaimOfficeID= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressClaimOfficeName= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressAddress1= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressAddress2= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressCity= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressStateProvince= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressZipPostalCode= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressCountry= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressPhoneNumber1= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressExtension1= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressPhoneNumber2= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressExtension2= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressFaxNumber= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressFaxExtension= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactLastName= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactFirstName= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactTitle= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactPhoneNumber= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactExtension= XmlUtility.ReadElementString(xmlReader);
                this.ClaimOfficeAddressContactEmailAddress= XmlUtility.ReadElementString(xmlReader);
                // Six payment values follow. The date and the amount are converted, and the rest
                // are assigned as strings.
                this.PaymentInformationPayeeNames= XmlUtility.ReadElementString(xmlReader);
                this.PaymentInformationPaymentType= XmlUtility.ReadElementString(xmlReader);
                // The same date conversion as the assignment date, applied to the check issue
                // date.
                this.PaymentInformationDateIssued= EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                this.PaymentInformationCheckID= XmlUtility.ReadElementString(xmlReader);
                // The payment amount text is converted to decimal? the same way as the deductible.
                this.PaymentInformationCheckAmount= EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
                // The memo value is read even though the property name marks it as removed.
                // Skipping this line would put pay_memo's value into InsuranceAgentCompanyIDCode
                // and misalign every value after it.
                this.PaymentInformationPaymentMemoremoved25= XmlUtility.ReadElementString(xmlReader);
                // Twenty agent values follow. No title is read between the contact first name and
                // the contact phone, matching the writer.
                this.InsuranceAgentCompanyIDCode= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentCompanyName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentAddress1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentAddress2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentCity= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentStateProvince= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentZipCodePostalCode= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentCountry= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentPhoneNumber1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentExtension1= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentPhoneNumber2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentExtension2= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentFaxNumber= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentFaxExtension= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentContactLastName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentContactFirstName= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentContactPhoneNumber= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentContactExtension= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentContactEmailAddress= XmlUtility.ReadElementString(xmlReader);
                this.InsuranceAgentAgentLicenseNumber= XmlUtility.ReadElementString(xmlReader);
                // The loss date is the third and last date conversion in the reader.
                this.DateofLoss= EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
                this.LossCategory= XmlUtility.ReadElementString(xmlReader);
                this.LossCode= XmlUtility.ReadElementString(xmlReader);
                this.LossDescription= XmlUtility.ReadElementString(xmlReader);
                // The theft flag text goes through EmsConverter.ToNullableBoolean. The writer
                // produces it with EmsConverter.ToString, the same pairing used for dates.
                this.TheftFlag= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.CatastropheNumber= XmlUtility.ReadElementString(xmlReader);
                // The same boolean conversion is applied to the total-loss indicator.
                this.TotalLoss= EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
                this.LossMemo= XmlUtility.ReadElementString(xmlReader);
                // The primary customer code sits alone between the loss values and the insured
                // values.
                this.PrimaryCustomer= XmlUtility.ReadElementString(xmlReader);
                // Seventeen insured values follow, then seventeen owner values, in the same order
                // as in the constructor.
                this.InsuredLastName= XmlUtility.ReadElementString(xmlReader);
                this.InsuredFirstName= XmlUtility.ReadElementString(xmlReader);
                this.InsuredSocialTitle= XmlUtility.ReadElementString(xmlReader);
                this.InsuredCompanyName= XmlUtility.ReadElementString(xmlReader);
                this.InsuredAddress1= XmlUtility.ReadElementString(xmlReader);
                this.InsuredAddress2= XmlUtility.ReadElementString(xmlReader);
                this.InsuredCity= XmlUtility.ReadElementString(xmlReader);
                this.InsuredStateProvince= XmlUtility.ReadElementString(xmlReader);
                this.InsuredZipCodePostalCode= XmlUtility.ReadElementString(xmlReader);
                this.InsuredCountry= XmlUtility.ReadElementString(xmlReader);
                this.InsuredPhoneNumber1= XmlUtility.ReadElementString(xmlReader);
                this.InsuredExtension1= XmlUtility.ReadElementString(xmlReader);
                this.InsuredPhoneNumber2= XmlUtility.ReadElementString(xmlReader);
                this.InsuredExtension2= XmlUtility.ReadElementString(xmlReader);
                this.InsuredFaxNumber= XmlUtility.ReadElementString(xmlReader);
                this.InsuredFaxExtension= XmlUtility.ReadElementString(xmlReader);
                this.InsuredContactEmailAddress= XmlUtility.ReadElementString(xmlReader);
                this.OwnerLastName= XmlUtility.ReadElementString(xmlReader);
                this.OwnerFirstName= XmlUtility.ReadElementString(xmlReader);
                this.OwnerSocialTitle= XmlUtility.ReadElementString(xmlReader);
                this.OwnerCompanyName= XmlUtility.ReadElementString(xmlReader);
                this.OwnerAddress1= XmlUtility.ReadElementString(xmlReader);
                this.OwnerAddress2= XmlUtility.ReadElementString(xmlReader);
                this.OwnerCity= XmlUtility.ReadElementString(xmlReader);
                this.OwnerStateProvince= XmlUtility.ReadElementString(xmlReader);
                this.OwnerZipCodePostalCode= XmlUtility.ReadElementString(xmlReader);
                this.OwnerCountry= XmlUtility.ReadElementString(xmlReader);
                this.OwnerPhoneNumber1= XmlUtility.ReadElementString(xmlReader);
                this.OwnerExtension1= XmlUtility.ReadElementString(xmlReader);
                this.OwnerPhoneNumber2= XmlUtility.ReadElementString(xmlReader);
                this.OwnerExtension2= XmlUtility.ReadElementString(xmlReader);
                this.OwnerFaxNumber= XmlUtility.ReadElementString(xmlReader);
                this.OwnerFaxExtension= XmlUtility.ReadElementString(xmlReader);
                // The owner e-mail is the 117th and last value read. After it, the reader is
                // expected to be on the row's closing tag.
                this.OwnerContactEmailAddress= XmlUtility.ReadElementString(xmlReader);
                // XmlReader.ReadEndElement throws XmlException when the current node is not an end
                // tag, so the reader must be on the closing row tag once the last value is read.
                // On success it moves past that tag, leaving the reader on whatever follows the
                // row.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes this record as one "row" element whose children appear in the same sequence that
        /// ReadXml takes them, each named by its XmlTag constant. String properties are written as
        /// they are. The two amounts go through XmlConverter.ToText, and the three dates and two
        /// flags go through EmsConverter.ToString.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // WriteStartElement opens the row, which stays open until the matching WriteEndElement
            // at the end. Each WriteElementString in between writes a complete child element of
            // its own.
            xmlWriter.WriteStartElement(Ems26AdministrationOne.XmlTag.ROW);
                // Child element names are the same strings used as Fields keys, e.g. "ins_co_id",
                // so XML names and column names agree. ReadXml passes no names when reading back,
                // so it depends on this sequence rather than on the names.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CO_ID, this.InsuranceCompanyIDCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CO_NM, this.InsuranceCompanyName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_ADDR1, this.InsuranceCompanyAddress1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_ADDR2, this.InsuranceCompanyAddress2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CITY, this.InsuranceCompanyCity);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_ST, this.InsuranceCompanyStateProvince);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_ZIP, this.InsuranceCompanyZipPostalCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CTRY, this.InsuranceCompanyCountry);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_PH1, this.InsuranceCompanyPhoneNumber1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_PH1X, this.InsuranceCompanyExtension1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_PH2, this.InsuranceCompanyPhoneNumber2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_PH2X, this.InsuranceCompanyExtension2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_FAX, this.InsuranceCompanyFaxNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_FAXX, this.InsuranceCompanyFaxExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CT_LN, this.InsuranceCompanyContactLastName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CT_FN, this.InsuranceCompanyContactFirstName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_TITLE, this.InsuranceCompanyContactJobTitle);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CT_PH, this.InsuranceCompanyContactPhone);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_CT_PHX, this.InsuranceCompanyContactExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_EA, this.InsuranceCompanyContactEmailAddress);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INS_MEMO, this.InsuranceCompanyMemo);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.POLICY_NO, this.PolicyNumber);
                // The deductible is rendered to text by XmlConverter.ToText, while the reader
                // parses it with EmsConverter.ToNullableDecimal. A change to either format has to
                // leave the other able to handle the text.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.DED_AMT, XmlConverter.ToText(this.DeductibleAmount));
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.DED_STATUS, this.StatusOfDeductible);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.ASGN_NO, this.ClaimInformationAssignmentNumber);
                // Dates are turned into text with EmsConverter.ToString, the counterpart of
                // ToNullableDateTime in ReadXml.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.ASGN_DATE, EmsConverter.ToString(this.ClaimInformationAssignmentDate));
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.ASGN_TYPE, this.ClaimInformationAssignmentType);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_NO, this.ClaimNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_OFC_ID, this.ClaimOfficeAddressClaimOfficeID);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_OFC_NM, this.ClaimOfficeAddressClaimOfficeName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_ADDR1, this.ClaimOfficeAddressAddress1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_ADDR2, this.ClaimOfficeAddressAddress2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CITY, this.ClaimOfficeAddressCity);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_ST, this.ClaimOfficeAddressStateProvince);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_ZIP, this.ClaimOfficeAddressZipPostalCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CTRY, this.ClaimOfficeAddressCountry);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_PH1, this.ClaimOfficeAddressPhoneNumber1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_PH1X, this.ClaimOfficeAddressExtension1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_PH2, this.ClaimOfficeAddressPhoneNumber2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_PH2X, this.ClaimOfficeAddressExtension2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_FAX, this.ClaimOfficeAddressFaxNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_FAXX, this.ClaimOfficeAddressFaxExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CT_LN, this.ClaimOfficeAddressContactLastName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CT_FN, this.ClaimOfficeAddressContactFirstName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_TITLE, this.ClaimOfficeAddressContactTitle);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CT_PH, this.ClaimOfficeAddressContactPhoneNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_CT_PHX, this.ClaimOfficeAddressContactExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CLM_EA, this.ClaimOfficeAddressContactEmailAddress);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAYEE_NMS, this.PaymentInformationPayeeNames);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAY_TYPE, this.PaymentInformationPaymentType);
                // The check issue date is formatted the same way as the assignment date.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAY_DATE, EmsConverter.ToString(this.PaymentInformationDateIssued));
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAY_CHKNM, this.PaymentInformationCheckID);
                // The payment amount uses XmlConverter.ToText, like the deductible.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAY_AMT, XmlConverter.ToText(this.PaymentInformationCheckAmount));
                // pay_memo is still written, which keeps the position ReadXml expects for the
                // agent ID that follows.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.PAY_MEMO, this.PaymentInformationPaymentMemoremoved25);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CO_ID, this.InsuranceAgentCompanyIDCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CO_NM, this.InsuranceAgentCompanyName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_ADDR1, this.InsuranceAgentAddress1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_ADDR2, this.InsuranceAgentAddress2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CITY, this.InsuranceAgentCity);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_ST, this.InsuranceAgentStateProvince);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_ZIP, this.InsuranceAgentZipCodePostalCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CTRY, this.InsuranceAgentCountry);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_PH1, this.InsuranceAgentPhoneNumber1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_PH1X, this.InsuranceAgentExtension1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_PH2, this.InsuranceAgentPhoneNumber2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_PH2X, this.InsuranceAgentExtension2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_FAX, this.InsuranceAgentFaxNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_FAXX, this.InsuranceAgentFaxExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CT_LN, this.InsuranceAgentContactLastName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CT_FN, this.InsuranceAgentContactFirstName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CT_PH, this.InsuranceAgentContactPhoneNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_CT_PHX, this.InsuranceAgentContactExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_EA, this.InsuranceAgentContactEmailAddress);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.AGT_LIC_NO, this.InsuranceAgentAgentLicenseNumber);
                // The loss date is the last of the three dates written through
                // EmsConverter.ToString.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.LOSS_DATE, EmsConverter.ToString(this.DateofLoss));
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.LOSS_CAT, this.LossCategory);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.LOSS_TYPE, this.LossCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.LOSS_DESC, this.LossDescription);
                // The theft flag's bool? goes through an EmsConverter.ToString overload, paired
                // with ToNullableBoolean on read.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.THEFT_IND, EmsConverter.ToString(this.TheftFlag));
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CAT_NO, this.CatastropheNumber);
                // The total-loss flag is written the same way as the theft flag.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.TLOS_IND, EmsConverter.ToString(this.TotalLoss));
                // The loss memo is written as a plain string, like the other two memo columns.
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.LOSS_MEMO, this.LossMemo);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.CUST_PR, this.PrimaryCustomer);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_LN, this.InsuredLastName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_FN, this.InsuredFirstName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_TITLE, this.InsuredSocialTitle);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_CO_NM, this.InsuredCompanyName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_ADDR1, this.InsuredAddress1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_ADDR2, this.InsuredAddress2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_CITY, this.InsuredCity);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_ST, this.InsuredStateProvince);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_ZIP, this.InsuredZipCodePostalCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_CTRY, this.InsuredCountry);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_PH1, this.InsuredPhoneNumber1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_PH1X, this.InsuredExtension1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_PH2, this.InsuredPhoneNumber2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_PH2X, this.InsuredExtension2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_FAX, this.InsuredFaxNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_FAXX, this.InsuredFaxExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.INSD_EA, this.InsuredContactEmailAddress);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_LN, this.OwnerLastName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_FN, this.OwnerFirstName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_TITLE, this.OwnerSocialTitle);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_CO_NM, this.OwnerCompanyName);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_ADDR1, this.OwnerAddress1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_ADDR2, this.OwnerAddress2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_CITY, this.OwnerCity);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_ST, this.OwnerStateProvince);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_ZIP, this.OwnerZipCodePostalCode);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_CTRY, this.OwnerCountry);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_PH1, this.OwnerPhoneNumber1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_PH1X, this.OwnerExtension1);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_PH2, this.OwnerPhoneNumber2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_PH2X, this.OwnerExtension2);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_FAX, this.OwnerFaxNumber);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_FAXX, this.OwnerFaxExtension);
                xmlWriter.WriteElementString(Ems26AdministrationOne.XmlTag.OWNR_EA, this.OwnerContactEmailAddress);
            // Closes the row element opened at the start of the method. Every child in between was
            // self-contained, so this closes the row and not a child.
            xmlWriter.WriteEndElement();
        }

        #endregion

        #region Private XML Tag Class
        /// <summary>
        /// Holds the element names and Fields keys as constants, so that the constructor's column
        /// names, the property lookups and the XML output agree. Each constant's value is the
        /// lowercase form of its own name, e.g. INS_CO_ID is "ins_co_id", and these values must
        /// stay identical to the literal strings given to Fields.Add. Being private, the class is
        /// visible only inside this record class.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// ROOT, "ad1", is returned by XmlTagRoot and is not used by ReadXml or WriteXml.
            /// </summary>
            public const string ROOT= "ad1";
            /// <summary>
            /// ROW names the element that WriteXml opens and that ReadXml compares against the
            /// reader's current name before reading anything.
            /// </summary>
            public const string ROW= "row";
            /// <summary>
            /// The insurance company keys, one per column in the first constructor block and in the
            /// same order.
            /// </summary>
            public const string INS_CO_ID= "ins_co_id";
            public const string INS_CO_NM= "ins_co_nm";
            public const string INS_ADDR1= "ins_addr1";
            public const string INS_ADDR2= "ins_addr2";
            public const string INS_CITY= "ins_city";
            public const string INS_ST= "ins_st";
            public const string INS_ZIP= "ins_zip";
            public const string INS_CTRY= "ins_ctry";
            public const string INS_PH1= "ins_ph1";
            public const string INS_PH1X= "ins_ph1x";
            public const string INS_PH2= "ins_ph2";
            public const string INS_PH2X= "ins_ph2x";
            public const string INS_FAX= "ins_fax";
            public const string INS_FAXX= "ins_faxx";
            public const string INS_CT_LN= "ins_ct_ln";
            public const string INS_CT_FN= "ins_ct_fn";
            public const string INS_TITLE= "ins_title";
            public const string INS_CT_PH= "ins_ct_ph";
            public const string INS_CT_PHX= "ins_ct_phx";
            public const string INS_EA= "ins_ea";
            public const string INS_MEMO= "ins_memo";
            /// <summary>
            /// The policy keys; DED_AMT names the first Number column.
            /// </summary>
            public const string POLICY_NO= "policy_no";
            public const string DED_AMT= "ded_amt";
            public const string DED_STATUS= "ded_status";
            /// <summary>
            /// The assignment and claim-number keys, including ASGN_DATE for the first Date column.
            /// </summary>
            public const string ASGN_NO= "asgn_no";
            public const string ASGN_DATE= "asgn_date";
            public const string ASGN_TYPE= "asgn_type";
            public const string CLM_NO= "clm_no";
            /// <summary>
            /// The claim office keys, which mirror the insurance company keys apart from the memo.
            /// </summary>
            public const string CLM_OFC_ID= "clm_ofc_id";
            public const string CLM_OFC_NM= "clm_ofc_nm";
            public const string CLM_ADDR1= "clm_addr1";
            public const string CLM_ADDR2= "clm_addr2";
            public const string CLM_CITY= "clm_city";
            public const string CLM_ST= "clm_st";
            public const string CLM_ZIP= "clm_zip";
            public const string CLM_CTRY= "clm_ctry";
            public const string CLM_PH1= "clm_ph1";
            public const string CLM_PH1X= "clm_ph1x";
            public const string CLM_PH2= "clm_ph2";
            public const string CLM_PH2X= "clm_ph2x";
            public const string CLM_FAX= "clm_fax";
            public const string CLM_FAXX= "clm_faxx";
            public const string CLM_CT_LN= "clm_ct_ln";
            public const string CLM_CT_FN= "clm_ct_fn";
            public const string CLM_TITLE= "clm_title";
            public const string CLM_CT_PH= "clm_ct_ph";
            public const string CLM_CT_PHX= "clm_ct_phx";
            public const string CLM_EA= "clm_ea";
            /// <summary>
            /// The payment keys, including PAY_MEMO for the memo that is still written.
            /// </summary>
            public const string PAYEE_NMS= "payee_nms";
            public const string PAY_TYPE= "pay_type";
            public const string PAY_DATE= "pay_date";
            public const string PAY_CHKNM= "pay_chknm";
            public const string PAY_AMT= "pay_amt";
            public const string PAY_MEMO= "pay_memo";
            /// <summary>
            /// The agent keys. There is no agent title constant, in line with the missing column.
            /// </summary>
            public const string AGT_CO_ID= "agt_co_id";
            public const string AGT_CO_NM= "agt_co_nm";
            public const string AGT_ADDR1= "agt_addr1";
            public const string AGT_ADDR2= "agt_addr2";
            public const string AGT_CITY= "agt_city";
            public const string AGT_ST= "agt_st";
            public const string AGT_ZIP= "agt_zip";
            public const string AGT_CTRY= "agt_ctry";
            public const string AGT_PH1= "agt_ph1";
            public const string AGT_PH1X= "agt_ph1x";
            public const string AGT_PH2= "agt_ph2";
            public const string AGT_PH2X= "agt_ph2x";
            public const string AGT_FAX= "agt_fax";
            public const string AGT_FAXX= "agt_faxx";
            public const string AGT_CT_LN= "agt_ct_ln";
            public const string AGT_CT_FN= "agt_ct_fn";
            public const string AGT_CT_PH= "agt_ct_ph";
            public const string AGT_CT_PHX= "agt_ct_phx";
            public const string AGT_EA= "agt_ea";
            public const string AGT_LIC_NO= "agt_lic_no";
            /// <summary>
            /// The loss keys, covering the loss date, the two Logical flags and the loss memo.
            /// </summary>
            public const string LOSS_DATE= "loss_date";
            public const string LOSS_CAT= "loss_cat";
            public const string LOSS_TYPE= "loss_type";
            public const string LOSS_DESC= "loss_desc";
            public const string THEFT_IND= "theft_ind";
            public const string CAT_NO= "cat_no";
            public const string TLOS_IND= "tlos_ind";
            public const string LOSS_MEMO= "loss_memo";
            /// <summary>
            /// CUST_PR, the lone primary customer key.
            /// </summary>
            public const string CUST_PR= "cust_pr";
            /// <summary>
            /// The insured keys; the owner keys that follow repeat them with the ownr_ prefix.
            /// </summary>
            public const string INSD_LN= "insd_ln";
            public const string INSD_FN= "insd_fn";
            public const string INSD_TITLE= "insd_title";
            public const string INSD_CO_NM= "insd_co_nm";
            public const string INSD_ADDR1= "insd_addr1";
            public const string INSD_ADDR2= "insd_addr2";
            public const string INSD_CITY= "insd_city";
            public const string INSD_ST= "insd_st";
            public const string INSD_ZIP= "insd_zip";
            public const string INSD_CTRY= "insd_ctry";
            public const string INSD_PH1= "insd_ph1";
            public const string INSD_PH1X= "insd_ph1x";
            public const string INSD_PH2= "insd_ph2";
            public const string INSD_PH2X= "insd_ph2x";
            public const string INSD_FAX= "insd_fax";
            public const string INSD_FAXX= "insd_faxx";
            public const string INSD_EA= "insd_ea";
            public const string OWNR_LN= "ownr_ln";
            public const string OWNR_FN= "ownr_fn";
            public const string OWNR_TITLE= "ownr_title";
            public const string OWNR_CO_NM= "ownr_co_nm";
            public const string OWNR_ADDR1= "ownr_addr1";
            public const string OWNR_ADDR2= "ownr_addr2";
            public const string OWNR_CITY= "ownr_city";
            public const string OWNR_ST= "ownr_st";
            public const string OWNR_ZIP= "ownr_zip";
            public const string OWNR_CTRY= "ownr_ctry";
            public const string OWNR_PH1= "ownr_ph1";
            public const string OWNR_PH1X= "ownr_ph1x";
            public const string OWNR_PH2= "ownr_ph2";
            public const string OWNR_PH2X= "ownr_ph2x";
            public const string OWNR_FAX= "ownr_fax";
            public const string OWNR_FAXX= "ownr_faxx";
            /// <summary>
            /// OWNR_EA is the last key, matching the last column, property, read and write.
            /// </summary>
            public const string OWNR_EA= "ownr_ea";
        }
        #endregion
    }
}
