/*
 * Holds one fixed-layout record of insurance claim administration data: insurance company, policy,
 * assignment, claim office, payment, agent, loss, insured and owner details. Each value is a
 * named, typed, fixed-width field in the inherited Fields collection. The constructor registers
 * the fields with their type, width and decimal places. Each public property reads or writes one
 * of those fields by name, converting it to a string, nullable decimal, nullable date or nullable
 * boolean. ReadXml and WriteXml move the same values through one row element, walking the
 * properties in one fixed order that must stay identical in both methods.
 */
using System;
using System.ComponentModel;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// An instance holds a single record, and its values live only in the inherited Fields
	/// collection, so the properties below are views onto that collection rather than separate
	/// storage. The Category and Description attributes from System.ComponentModel group and label
	/// the properties for tools that read them, such as a property grid. Each Description starts
	/// with the upper-case field name and its width in parentheses, for example INS_CO_ID(5).
	/// </summary>
	public class Ems201AdministrationOne: XBaseFileRecordBase
	{
		/// <summary>
		/// Fields are registered one after another with a name, a type, a total width and a count
		/// of decimal places. The decimal count is zero for every field except the two money
		/// amounts. The properties later find their field by the same lower-case name, so each name
		/// used in a getter or setter has to match a name added here. The argument passed to the
		/// base constructor is not interpreted in this class.
		/// </summary>
		public Ems201AdministrationOne()
			: base(false)
		{
			// Insurance company block: ID, name, two address lines, city, two-character state or
			// province, eleven-character postal code, three-character country, two phones each
			// with its own extension, a fax with extension, contact last and first name, contact
			// title, contact phone with extension, e-mail and a memo. The claim office and agent
			// blocks below repeat this shape with the clm_ and agt_ prefixes. The claim office
			// block has no memo, and the agent block has no title but ends with a license number.
			Fields.Add("ins_co_id", FieldType.Character, 5, 0);
			Fields.Add("ins_co_nm", FieldType.Character, 35, 0);
			Fields.Add("ins_addr1", FieldType.Character, 40, 0);
			Fields.Add("ins_addr2", FieldType.Character, 40, 0);
			Fields.Add("ins_city", FieldType.Character, 30, 0);
			Fields.Add("ins_st", FieldType.Character, 2, 0);
			Fields.Add("ins_zip", FieldType.Character, 11, 0);
			Fields.Add("ins_ctry", FieldType.Character, 3, 0);
			// Phone and fax numbers are given ten characters and each extension a separate eight,
			// so a number and its extension are stored and exposed as two independent values.
			// Nothing here splits or joins them.
			Fields.Add("ins_ph1", FieldType.Character, 10, 0);
			Fields.Add("ins_ph1x", FieldType.Character, 8, 0);
			Fields.Add("ins_ph2", FieldType.Character, 10, 0);
			Fields.Add("ins_ph2x", FieldType.Character, 8, 0);
			Fields.Add("ins_fax", FieldType.Character, 10, 0);
			Fields.Add("ins_faxx", FieldType.Character, 8, 0);
			Fields.Add("ins_ct_ln", FieldType.Character, 35, 0);
			Fields.Add("ins_ct_fn", FieldType.Character, 35, 0);
			Fields.Add("ins_title", FieldType.Character, 35, 0);
			Fields.Add("ins_ct_ph", FieldType.Character, 10, 0);
			Fields.Add("ins_ct_phx", FieldType.Character, 8, 0);
			Fields.Add("ins_ea", FieldType.Character, 80, 0);
			Fields.Add("ins_memo", FieldType.Character, 10, 0);
			// Policy and assignment fields: policy number, deductible amount and status,
			// assignment number, date and type, then the claim number that precedes the claim
			// office block.
			Fields.Add("policy_no", FieldType.Character, 30, 0);
			// This is one of only two numeric fields with decimals. A width of 9 with 2 decimals
			// matches the pattern 999999.99 in the property description: 6 integer digits, the
			// decimal point and 2 decimals add up to 9.
			Fields.Add("ded_amt", FieldType.Number, 9, 2);
			Fields.Add("ded_status", FieldType.Character, 2, 0);
			Fields.Add("asgn_no", FieldType.Character, 25, 0);
			// Date fields are 8 wide. The pattern MM/DD/CCYY in the property descriptions needs 10
			// characters with its slashes, so the descriptions give the written form of the date
			// rather than what fits in these 8 characters.
			Fields.Add("asgn_date", FieldType.Date, 8, 0);
			Fields.Add("asgn_type", FieldType.Character, 1, 0);
			Fields.Add("clm_no", FieldType.Character, 30, 0);
            Fields.Add("clm_ofc_id", FieldType.Character, 5, 0);
			Fields.Add("clm_ofc_nm", FieldType.Character, 35, 0);
			Fields.Add("clm_addr1", FieldType.Character, 40, 0);
			Fields.Add("clm_addr2", FieldType.Character, 40, 0);
			Fields.Add("clm_city", FieldType.Character, 30, 0);
			Fields.Add("clm_st", FieldType.Character, 2, 0);
			Fields.Add("clm_zip", FieldType.Character, 11, 0);
			Fields.Add("clm_ctry", FieldType.Character, 3, 0);
			Fields.Add("clm_ph1", FieldType.Character, 10, 0);
			Fields.Add("clm_ph1x", FieldType.Character, 8, 0);
			Fields.Add("clm_ph2", FieldType.Character, 10, 0);
			Fields.Add("clm_ph2x", FieldType.Character, 8, 0);
			Fields.Add("clm_fax", FieldType.Character, 10, 0);
			Fields.Add("clm_faxx", FieldType.Character, 8, 0);
			Fields.Add("clm_ct_ln", FieldType.Character, 35, 0);
			Fields.Add("clm_ct_fn", FieldType.Character, 35, 0);
			Fields.Add("clm_title", FieldType.Character, 35, 0);
			Fields.Add("clm_ct_ph", FieldType.Character, 10, 0);
			Fields.Add("clm_ct_phx", FieldType.Character, 8, 0);
			Fields.Add("clm_ea", FieldType.Character, 80, 0);
			// The payee field is 85 characters, the widest name field in the record, and it holds
			// payee names in a single string with no separate fields per payee.
			Fields.Add("payee_nms", FieldType.Character, 85, 0);
			Fields.Add("pay_type", FieldType.Character, 2, 0);
			Fields.Add("pay_date", FieldType.Date, 8, 0);
			Fields.Add("pay_chknm", FieldType.Character, 16, 0);
			// This amount has a width of 10 with 2 decimals, one wider than the deductible. Seven
			// integer digits, the point and 2 decimals give 10, which matches 9999999.99 in the
			// property description.
			Fields.Add("pay_amt", FieldType.Number, 10, 2);
			Fields.Add("pay_memo", FieldType.Character, 10, 0);
			Fields.Add("agt_co_id", FieldType.Character, 5, 0);
			Fields.Add("agt_co_nm", FieldType.Character, 35, 0);
			Fields.Add("agt_addr1", FieldType.Character, 40, 0);
			Fields.Add("agt_addr2", FieldType.Character, 40, 0);
			Fields.Add("agt_city", FieldType.Character, 30, 0);
			Fields.Add("agt_st", FieldType.Character, 2, 0);
			Fields.Add("agt_zip", FieldType.Character, 11, 0);
			Fields.Add("agt_ctry", FieldType.Character, 3, 0);
			Fields.Add("agt_ph1", FieldType.Character, 10, 0);
			Fields.Add("agt_ph1x", FieldType.Character, 8, 0);
			Fields.Add("agt_ph2", FieldType.Character, 10, 0);
			Fields.Add("agt_ph2x", FieldType.Character, 8, 0);
			Fields.Add("agt_fax", FieldType.Character, 10, 0);
			Fields.Add("agt_faxx", FieldType.Character, 8, 0);
			Fields.Add("agt_ct_ln", FieldType.Character, 35, 0);
			Fields.Add("agt_ct_fn", FieldType.Character, 35, 0);
			Fields.Add("agt_ct_ph", FieldType.Character, 10, 0);
			Fields.Add("agt_ct_phx", FieldType.Character, 8, 0);
			Fields.Add("agt_ea", FieldType.Character, 80, 0);
			// The license number exists only in the agent block and closes it, so the loss fields
			// follow directly after it in both the field list and the XML order.
			Fields.Add("agt_lic_no", FieldType.Character, 30, 0);
			// Loss block: date, a one-character category, a seven-character code with a
			// 38-character description, the theft indicator, a catastrophe number, the total loss
			// indicator, and a memo.
			Fields.Add("loss_date", FieldType.Date, 8, 0);
			Fields.Add("loss_cat", FieldType.Character, 1, 0);
			Fields.Add("loss_type", FieldType.Character, 7, 0);
			Fields.Add("loss_desc", FieldType.Character, 38, 0);
			// Logical fields are one character wide. The property descriptions mark them as T/F,
			// and the matching properties expose them as bool?, which leaves room for a null state
			// besides true and false.
			Fields.Add("theft_ind", FieldType.Logical, 1, 0);
			Fields.Add("cat_no", FieldType.Character, 30, 0);
			Fields.Add("tlos_ind", FieldType.Logical, 1, 0);
			Fields.Add("loss_memo", FieldType.Character, 10, 0);
			// The primary customer value is a single character kept as Character rather than
			// Logical, so its type does not limit it to T/F. Its property is a plain string.
			Fields.Add("cust_pr", FieldType.Character, 1, 0);
			// Insured and owner blocks share one shape: last and first name, a two-character
			// social title, company name, two address lines, city, state, postal code, country,
			// two phones with extensions, a fax with extension and an e-mail. Unlike the company
			// blocks, they have no contact-person fields.
			Fields.Add("insd_ln", FieldType.Character, 35, 0);
			Fields.Add("insd_fn", FieldType.Character, 35, 0);
			Fields.Add("insd_title", FieldType.Character, 2, 0);
			Fields.Add("insd_co_nm", FieldType.Character, 35, 0);
			Fields.Add("insd_addr1", FieldType.Character, 40, 0);
			Fields.Add("insd_addr2", FieldType.Character, 40, 0);
			Fields.Add("insd_city", FieldType.Character, 30, 0);
			Fields.Add("insd_st", FieldType.Character, 2, 0);
			Fields.Add("insd_zip", FieldType.Character, 11, 0);
			Fields.Add("insd_ctry", FieldType.Character, 3, 0);
			Fields.Add("insd_ph1", FieldType.Character, 10, 0);
			Fields.Add("insd_ph1x", FieldType.Character, 8, 0);
			Fields.Add("insd_ph2", FieldType.Character, 10, 0);
			Fields.Add("insd_ph2x", FieldType.Character, 8, 0);
			Fields.Add("insd_fax", FieldType.Character, 10, 0);
			Fields.Add("insd_faxx", FieldType.Character, 8, 0);
			Fields.Add("insd_ea", FieldType.Character, 80, 0);
			Fields.Add("ownr_ln", FieldType.Character, 35, 0);
			Fields.Add("ownr_fn", FieldType.Character, 35, 0);
			Fields.Add("ownr_title", FieldType.Character, 2, 0);
			Fields.Add("ownr_co_nm", FieldType.Character, 35, 0);
			Fields.Add("ownr_addr1", FieldType.Character, 40, 0);
			Fields.Add("ownr_addr2", FieldType.Character, 40, 0);
			Fields.Add("ownr_city", FieldType.Character, 30, 0);
			Fields.Add("ownr_st", FieldType.Character, 2, 0);
			Fields.Add("ownr_zip", FieldType.Character, 11, 0);
			Fields.Add("ownr_ctry", FieldType.Character, 3, 0);
			Fields.Add("ownr_ph1", FieldType.Character, 10, 0);
			Fields.Add("ownr_ph1x", FieldType.Character, 8, 0);
			Fields.Add("ownr_ph2", FieldType.Character, 10, 0);
			Fields.Add("ownr_ph2x", FieldType.Character, 8, 0);
			Fields.Add("ownr_fax", FieldType.Character, 10, 0);
			Fields.Add("ownr_faxx", FieldType.Character, 8, 0);
			Fields.Add("ownr_ea", FieldType.Character, 80, 0);
		}

		/// <summary>
		/// Every data property follows the same pattern. The getter looks up its field by its
		/// lower-case name and converts it, and the setter stores the incoming value as the field's
		/// Value with no conversion in this class. The name string in both accessors must equal a
		/// name passed to Fields.Add in the constructor; a mistyped name still compiles but refers
		/// to a field that was never registered.
		/// </summary>
		[Category("Claim Information - Insurance Company")]
		[Description("INS_CO_ID(5) - Insurance company ID Code")]
		public string InsuranceCompanyIDCode
		{
			// String properties return the field's ToString result, so callers see the field's own
			// text form of whatever Value currently holds, not a separately kept string.
			get { return Fields["ins_co_id"].ToString(); }
			// This setter does not check a value against the registered width of 5 characters.
			// Whether a longer string is cut, padded or rejected is left to the field object.
			set { Fields["ins_co_id"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CO_NM(35) - Insurance company name")]
		public string InsuranceCompanyName
		{
			get { return Fields["ins_co_nm"].ToString(); }
			set { Fields["ins_co_nm"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_ADDR1(40) - Insurance company address 1")]
		public string InsuranceCompanyAddress1
		{
			get { return Fields["ins_addr1"].ToString(); }
			set { Fields["ins_addr1"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_ADDR2(40) - Insurance company address 2")]
		public string InsuranceCompanyAddress2
		{
			get { return Fields["ins_addr2"].ToString(); }
			set { Fields["ins_addr2"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CITY(30) - Insurance company city")]
		public string InsuranceCompanyCity
		{
			get { return Fields["ins_city"].ToString(); }
			set { Fields["ins_city"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_ST(2) - Insurance company state/province")]
		public string InsuranceCompanyStateProvince
		{
			get { return Fields["ins_st"].ToString(); }
			set { Fields["ins_st"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_ZIP(11) - Insurance company zip/postal code")]
		public string InsuranceCompanyZipPostalCode
		{
			get { return Fields["ins_zip"].ToString(); }
			set { Fields["ins_zip"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CTRY(3) - Insurance company Country Code")]
		public string InsuranceCompanyCountry
		{
			get { return Fields["ins_ctry"].ToString(); }
			set { Fields["ins_ctry"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_PH1(10) - Insurance company phone number 1")]
		public string InsuranceCompanyPhoneNumber1
		{
			get { return Fields["ins_ph1"].ToString(); }
			set { Fields["ins_ph1"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_PH1X(8) - Insurance company phone number 1 extension")]
		public string InsuranceCompanyExtension1
		{
			get { return Fields["ins_ph1x"].ToString(); }
			set { Fields["ins_ph1x"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_PH2(10) - Insurance company phone number 2")]
		public string InsuranceCompanyPhoneNumber2
		{
			get { return Fields["ins_ph2"].ToString(); }
			set { Fields["ins_ph2"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_PH2X(8) - Insurance company phone number 2 extension")]
		public string InsuranceCompanyExtension2
		{
			get { return Fields["ins_ph2x"].ToString(); }
			set { Fields["ins_ph2x"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_FAX(10) - Insurance company FAX number")]
		public string InsuranceCompanyFaxNumber
		{
			get { return Fields["ins_fax"].ToString(); }
			set { Fields["ins_fax"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_FAXX(8) - Insurance company FAX number extension")]
		public string InsuranceCompanyFaxExtension
		{
			get { return Fields["ins_faxx"].ToString(); }
			set { Fields["ins_faxx"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CT_LN(35) - Insurance company contact last name")]
		public string InsuranceCompanyContactLastName
		{
			get { return Fields["ins_ct_ln"].ToString(); }
			set { Fields["ins_ct_ln"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CT_FN(35) - Insurance company contact first name")]
		public string InsuranceCompanyContactFirstName
		{
			get { return Fields["ins_ct_fn"].ToString(); }
			set { Fields["ins_ct_fn"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_TITLE(35) - Insurance company contact job title")]
		public string InsuranceCompanyContactJobTitle
		{
			get { return Fields["ins_title"].ToString(); }
			set { Fields["ins_title"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CT_PH(10) - Insurance company contact phone number")]
		public string InsuranceCompanyContactPhone
		{
			get { return Fields["ins_ct_ph"].ToString(); }
			set { Fields["ins_ct_ph"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_CT_PHX(8) - Insurance company contact phone number extension")]
		public string InsuranceCompanyContactExtension
		{
			get { return Fields["ins_ct_phx"].ToString(); }
			set { Fields["ins_ct_phx"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_EA(80) - Insurance company contact e-mail address")]
		public string InsuranceCompanyContactEmailAddress
		{
			get { return Fields["ins_ea"].ToString(); }
			set { Fields["ins_ea"].Value = value; }
		}

		[Category("Claim Information - Insurance Company")]
		[Description("INS_MEMO(10) - Insurance company claim notes")]
		public string InsuranceCompanyMemo
		{
			get { return Fields["ins_memo"].ToString(); }
			set { Fields["ins_memo"].Value = value; }
		}

		/// <summary>
		/// The policy number is 30 characters and kept as text. The deductible status beside it is
		/// also text, two characters wide, and is not tied to the deductible amount by any check
		/// here.
		/// </summary>
		[Category("Claim Information - Policy")]
		[Description("POLICY_NO(30) - Insurance company policy number and extension")]
		public string PolicyNumber
		{
			get { return Fields["policy_no"].ToString(); }
			set { Fields["policy_no"].Value = value; }
		}

		/// <summary>
		/// The deductible is exposed as decimal?, so the record can carry null for it instead of
		/// being forced to zero.
		/// </summary>
		[Category("Claim Information - Policy")]
		[Description("DED_AMT(9,2) - Policy deductible amount (999999.99)")]
		public decimal? DeductibleAmount
		{
			// On a property read, the field's ToNullableDecimal does the conversion. When loading
			// from XML, ReadXml first converts the element text with EmsConverter before assigning
			// it here, so text-to-number conversion happens on both paths.
			get { return Fields["ded_amt"].ToNullableDecimal(); }
			// A value assigned here goes into the field as it is. This setter does no rounding to
			// the field's two decimal places and no range check against 999999.99.
			set { Fields["ded_amt"].Value = value; }
		}

		[Category("Claim Information - Policy")]
		[Description("DED_STATUS(2) - Deductible type")]
		public string StatusOfDeductible
		{
			get { return Fields["ded_status"].ToString(); }
			set { Fields["ded_status"].Value = value; }
		}

		/// <summary>
		/// The assignment group holds a 25-character assignment number, a date, a one-character
		/// assignment type and a 30-character claim number, all read and written in this order
		/// between the policy and the claim office groups.
		/// </summary>
		[Category("Claim Information - Claim Information")]
		[Description("ASGN_NO(25) - Insurance company's internal Assignment Number (e.g., DRP Log No.)")]
		public string ClaimInformationAssignmentNumber
		{
			get { return Fields["asgn_no"].ToString(); }
			set { Fields["asgn_no"].Value = value; }
		}

		[Category("Claim Information - Claim Information")]
		[Description("ASGN_DATE(8) - Date Assigned (MM/DD/CCYY)")]
		public DateTime? ClaimInformationAssignmentDate
		{
			// Dates, like the other non-string values, come back nullable, so an empty date field
			// can be represented as null instead of a default DateTime.
			get { return Fields["asgn_date"].ToNullableDateTime(); }
			set { Fields["asgn_date"].Value = value; }
		}

		[Category("Claim Information - Claim Information")]
		[Description("ASGN_TYPE(1) - Insurance company's internal Assignment Type (i.e., DRP or Inspect Only)")]
		public string ClaimInformationAssignmentType
		{
			get { return Fields["asgn_type"].ToString(); }
			set { Fields["asgn_type"].Value = value; }
		}

		[Category("Claim Information - Claim Information")]
		[Description("CLM_NO(30) - Claim Number")]
		public string ClaimNumber
		{
			get { return Fields["clm_no"].ToString(); }
			set { Fields["clm_no"].Value = value; }
		}

		/// <summary>
		/// The claim office group mirrors the insurance company group field for field, except that
		/// it has no memo. Its contact e-mail is the last claim office value, and the payment group
		/// follows it in the XML order.
		/// </summary>
		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_OFC_ID(5) - Claim Office ID code")]
		public string ClaimOfficeAddressClaimOfficeID
		{
            get { return Fields["clm_ofc_id"].ToString(); }
            set { Fields["clm_ofc_id"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_OFC_NM(35) - Claim Office name")]
		public string ClaimOfficeAddressClaimOfficeName
		{
			get { return Fields["clm_ofc_nm"].ToString(); }
			set { Fields["clm_ofc_nm"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_ADDR1(40) - Claim Office address 1")]
		public string ClaimOfficeAddressAddress1
		{
			get { return Fields["clm_addr1"].ToString(); }
			set { Fields["clm_addr1"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_ADDR2(40) - Claim Office address 2")]
		public string ClaimOfficeAddressAddress2
		{
			get { return Fields["clm_addr2"].ToString(); }
			set { Fields["clm_addr2"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CITY(30) - Claim Office city")]
		public string ClaimOfficeAddressCity
		{
			get { return Fields["clm_city"].ToString(); }
			set { Fields["clm_city"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_ST(2) - Claim Office state/province")]
		public string ClaimOfficeAddressStateProvince
		{
			get { return Fields["clm_st"].ToString(); }
			set { Fields["clm_st"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_ZIP(11) - Claim Office zip/postal code")]
		public string ClaimOfficeAddressZipPostalCode
		{
			get { return Fields["clm_zip"].ToString(); }
			set { Fields["clm_zip"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CTRY(3) - Claim Office Country Code")]
		public string ClaimOfficeAddressCountry
		{
			get { return Fields["clm_ctry"].ToString(); }
			set { Fields["clm_ctry"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_PH1(10) - Claim Office phone number 1")]
		public string ClaimOfficeAddressPhoneNumber1
		{
			get { return Fields["clm_ph1"].ToString(); }
			set { Fields["clm_ph1"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_PH1X(8) - Claim Office phone number 1 extension")]
		public string ClaimOfficeAddressExtension1
		{
			get { return Fields["clm_ph1x"].ToString(); }
			set { Fields["clm_ph1x"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_PH2(10) - Claim Office phone number 2")]
		public string ClaimOfficeAddressPhoneNumber2
		{
			get { return Fields["clm_ph2"].ToString(); }
			set { Fields["clm_ph2"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_PH2X(8) - Claim Office phone number 2 extension")]
		public string ClaimOfficeAddressExtension2
		{
			get { return Fields["clm_ph2x"].ToString(); }
			set { Fields["clm_ph2x"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_FAX(10) - Claim Office FAX number")]
		public string ClaimOfficeAddressFaxNumber
		{
			get { return Fields["clm_fax"].ToString(); }
			set { Fields["clm_fax"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_FAXX(8) - Claim Office FAX number extension")]
		public string ClaimOfficeAddressFaxExtension
		{
			get { return Fields["clm_faxx"].ToString(); }
			set { Fields["clm_faxx"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CT_LN(35) - Claim Office contact last name")]
		public string ClaimOfficeAddressContactLastName
		{
			get { return Fields["clm_ct_ln"].ToString(); }
			set { Fields["clm_ct_ln"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CT_FN(35) - Claim Office contact first name")]
		public string ClaimOfficeAddressContactFirstName
		{
			get { return Fields["clm_ct_fn"].ToString(); }
			set { Fields["clm_ct_fn"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_TITLE(35) - Claim Office contact job title")]
		public string ClaimOfficeAddressContactTitle
		{
			get { return Fields["clm_title"].ToString(); }
			set { Fields["clm_title"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CT_PH(10) - Claim Office contact phone number")]
		public string ClaimOfficeAddressContactPhoneNumber
		{
			get { return Fields["clm_ct_ph"].ToString(); }
			set { Fields["clm_ct_ph"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_CT_PHX(8) - Claim Office contact phone number extension")]
		public string ClaimOfficeAddressContactExtension
		{
			get { return Fields["clm_ct_phx"].ToString(); }
			set { Fields["clm_ct_phx"].Value = value; }
		}

		[Category("Claim Information - Claim Office Address")]
		[Description("CLM_EA(80) - Claim Office contact e-mail address")]
		public string ClaimOfficeAddressContactEmailAddress
		{
			get { return Fields["clm_ea"].ToString(); }
			set { Fields["clm_ea"].Value = value; }
		}

		/// <summary>
		/// The payment group holds payee names, a two-character payment type, the issue date, a
		/// 16-character check identifier, the check amount and a memo. In ReadXml the date and
		/// amount go through EmsConverter, and in WriteXml they go through EmsConverter.ToString
		/// and XmlConverter.ToText.
		/// </summary>
		[Category("Claim Information - Payment Information")]
		[Description("PAYEE_NMS(85) - Payee name(s)")]
		public string PaymentInformationPayeeNames
		{
			get { return Fields["payee_nms"].ToString(); }
			set { Fields["payee_nms"].Value = value; }
		}

		[Category("Claim Information - Payment Information")]
		[Description("PAY_TYPE(2) - Payment Type from CIECA code table.")]
		public string PaymentInformationPaymentType
		{
			get { return Fields["pay_type"].ToString(); }
			set { Fields["pay_type"].Value = value; }
		}

		[Category("Claim Information - Payment Information")]
		[Description("PAY_DATE(8) - Date check issued to payee(s)  (MM/DD/CCYY)")]
		public DateTime? PaymentInformationDateIssued
		{
			get { return Fields["pay_date"].ToNullableDateTime(); }
			set { Fields["pay_date"].Value = value; }
		}

		[Category("Claim Information - Payment Information")]
		[Description("PAY_CHKNM(16) - Check identifier/number")]
		public string PaymentInformationCheckID
		{
			get { return Fields["pay_chknm"].ToString(); }
			set { Fields["pay_chknm"].Value = value; }
		}

		[Category("Claim Information - Payment Information")]
		[Description("PAY_AMT(10,2) - Amount of payment (9999999.99)")]
		public decimal? PaymentInformationCheckAmount
		{
			// This getter converts through ToNullableDecimal just as the deductible does, so both
			// amounts share one conversion path despite their different widths.
			get { return Fields["pay_amt"].ToNullableDecimal(); }
			set { Fields["pay_amt"].Value = value; }
		}

		/// <summary>
		/// Although this property's name and description mark the memo as removed, the constructor
		/// still registers pay_memo and both ReadXml and WriteXml still carry it in sequence.
		/// Dropping it from only one of those methods would shift every value read after it.
		/// </summary>
		[Category("Claim Information - Payment Information")]
		[Description("PAY_MEMO(10) - Payment notes removed in version 2.5")]
		public string PaymentInformationPaymentMemoremoved25
		{
			get { return Fields["pay_memo"].ToString(); }
			set { Fields["pay_memo"].Value = value; }
		}

		/// <summary>
		/// The agent group starts with a five-character company ID like the other company blocks.
		/// Its fields run up to the license number, which is unique to this group.
		/// </summary>
		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CO_ID(5) - Insurance Agent ID code")]
		public string InsuranceAgentCompanyIDCode
		{
			get { return Fields["agt_co_id"].ToString(); }
			set { Fields["agt_co_id"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CO_NM(35) - Insurance Agent company name")]
		public string InsuranceAgentCompanyName
		{
			get { return Fields["agt_co_nm"].ToString(); }
			set { Fields["agt_co_nm"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_ADDR1(40) - Insurance Agent address 1")]
		public string InsuranceAgentAddress1
		{
			get { return Fields["agt_addr1"].ToString(); }
			set { Fields["agt_addr1"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_ADDR2(40) - Insurance Agent address 2")]
		public string InsuranceAgentAddress2
		{
			get { return Fields["agt_addr2"].ToString(); }
			set { Fields["agt_addr2"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CITY(30) - Insurance Agent city")]
		public string InsuranceAgentCity
		{
			get { return Fields["agt_city"].ToString(); }
			set { Fields["agt_city"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_ST(2) - Insurance Agent state/province")]
		public string InsuranceAgentStateProvince
		{
			get { return Fields["agt_st"].ToString(); }
			set { Fields["agt_st"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_ZIP(11) - Insurance Agent zip/postal code")]
		public string InsuranceAgentZipCodePostalCode
		{
			get { return Fields["agt_zip"].ToString(); }
			set { Fields["agt_zip"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CTRY(3) - Insurance Agent Country Code")]
		public string InsuranceAgentCountry
		{
			get { return Fields["agt_ctry"].ToString(); }
			set { Fields["agt_ctry"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_PH1(10) - Insurance Agent phone number 1")]
		public string InsuranceAgentPhoneNumber1
		{
			get { return Fields["agt_ph1"].ToString(); }
			set { Fields["agt_ph1"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_PH1X(8) - Insurance Agent phone number 1 extension")]
		public string InsuranceAgentExtension1
		{
			get { return Fields["agt_ph1x"].ToString(); }
			set { Fields["agt_ph1x"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_PH2(10) - Insurance Agent phone number 2")]
		public string InsuranceAgentPhoneNumber2
		{
			get { return Fields["agt_ph2"].ToString(); }
			set { Fields["agt_ph2"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_PH2X(8) - Insurance Agent phone number 2 extension")]
		public string InsuranceAgentExtension2
		{
			get { return Fields["agt_ph2x"].ToString(); }
			set { Fields["agt_ph2x"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_FAX(10) - Insurance Agent FAX number")]
		public string InsuranceAgentFaxNumber
		{
			get { return Fields["agt_fax"].ToString(); }
			set { Fields["agt_fax"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_FAXX(8) - Insurance Agent FAX number extension")]
		public string InsuranceAgentFaxExtension
		{
			get { return Fields["agt_faxx"].ToString(); }
			set { Fields["agt_faxx"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CT_LN(35) - Insurance Agent contact last name")]
		public string InsuranceAgentContactLastName
		{
			get { return Fields["agt_ct_ln"].ToString(); }
			set { Fields["agt_ct_ln"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CT_FN(35) - Insurance Agent contact first name")]
		public string InsuranceAgentContactFirstName
		{
			get { return Fields["agt_ct_fn"].ToString(); }
			set { Fields["agt_ct_fn"].Value = value; }
		}

		/// <summary>
		/// The agent contact phone follows the contact first name directly because the agent block
		/// has no job title field. The read and write sequences skip a title at this point as well.
		/// </summary>
		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CT_PH(10) - Insurance Agent contact phone number")]
		public string InsuranceAgentContactPhoneNumber
		{
			get { return Fields["agt_ct_ph"].ToString(); }
			set { Fields["agt_ct_ph"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_CT_PHX(8) - Insurance Agent contact phone number extension")]
		public string InsuranceAgentContactExtension
		{
			get { return Fields["agt_ct_phx"].ToString(); }
			set { Fields["agt_ct_phx"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_EA(80) - Insurance Agent contact e-mail address")]
		public string InsuranceAgentContactEmailAddress
		{
			get { return Fields["agt_ea"].ToString(); }
			set { Fields["agt_ea"].Value = value; }
		}

		[Category("Claim Information - Insurance Agent")]
		[Description("AGT_LIC_NO(30) - Insurance Agent license number")]
		public string InsuranceAgentAgentLicenseNumber
		{
			get { return Fields["agt_lic_no"].ToString(); }
			set { Fields["agt_lic_no"].Value = value; }
		}

		/// <summary>
		/// The date of loss opens the loss group and is the third date in the record, after the
		/// assignment and payment dates. It is converted the same way as those dates in both XML
		/// methods.
		/// </summary>
		[Category("Claim Information - Loss Information")]
		[Description("LOSS_DATE(8) - Date of loss (MM/DD/CCYY)")]
		public DateTime? DateofLoss
		{
			get { return Fields["loss_date"].ToNullableDateTime(); }
			set { Fields["loss_date"].Value = value; }
		}

		/// <summary>
		/// The category is a single character even though its description names four categories, so
		/// each category is stored as a one-character code and not as a word.
		/// </summary>
		[Category("Claim Information - Loss Information")]
		[Description("LOSS_CAT(1) - Loss category (Collision, Comp., Liability, Other)")]
		public string LossCategory
		{
			get { return Fields["loss_cat"].ToString(); }
			set { Fields["loss_cat"].Value = value; }
		}

		[Category("Claim Information - Loss Information")]
		[Description("LOSS_TYPE(7) - Loss code")]
		public string LossCode
		{
			get { return Fields["loss_type"].ToString(); }
			set { Fields["loss_type"].Value = value; }
		}

		[Category("Claim Information - Loss Information")]
		[Description("LOSS_DESC(38) - Corresponding loss code description")]
		public string LossDescription
		{
			get { return Fields["loss_desc"].ToString(); }
			set { Fields["loss_desc"].Value = value; }
		}

		/// <summary>
		/// The theft flag is typed bool?. In ReadXml its text goes through
		/// EmsConverter.ToNullableBoolean, and WriteXml emits it with EmsConverter.ToString, so
		/// those two calls decide the text form of true, false and null.
		/// </summary>
		[Category("Claim Information - Loss Information")]
		[Description("THEFT_IND(1) - Was this loss a theft (T/F)?")]
		public bool? TheftFlag
		{
			// ToNullableBoolean on the field returns the nullable value that callers see. The XML
			// path does not use it, because ReadXml converts the text itself before the setter
			// runs.
			get { return Fields["theft_ind"].ToNullableBoolean(); }
			set { Fields["theft_ind"].Value = value; }
		}

		[Category("Claim Information - Loss Information")]
		[Description("CAT_NO(30) - Catastrophe number/code assigned to Claim")]
		public string CatastropheNumber
		{
			get { return Fields["cat_no"].ToString(); }
			set { Fields["cat_no"].Value = value; }
		}

		/// <summary>
		/// The total loss indicator is the second logical field. It follows the catastrophe number
		/// and uses the same conversions as the theft flag on every path.
		/// </summary>
		[Category("Claim Information - Loss Information")]
		[Description("TLOS_IND(1) - Total Loss Indicator (T/F)")]
		public bool? TotalLoss
		{
			get { return Fields["tlos_ind"].ToNullableBoolean(); }
			set { Fields["tlos_ind"].Value = value; }
		}

		/// <summary>
		/// Like the payment memo, the loss memo is described as removed but is still registered,
		/// read and written. It sits between the total loss flag and the primary customer value in
		/// the XML sequence.
		/// </summary>
		[Category("Claim Information - Loss Information")]
		[Description("LOSS_MEMO(10) - Loss notes removed in version 2.5")]
		public string LossMemo
		{
			get { return Fields["loss_memo"].ToString(); }
			set { Fields["loss_memo"].Value = value; }
		}

		/// <summary>
		/// This property's category names the customer section, yet its value sits between the loss
		/// memo and the insured last name in both XML methods.
		/// </summary>
		[Category("Customer - Loss Information")]
		[Description("CUST_PR(1) - Primary Customer")]
		public string PrimaryCustomer
		{
			get { return Fields["cust_pr"].ToString(); }
			set { Fields["cust_pr"].Value = value; }
		}

		/// <summary>
		/// The insured group begins here and ends with the insured e-mail. The owner group follows
		/// it directly, in the same field order.
		/// </summary>
		[Category("Customer - Insured")]
		[Description("INSD_LN(35) - Insured last name")]
		public string InsuredLastName
		{
			get { return Fields["insd_ln"].ToString(); }
			set { Fields["insd_ln"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_FN(35) - Insured first name")]
		public string InsuredFirstName
		{
			get { return Fields["insd_fn"].ToString(); }
			set { Fields["insd_fn"].Value = value; }
		}

		/// <summary>
		/// The social title is only two characters, unlike the 35-character job titles of the
		/// company contacts.
		/// </summary>
		[Category("Customer - Insured")]
		[Description("INSD_TITLE(2) - Insured social title")]
		public string InsuredSocialTitle
		{
			get { return Fields["insd_title"].ToString(); }
			set { Fields["insd_title"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_CO_NM(35) - Insured company name")]
		public string InsuredCompanyName
		{
			get { return Fields["insd_co_nm"].ToString(); }
			set { Fields["insd_co_nm"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_ADDR1(40) - Insured address 1")]
		public string InsuredAddress1
		{
			get { return Fields["insd_addr1"].ToString(); }
			set { Fields["insd_addr1"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_ADDR2(40) - Insured address 2")]
		public string InsuredAddress2
		{
			get { return Fields["insd_addr2"].ToString(); }
			set { Fields["insd_addr2"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_CITY(30) - Insured city")]
		public string InsuredCity
		{
			get { return Fields["insd_city"].ToString(); }
			set { Fields["insd_city"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_ST(2) - Insured state/province")]
		public string InsuredStateProvince
		{
			get { return Fields["insd_st"].ToString(); }
			set { Fields["insd_st"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_ZIP(11) - Insured zip/postal code")]
		public string InsuredZipCodePostalCode
		{
			get { return Fields["insd_zip"].ToString(); }
			set { Fields["insd_zip"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_CTRY(3) - Insured Country Code")]
		public string InsuredCountry
		{
			get { return Fields["insd_ctry"].ToString(); }
			set { Fields["insd_ctry"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_PH1(10) - Insured phone number 1")]
		public string InsuredPhoneNumber1
		{
			get { return Fields["insd_ph1"].ToString(); }
			set { Fields["insd_ph1"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_PH1X(8) - Insured phone number 1 extension")]
		public string InsuredExtension1
		{
			get { return Fields["insd_ph1x"].ToString(); }
			set { Fields["insd_ph1x"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_PH2(10) - Insured phone number 2")]
		public string InsuredPhoneNumber2
		{
			get { return Fields["insd_ph2"].ToString(); }
			set { Fields["insd_ph2"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_PH2X(8) - Insured phone number 2 extension")]
		public string InsuredExtension2
		{
			get { return Fields["insd_ph2x"].ToString(); }
			set { Fields["insd_ph2x"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_FAX(10) - Insured FAX number")]
		public string InsuredFaxNumber
		{
			get { return Fields["insd_fax"].ToString(); }
			set { Fields["insd_fax"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_FAXX(8) - Insured FAX number extension")]
		public string InsuredFaxExtension
		{
			get { return Fields["insd_faxx"].ToString(); }
			set { Fields["insd_faxx"].Value = value; }
		}

		[Category("Customer - Insured")]
		[Description("INSD_EA(80) - Insured e-mail address")]
		public string InsuredContactEmailAddress
		{
			get { return Fields["insd_ea"].ToString(); }
			set { Fields["insd_ea"].Value = value; }
		}

		/// <summary>
		/// The owner group is the last part of the record. Its e-mail address is the final value
		/// read by ReadXml and the final child written by WriteXml.
		/// </summary>
		[Category("Customer - Owner")]
		[Description("OWNR_LN(35) - Owner last name")]
		public string OwnerLastName
		{
			get { return Fields["ownr_ln"].ToString(); }
			set { Fields["ownr_ln"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_FN(35) - Owner first name")]
		public string OwnerFirstName
		{
			get { return Fields["ownr_fn"].ToString(); }
			set { Fields["ownr_fn"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_TITLE(2) - Owner social title")]
		public string OwnerSocialTitle
		{
			get { return Fields["ownr_title"].ToString(); }
			set { Fields["ownr_title"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_CO_NM(35) - Owner company name")]
		public string OwnerCompanyName
		{
			get { return Fields["ownr_co_nm"].ToString(); }
			set { Fields["ownr_co_nm"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_ADDR1(40) - Owner address 1")]
		public string OwnerAddress1
		{
			get { return Fields["ownr_addr1"].ToString(); }
			set { Fields["ownr_addr1"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_ADDR2(40) - Owner address 2")]
		public string OwnerAddress2
		{
			get { return Fields["ownr_addr2"].ToString(); }
			set { Fields["ownr_addr2"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_CITY(30) - Owner city")]
		public string OwnerCity
		{
			get { return Fields["ownr_city"].ToString(); }
			set { Fields["ownr_city"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_ST(2) - Owner state/province")]
		public string OwnerStateProvince
		{
			get { return Fields["ownr_st"].ToString(); }
			set { Fields["ownr_st"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_ZIP(11) - Owner zip/postal code")]
		public string OwnerZipCodePostalCode
		{
			get { return Fields["ownr_zip"].ToString(); }
			set { Fields["ownr_zip"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_CTRY(3) - Owner Country Code")]
		public string OwnerCountry
		{
			get { return Fields["ownr_ctry"].ToString(); }
			set { Fields["ownr_ctry"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_PH1(10) - Owner phone number 1")]
		public string OwnerPhoneNumber1
		{
			get { return Fields["ownr_ph1"].ToString(); }
			set { Fields["ownr_ph1"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_PH1X(8) - Owner phone number 1 extension")]
		public string OwnerExtension1
		{
			get { return Fields["ownr_ph1x"].ToString(); }
			set { Fields["ownr_ph1x"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_PH2(10) - Owner phone number 2")]
		public string OwnerPhoneNumber2
		{
			get { return Fields["ownr_ph2"].ToString(); }
			set { Fields["ownr_ph2"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_PH2X(8) - Owner phone number 2 extension")]
		public string OwnerExtension2
		{
			get { return Fields["ownr_ph2x"].ToString(); }
			set { Fields["ownr_ph2x"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_FAX(10) - Owner FAX number")]
		public string OwnerFaxNumber
		{
			get { return Fields["ownr_fax"].ToString(); }
			set { Fields["ownr_fax"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_FAXX(8) - Owner FAX number extension")]
		public string OwnerFaxExtension
		{
			get { return Fields["ownr_faxx"].ToString(); }
			set { Fields["ownr_faxx"].Value = value; }
		}

		[Category("Customer - Owner")]
		[Description("OWNR_EA(80) - Owner e-mail address")]
		public string OwnerContactEmailAddress
		{
			get { return Fields["ownr_ea"].ToString(); }
			set { Fields["ownr_ea"].Value = value; }
		}

		#region XML File Support

		/// <summary>
		/// This returns the nested ROOT constant as the root element name for this record type.
		/// ReadXml and WriteXml below handle only row elements and never open or close an element
		/// with this name themselves.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.ROOT; }
		}

		/// <summary>
		/// The reader must be positioned on a row start tag. For any other element name the method
		/// returns without moving the reader, so a caller that loops over the reader has to advance
		/// past that node itself to avoid meeting it again.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			if (xmlReader.Name == XmlTag.ROW)
			{
				// This step moves past the row start tag so that the reader sits on the first
				// child element. The reads that follow consume the children strictly one after
				// another.
				xmlReader.ReadStartElement();
				// XmlUtility.ReadElementString is given no element name, so each child is matched
				// to its property only by position. The first child becomes
				// InsuranceCompanyIDCode, the second InsuranceCompanyName, and so on. If an
				// element is absent or the order differs from WriteXml, every later value lands in
				// the wrong property.
				InsuranceCompanyIDCode = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyName = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyAddress1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyAddress2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyCity = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyStateProvince = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyZipPostalCode = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyCountry = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyPhoneNumber1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyExtension1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyPhoneNumber2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyExtension2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyFaxNumber = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyFaxExtension = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactLastName = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactFirstName = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactJobTitle = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactPhone = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactExtension = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyContactEmailAddress = XmlUtility.ReadElementString(xmlReader);
				InsuranceCompanyMemo = XmlUtility.ReadElementString(xmlReader);
				PolicyNumber = XmlUtility.ReadElementString(xmlReader);
				// Numeric, date and logical values arrive as text and pass through EmsConverter
				// before reaching their typed properties. Character values go into their string
				// setters unconverted.
				DeductibleAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				StatusOfDeductible = XmlUtility.ReadElementString(xmlReader);
				ClaimInformationAssignmentNumber = XmlUtility.ReadElementString(xmlReader);
				ClaimInformationAssignmentDate = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
				ClaimInformationAssignmentType = XmlUtility.ReadElementString(xmlReader);
				ClaimNumber = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressClaimOfficeID = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressClaimOfficeName = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressAddress1 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressAddress2 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressCity = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressStateProvince = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressZipPostalCode = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressCountry = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressPhoneNumber1 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressExtension1 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressPhoneNumber2 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressExtension2 = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressFaxNumber = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressFaxExtension = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactLastName = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactFirstName = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactTitle = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactPhoneNumber = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactExtension = XmlUtility.ReadElementString(xmlReader);
				ClaimOfficeAddressContactEmailAddress = XmlUtility.ReadElementString(xmlReader);
				PaymentInformationPayeeNames = XmlUtility.ReadElementString(xmlReader);
				PaymentInformationPaymentType = XmlUtility.ReadElementString(xmlReader);
				// The payment date is read from the third child of the payment group. Its text
				// must be in a form EmsConverter.ToNullableDateTime accepts, which is the form
				// WriteXml produces through EmsConverter.ToString.
				PaymentInformationDateIssued = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
				PaymentInformationCheckID = XmlUtility.ReadElementString(xmlReader);
				// The amount text written by XmlConverter.ToText in WriteXml is parsed here by a
				// different class, EmsConverter. A row written by this class reads back to the
				// same amount only if these two agree on the number format.
				PaymentInformationCheckAmount = EmsConverter.ToNullableDecimal(XmlUtility.ReadElementString(xmlReader));
				PaymentInformationPaymentMemoremoved25 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentCompanyIDCode = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentCompanyName = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentAddress1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentAddress2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentCity = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentStateProvince = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentZipCodePostalCode = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentCountry = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentPhoneNumber1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentExtension1 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentPhoneNumber2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentExtension2 = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentFaxNumber = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentFaxExtension = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentContactLastName = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentContactFirstName = XmlUtility.ReadElementString(xmlReader);
				// In the agent sequence, contact first name is followed directly by contact phone
				// because the agent block has no title. Copying the insurance company or claim
				// office sequence here would add one read too many and shift the rest of the row.
				InsuranceAgentContactPhoneNumber = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentContactExtension = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentContactEmailAddress = XmlUtility.ReadElementString(xmlReader);
				InsuranceAgentAgentLicenseNumber = XmlUtility.ReadElementString(xmlReader);
				DateofLoss = EmsConverter.ToNullableDateTime(XmlUtility.ReadElementString(xmlReader));
				LossCategory = XmlUtility.ReadElementString(xmlReader);
				LossCode = XmlUtility.ReadElementString(xmlReader);
				LossDescription = XmlUtility.ReadElementString(xmlReader);
				// The two logical values are read in order around the catastrophe number. Each is
				// turned from text into bool? by EmsConverter.ToNullableBoolean before it reaches
				// the setter.
				TheftFlag = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				CatastropheNumber = XmlUtility.ReadElementString(xmlReader);
				TotalLoss = EmsConverter.ToNullableBoolean(XmlUtility.ReadElementString(xmlReader));
				LossMemo = XmlUtility.ReadElementString(xmlReader);
				// The primary customer value is read as plain text between the loss memo and the
				// insured last name, matching its position in WriteXml.
				PrimaryCustomer = XmlUtility.ReadElementString(xmlReader);
				InsuredLastName = XmlUtility.ReadElementString(xmlReader);
				InsuredFirstName = XmlUtility.ReadElementString(xmlReader);
				InsuredSocialTitle = XmlUtility.ReadElementString(xmlReader);
				InsuredCompanyName = XmlUtility.ReadElementString(xmlReader);
				InsuredAddress1 = XmlUtility.ReadElementString(xmlReader);
				InsuredAddress2 = XmlUtility.ReadElementString(xmlReader);
				InsuredCity = XmlUtility.ReadElementString(xmlReader);
				InsuredStateProvince = XmlUtility.ReadElementString(xmlReader);
				InsuredZipCodePostalCode = XmlUtility.ReadElementString(xmlReader);
				InsuredCountry = XmlUtility.ReadElementString(xmlReader);
				InsuredPhoneNumber1 = XmlUtility.ReadElementString(xmlReader);
				InsuredExtension1 = XmlUtility.ReadElementString(xmlReader);
				InsuredPhoneNumber2 = XmlUtility.ReadElementString(xmlReader);
				InsuredExtension2 = XmlUtility.ReadElementString(xmlReader);
				InsuredFaxNumber = XmlUtility.ReadElementString(xmlReader);
				InsuredFaxExtension = XmlUtility.ReadElementString(xmlReader);
				InsuredContactEmailAddress = XmlUtility.ReadElementString(xmlReader);
				// The owner sequence repeats the insured sequence field for field. Both must keep
				// the same order as the corresponding WriteElementString calls.
				OwnerLastName = XmlUtility.ReadElementString(xmlReader);
				OwnerFirstName = XmlUtility.ReadElementString(xmlReader);
				OwnerSocialTitle = XmlUtility.ReadElementString(xmlReader);
				OwnerCompanyName = XmlUtility.ReadElementString(xmlReader);
				OwnerAddress1 = XmlUtility.ReadElementString(xmlReader);
				OwnerAddress2 = XmlUtility.ReadElementString(xmlReader);
				OwnerCity = XmlUtility.ReadElementString(xmlReader);
				OwnerStateProvince = XmlUtility.ReadElementString(xmlReader);
				OwnerZipCodePostalCode = XmlUtility.ReadElementString(xmlReader);
				OwnerCountry = XmlUtility.ReadElementString(xmlReader);
				OwnerPhoneNumber1 = XmlUtility.ReadElementString(xmlReader);
				OwnerExtension1 = XmlUtility.ReadElementString(xmlReader);
				OwnerPhoneNumber2 = XmlUtility.ReadElementString(xmlReader);
				OwnerExtension2 = XmlUtility.ReadElementString(xmlReader);
				OwnerFaxNumber = XmlUtility.ReadElementString(xmlReader);
				OwnerFaxExtension = XmlUtility.ReadElementString(xmlReader);
				OwnerContactEmailAddress = XmlUtility.ReadElementString(xmlReader);
				// This loop skips any child elements that come after the last known one, such as
				// extra columns, until the reader reaches the row end tag, whose Name is also row.
				// XmlReader.ReadElementString consumes one simple element per call and throws on
				// an element with nested elements. When the row ends right after the owner e-mail,
				// the loop body does not run.
				while (xmlReader.Name != XmlTag.ROW) { xmlReader.ReadElementString(); }
				// Consuming the row end tag leaves the reader on whatever follows the row, so the
				// next row can be handed to another call.
				xmlReader.ReadEndElement();
			}
		}

		/// <summary>
		/// This writes one row element with a child for each property, in the same order that
		/// ReadXml reads them. The child names come from XmlTag, but ReadXml does not check those
		/// names; to it, only the order matters.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// The row start tag written here is closed by the WriteEndElement at the end of this
			// method, which encloses all the children.
			xmlWriter.WriteStartElement(XmlTag.ROW);
			// String properties are written as they are. Because their getters return the field's
			// ToString result, the written text is whatever form the field gives its value.
			xmlWriter.WriteElementString(XmlTag.INS_CO_ID, InsuranceCompanyIDCode);
			xmlWriter.WriteElementString(XmlTag.INS_CO_NM, InsuranceCompanyName);
			xmlWriter.WriteElementString(XmlTag.INS_ADDR1, InsuranceCompanyAddress1);
			xmlWriter.WriteElementString(XmlTag.INS_ADDR2, InsuranceCompanyAddress2);
			xmlWriter.WriteElementString(XmlTag.INS_CITY, InsuranceCompanyCity);
			xmlWriter.WriteElementString(XmlTag.INS_ST, InsuranceCompanyStateProvince);
			xmlWriter.WriteElementString(XmlTag.INS_ZIP, InsuranceCompanyZipPostalCode);
			xmlWriter.WriteElementString(XmlTag.INS_CTRY, InsuranceCompanyCountry);
			xmlWriter.WriteElementString(XmlTag.INS_PH1, InsuranceCompanyPhoneNumber1);
			xmlWriter.WriteElementString(XmlTag.INS_PH1X, InsuranceCompanyExtension1);
			xmlWriter.WriteElementString(XmlTag.INS_PH2, InsuranceCompanyPhoneNumber2);
			xmlWriter.WriteElementString(XmlTag.INS_PH2X, InsuranceCompanyExtension2);
			xmlWriter.WriteElementString(XmlTag.INS_FAX, InsuranceCompanyFaxNumber);
			xmlWriter.WriteElementString(XmlTag.INS_FAXX, InsuranceCompanyFaxExtension);
			xmlWriter.WriteElementString(XmlTag.INS_CT_LN, InsuranceCompanyContactLastName);
			xmlWriter.WriteElementString(XmlTag.INS_CT_FN, InsuranceCompanyContactFirstName);
			xmlWriter.WriteElementString(XmlTag.INS_TITLE, InsuranceCompanyContactJobTitle);
			xmlWriter.WriteElementString(XmlTag.INS_CT_PH, InsuranceCompanyContactPhone);
			xmlWriter.WriteElementString(XmlTag.INS_CT_PHX, InsuranceCompanyContactExtension);
			xmlWriter.WriteElementString(XmlTag.INS_EA, InsuranceCompanyContactEmailAddress);
			xmlWriter.WriteElementString(XmlTag.INS_MEMO, InsuranceCompanyMemo);
			xmlWriter.WriteElementString(XmlTag.POLICY_NO, PolicyNumber);
			// The two money amounts go through Framework.XmlConverter.ToText, while dates and
			// logicals go through EmsConverter.ToString. The text these produce has to be accepted
			// by the EmsConverter parse calls in ReadXml for a written row to read back to the
			// same values.
			xmlWriter.WriteElementString(XmlTag.DED_AMT, Framework.XmlConverter.ToText(DeductibleAmount));
			xmlWriter.WriteElementString(XmlTag.DED_STATUS, StatusOfDeductible);
			xmlWriter.WriteElementString(XmlTag.ASGN_NO, ClaimInformationAssignmentNumber);
			// Each date is written through EmsConverter.ToString, the counterpart of the
			// ToNullableDateTime call that ReadXml uses at the same position.
			xmlWriter.WriteElementString(XmlTag.ASGN_DATE, EmsConverter.ToString(ClaimInformationAssignmentDate));
			xmlWriter.WriteElementString(XmlTag.ASGN_TYPE, ClaimInformationAssignmentType);
			xmlWriter.WriteElementString(XmlTag.CLM_NO, ClaimNumber);
			xmlWriter.WriteElementString(XmlTag.CLM_OFC_ID, ClaimOfficeAddressClaimOfficeID);
			xmlWriter.WriteElementString(XmlTag.CLM_OFC_NM, ClaimOfficeAddressClaimOfficeName);
			xmlWriter.WriteElementString(XmlTag.CLM_ADDR1, ClaimOfficeAddressAddress1);
			xmlWriter.WriteElementString(XmlTag.CLM_ADDR2, ClaimOfficeAddressAddress2);
			xmlWriter.WriteElementString(XmlTag.CLM_CITY, ClaimOfficeAddressCity);
			xmlWriter.WriteElementString(XmlTag.CLM_ST, ClaimOfficeAddressStateProvince);
			xmlWriter.WriteElementString(XmlTag.CLM_ZIP, ClaimOfficeAddressZipPostalCode);
			xmlWriter.WriteElementString(XmlTag.CLM_CTRY, ClaimOfficeAddressCountry);
			xmlWriter.WriteElementString(XmlTag.CLM_PH1, ClaimOfficeAddressPhoneNumber1);
			xmlWriter.WriteElementString(XmlTag.CLM_PH1X, ClaimOfficeAddressExtension1);
			xmlWriter.WriteElementString(XmlTag.CLM_PH2, ClaimOfficeAddressPhoneNumber2);
			xmlWriter.WriteElementString(XmlTag.CLM_PH2X, ClaimOfficeAddressExtension2);
			xmlWriter.WriteElementString(XmlTag.CLM_FAX, ClaimOfficeAddressFaxNumber);
			xmlWriter.WriteElementString(XmlTag.CLM_FAXX, ClaimOfficeAddressFaxExtension);
			xmlWriter.WriteElementString(XmlTag.CLM_CT_LN, ClaimOfficeAddressContactLastName);
			xmlWriter.WriteElementString(XmlTag.CLM_CT_FN, ClaimOfficeAddressContactFirstName);
			xmlWriter.WriteElementString(XmlTag.CLM_TITLE, ClaimOfficeAddressContactTitle);
			xmlWriter.WriteElementString(XmlTag.CLM_CT_PH, ClaimOfficeAddressContactPhoneNumber);
			xmlWriter.WriteElementString(XmlTag.CLM_CT_PHX, ClaimOfficeAddressContactExtension);
			xmlWriter.WriteElementString(XmlTag.CLM_EA, ClaimOfficeAddressContactEmailAddress);
			xmlWriter.WriteElementString(XmlTag.PAYEE_NMS, PaymentInformationPayeeNames);
			xmlWriter.WriteElementString(XmlTag.PAY_TYPE, PaymentInformationPaymentType);
			xmlWriter.WriteElementString(XmlTag.PAY_DATE, EmsConverter.ToString(PaymentInformationDateIssued));
			xmlWriter.WriteElementString(XmlTag.PAY_CHKNM, PaymentInformationCheckID);
			xmlWriter.WriteElementString(XmlTag.PAY_AMT, Framework.XmlConverter.ToText(PaymentInformationCheckAmount));
			// The payment memo is still written here, keeping the writer's sequence aligned with
			// ReadXml.
			xmlWriter.WriteElementString(XmlTag.PAY_MEMO, PaymentInformationPaymentMemoremoved25);
			xmlWriter.WriteElementString(XmlTag.AGT_CO_ID, InsuranceAgentCompanyIDCode);
			xmlWriter.WriteElementString(XmlTag.AGT_CO_NM, InsuranceAgentCompanyName);
			xmlWriter.WriteElementString(XmlTag.AGT_ADDR1, InsuranceAgentAddress1);
			xmlWriter.WriteElementString(XmlTag.AGT_ADDR2, InsuranceAgentAddress2);
			xmlWriter.WriteElementString(XmlTag.AGT_CITY, InsuranceAgentCity);
			xmlWriter.WriteElementString(XmlTag.AGT_ST, InsuranceAgentStateProvince);
			xmlWriter.WriteElementString(XmlTag.AGT_ZIP, InsuranceAgentZipCodePostalCode);
			xmlWriter.WriteElementString(XmlTag.AGT_CTRY, InsuranceAgentCountry);
			xmlWriter.WriteElementString(XmlTag.AGT_PH1, InsuranceAgentPhoneNumber1);
			xmlWriter.WriteElementString(XmlTag.AGT_PH1X, InsuranceAgentExtension1);
			xmlWriter.WriteElementString(XmlTag.AGT_PH2, InsuranceAgentPhoneNumber2);
			xmlWriter.WriteElementString(XmlTag.AGT_PH2X, InsuranceAgentExtension2);
			xmlWriter.WriteElementString(XmlTag.AGT_FAX, InsuranceAgentFaxNumber);
			xmlWriter.WriteElementString(XmlTag.AGT_FAXX, InsuranceAgentFaxExtension);
			xmlWriter.WriteElementString(XmlTag.AGT_CT_LN, InsuranceAgentContactLastName);
			xmlWriter.WriteElementString(XmlTag.AGT_CT_FN, InsuranceAgentContactFirstName);
			// The writer also goes from agent contact first name straight to contact phone with no
			// title element, matching the agent read sequence.
			xmlWriter.WriteElementString(XmlTag.AGT_CT_PH, InsuranceAgentContactPhoneNumber);
			xmlWriter.WriteElementString(XmlTag.AGT_CT_PHX, InsuranceAgentContactExtension);
			xmlWriter.WriteElementString(XmlTag.AGT_EA, InsuranceAgentContactEmailAddress);
			xmlWriter.WriteElementString(XmlTag.AGT_LIC_NO, InsuranceAgentAgentLicenseNumber);
			xmlWriter.WriteElementString(XmlTag.LOSS_DATE, EmsConverter.ToString(DateofLoss));
			xmlWriter.WriteElementString(XmlTag.LOSS_CAT, LossCategory);
			xmlWriter.WriteElementString(XmlTag.LOSS_TYPE, LossCode);
			xmlWriter.WriteElementString(XmlTag.LOSS_DESC, LossDescription);
			// The two logical flags are written through EmsConverter.ToString, so their text form,
			// including the form for null, is whatever that method produces.
			xmlWriter.WriteElementString(XmlTag.THEFT_IND, EmsConverter.ToString(TheftFlag));
			xmlWriter.WriteElementString(XmlTag.CAT_NO, CatastropheNumber);
			xmlWriter.WriteElementString(XmlTag.TLOS_IND, EmsConverter.ToString(TotalLoss));
			xmlWriter.WriteElementString(XmlTag.LOSS_MEMO, LossMemo);
			// The primary customer value is written between the loss memo and the insured block,
			// in the same position from which ReadXml takes it.
			xmlWriter.WriteElementString(XmlTag.CUST_PR, PrimaryCustomer);
			xmlWriter.WriteElementString(XmlTag.INSD_LN, InsuredLastName);
			xmlWriter.WriteElementString(XmlTag.INSD_FN, InsuredFirstName);
			xmlWriter.WriteElementString(XmlTag.INSD_TITLE, InsuredSocialTitle);
			xmlWriter.WriteElementString(XmlTag.INSD_CO_NM, InsuredCompanyName);
			xmlWriter.WriteElementString(XmlTag.INSD_ADDR1, InsuredAddress1);
			xmlWriter.WriteElementString(XmlTag.INSD_ADDR2, InsuredAddress2);
			xmlWriter.WriteElementString(XmlTag.INSD_CITY, InsuredCity);
			xmlWriter.WriteElementString(XmlTag.INSD_ST, InsuredStateProvince);
			xmlWriter.WriteElementString(XmlTag.INSD_ZIP, InsuredZipCodePostalCode);
			xmlWriter.WriteElementString(XmlTag.INSD_CTRY, InsuredCountry);
			xmlWriter.WriteElementString(XmlTag.INSD_PH1, InsuredPhoneNumber1);
			xmlWriter.WriteElementString(XmlTag.INSD_PH1X, InsuredExtension1);
			xmlWriter.WriteElementString(XmlTag.INSD_PH2, InsuredPhoneNumber2);
			xmlWriter.WriteElementString(XmlTag.INSD_PH2X, InsuredExtension2);
			xmlWriter.WriteElementString(XmlTag.INSD_FAX, InsuredFaxNumber);
			xmlWriter.WriteElementString(XmlTag.INSD_FAXX, InsuredFaxExtension);
			xmlWriter.WriteElementString(XmlTag.INSD_EA, InsuredContactEmailAddress);
			xmlWriter.WriteElementString(XmlTag.OWNR_LN, OwnerLastName);
			xmlWriter.WriteElementString(XmlTag.OWNR_FN, OwnerFirstName);
			xmlWriter.WriteElementString(XmlTag.OWNR_TITLE, OwnerSocialTitle);
			xmlWriter.WriteElementString(XmlTag.OWNR_CO_NM, OwnerCompanyName);
			xmlWriter.WriteElementString(XmlTag.OWNR_ADDR1, OwnerAddress1);
			xmlWriter.WriteElementString(XmlTag.OWNR_ADDR2, OwnerAddress2);
			xmlWriter.WriteElementString(XmlTag.OWNR_CITY, OwnerCity);
			xmlWriter.WriteElementString(XmlTag.OWNR_ST, OwnerStateProvince);
			xmlWriter.WriteElementString(XmlTag.OWNR_ZIP, OwnerZipCodePostalCode);
			xmlWriter.WriteElementString(XmlTag.OWNR_CTRY, OwnerCountry);
			xmlWriter.WriteElementString(XmlTag.OWNR_PH1, OwnerPhoneNumber1);
			xmlWriter.WriteElementString(XmlTag.OWNR_PH1X, OwnerExtension1);
			xmlWriter.WriteElementString(XmlTag.OWNR_PH2, OwnerPhoneNumber2);
			xmlWriter.WriteElementString(XmlTag.OWNR_PH2X, OwnerExtension2);
			xmlWriter.WriteElementString(XmlTag.OWNR_FAX, OwnerFaxNumber);
			xmlWriter.WriteElementString(XmlTag.OWNR_FAXX, OwnerFaxExtension);
			xmlWriter.WriteElementString(XmlTag.OWNR_EA, OwnerContactEmailAddress);
			// This closes the row opened at the start of the method. No root element is written
			// here.
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// These are element-name constants that only this class can use. Each field constant's
		/// text equals the lower-case name registered in the constructor, so an XML child and its
		/// record field share one name.
		/// </summary>
		private class XmlTag
		{
			/// <summary>
			/// XmlTagRoot returns this value. Neither XML method here writes or checks it.
			/// </summary>
			public const string ROOT = "ad1";
			/// <summary>
			/// This constant serves two purposes in ReadXml: it is the start-tag test that decides
			/// whether a row is read at all, and it is the stop condition of the skipping loop,
			/// because an end tag reports the element's own name.
			/// </summary>
			public const string ROW = "row";
			/// <summary>
			/// WriteXml uses the remaining constants as child element names. ReadXml reads children
			/// by position and never consults these names, so renaming a constant changes the XML
			/// that is produced but not how a row is read.
			/// </summary>
			public const string INS_CO_ID = "ins_co_id";
			public const string INS_CO_NM = "ins_co_nm";
			public const string INS_ADDR1 = "ins_addr1";
			public const string INS_ADDR2 = "ins_addr2";
			public const string INS_CITY = "ins_city";
			public const string INS_ST = "ins_st";
			public const string INS_ZIP = "ins_zip";
			public const string INS_CTRY = "ins_ctry";
			public const string INS_PH1 = "ins_ph1";
			public const string INS_PH1X = "ins_ph1x";
			public const string INS_PH2 = "ins_ph2";
			public const string INS_PH2X = "ins_ph2x";
			public const string INS_FAX = "ins_fax";
			public const string INS_FAXX = "ins_faxx";
			public const string INS_CT_LN = "ins_ct_ln";
			public const string INS_CT_FN = "ins_ct_fn";
			public const string INS_TITLE = "ins_title";
			public const string INS_CT_PH = "ins_ct_ph";
			public const string INS_CT_PHX = "ins_ct_phx";
			public const string INS_EA = "ins_ea";
			public const string INS_MEMO = "ins_memo";
			public const string POLICY_NO = "policy_no";
			public const string DED_AMT = "ded_amt";
			public const string DED_STATUS = "ded_status";
			public const string ASGN_NO = "asgn_no";
			public const string ASGN_DATE = "asgn_date";
			public const string ASGN_TYPE = "asgn_type";
			public const string CLM_NO = "clm_no";
			public const string CLM_OFC_ID = "clm_ofc_id";
			public const string CLM_OFC_NM = "clm_ofc_nm";
			public const string CLM_ADDR1 = "clm_addr1";
			public const string CLM_ADDR2 = "clm_addr2";
			public const string CLM_CITY = "clm_city";
			public const string CLM_ST = "clm_st";
			public const string CLM_ZIP = "clm_zip";
			public const string CLM_CTRY = "clm_ctry";
			public const string CLM_PH1 = "clm_ph1";
			public const string CLM_PH1X = "clm_ph1x";
			public const string CLM_PH2 = "clm_ph2";
			public const string CLM_PH2X = "clm_ph2x";
			public const string CLM_FAX = "clm_fax";
			public const string CLM_FAXX = "clm_faxx";
			public const string CLM_CT_LN = "clm_ct_ln";
			public const string CLM_CT_FN = "clm_ct_fn";
			public const string CLM_TITLE = "clm_title";
			public const string CLM_CT_PH = "clm_ct_ph";
			public const string CLM_CT_PHX = "clm_ct_phx";
			public const string CLM_EA = "clm_ea";
			public const string PAYEE_NMS = "payee_nms";
			public const string PAY_TYPE = "pay_type";
			public const string PAY_DATE = "pay_date";
			public const string PAY_CHKNM = "pay_chknm";
			public const string PAY_AMT = "pay_amt";
			public const string PAY_MEMO = "pay_memo";
			public const string AGT_CO_ID = "agt_co_id";
			public const string AGT_CO_NM = "agt_co_nm";
			public const string AGT_ADDR1 = "agt_addr1";
			public const string AGT_ADDR2 = "agt_addr2";
			public const string AGT_CITY = "agt_city";
			public const string AGT_ST = "agt_st";
			public const string AGT_ZIP = "agt_zip";
			public const string AGT_CTRY = "agt_ctry";
			public const string AGT_PH1 = "agt_ph1";
			public const string AGT_PH1X = "agt_ph1x";
			public const string AGT_PH2 = "agt_ph2";
			public const string AGT_PH2X = "agt_ph2x";
			public const string AGT_FAX = "agt_fax";
			public const string AGT_FAXX = "agt_faxx";
			public const string AGT_CT_LN = "agt_ct_ln";
			public const string AGT_CT_FN = "agt_ct_fn";
			public const string AGT_CT_PH = "agt_ct_ph";
			public const string AGT_CT_PHX = "agt_ct_phx";
			public const string AGT_EA = "agt_ea";
			public const string AGT_LIC_NO = "agt_lic_no";
			public const string LOSS_DATE = "loss_date";
			public const string LOSS_CAT = "loss_cat";
			public const string LOSS_TYPE = "loss_type";
			public const string LOSS_DESC = "loss_desc";
			public const string THEFT_IND = "theft_ind";
			public const string CAT_NO = "cat_no";
			public const string TLOS_IND = "tlos_ind";
			public const string LOSS_MEMO = "loss_memo";
			public const string CUST_PR = "cust_pr";
			public const string INSD_LN = "insd_ln";
			public const string INSD_FN = "insd_fn";
			public const string INSD_TITLE = "insd_title";
			public const string INSD_CO_NM = "insd_co_nm";
			public const string INSD_ADDR1 = "insd_addr1";
			public const string INSD_ADDR2 = "insd_addr2";
			public const string INSD_CITY = "insd_city";
			public const string INSD_ST = "insd_st";
			public const string INSD_ZIP = "insd_zip";
			public const string INSD_CTRY = "insd_ctry";
			public const string INSD_PH1 = "insd_ph1";
			public const string INSD_PH1X = "insd_ph1x";
			public const string INSD_PH2 = "insd_ph2";
			public const string INSD_PH2X = "insd_ph2x";
			public const string INSD_FAX = "insd_fax";
			public const string INSD_FAXX = "insd_faxx";
			public const string INSD_EA = "insd_ea";
			public const string OWNR_LN = "ownr_ln";
			public const string OWNR_FN = "ownr_fn";
			public const string OWNR_TITLE = "ownr_title";
			public const string OWNR_CO_NM = "ownr_co_nm";
			public const string OWNR_ADDR1 = "ownr_addr1";
			public const string OWNR_ADDR2 = "ownr_addr2";
			public const string OWNR_CITY = "ownr_city";
			public const string OWNR_ST = "ownr_st";
			public const string OWNR_ZIP = "ownr_zip";
			public const string OWNR_CTRY = "ownr_ctry";
			public const string OWNR_PH1 = "ownr_ph1";
			public const string OWNR_PH1X = "ownr_ph1x";
			public const string OWNR_PH2 = "ownr_ph2";
			public const string OWNR_PH2X = "ownr_ph2x";
			public const string OWNR_FAX = "ownr_fax";
			public const string OWNR_FAXX = "ownr_faxx";
			public const string OWNR_EA = "ownr_ea";
		}

		#endregion
	}
}
