/*
 * Carries an estimate's insurance data: the carrier's name and code, the policy, claim and
 * assignment details, a deductible, and two nested groups. Office is a locale holding the
 * company's address, phones, fax and contact person. Agent is a separate contact for the insurance
 * agent. Serialization is split into two independent pairs: WriteDeductibleXml and
 * ReadDeductibleXml handle only the deductible amount and status, while WriteInsuranceXml and
 * ReadInsuranceXml handle every other field, so a caller can place the deductible elements apart
 * from the insurance block. Within each pair the reader visits the same tags in the same order as
 * the writer, and none of the four methods opens or closes an enclosing element.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class EstimateInsurance {
		/// <summary>
		/// Element names. The order of declaration is not the order of emission: WriteInsuranceXml
		/// emits in ascending order of tag name, so agent_contact comes before agent_fax and
		/// policy_number comes last.
		/// </summary>
		private const string tagDeductible = "deductible";
		private const string tagDeductibleStatus = "deductible_status";
		private const string tagInsuranceAgentFax = "insurance_agent_fax";
		private const string tagInsuranceAgentFaxExt = "insurance_agent_fax_ext";
		private const string tagInsuranceAgentContactLastName = "insurance_agent_contact_last_name";
		private const string tagInsuranceAgentContactFirstName = "insurance_agent_contact_first_name";
		private const string tagInsuranceAgentContactPhone = "insurance_agent_contact_phone";
		private const string tagInsuranceAgentContactPhoneExt = "insurance_agent_contact_phone_ext";
		private const string tagInsuranceAgentLicenseNumber = "insurance_agent_license_number";
		private const string tagInsuranceCompanyAddress1 = "insurance_company_address1";
		private const string tagInsuranceCompanyAddress2 = "insurance_company_address2";
		private const string tagInsuranceCompanyAssignmentDate = "insurance_company_assignment_date";
		private const string tagInsuranceCompanyAssignmentNumber = "insurance_company_assignment_number";
		private const string tagInsuranceCompanyAssignmentType = "insurance_company_assignment_type";
		private const string tagInsuranceCompanyCity = "insurance_company_city";
		private const string tagInsuranceCompanyClaimNumber = "insurance_company_claim_number";
		private const string tagInsuranceCompanyContactEmail = "insurance_company_contact_email";
		private const string tagInsuranceCompanyContactFirstName = "insurance_company_contact_first_name";
		private const string tagInsuranceCompanyContactJobTitle = "insurance_company_contact_job_title";
		private const string tagInsuranceCompanyContactLastName = "insurance_company_contact_last_name";
		private const string tagInsuranceCompanyContactPhone = "insurance_company_contact_phone";
		private const string tagInsuranceCompanyContactPhoneExt = "insurance_company_contact_phone_ext";
		private const string tagInsuranceCompanyCountryCode = "insurance_company_country_code";
		private const string tagInsuranceCompanyFax = "insurance_company_fax";
		private const string tagInsuranceCompanyFaxExt = "insurance_company_fax_ext";
		private const string tagInsuranceCompanyIdCode = "insurance_company_id_code";
		private const string tagInsuranceCompanyName = "insurance_company_name";
		private const string tagInsuranceCompanyPhone1 = "insurance_company_phone1";
		private const string tagInsuranceCompanyPhone1_ext = "insurance_company_phone1_ext";
		private const string tagInsuranceCompanyPhone2 = "insurance_company_phone2";
		private const string tagInsuranceCompanyPhone2Ext = "insurance_company_phone2_ext";
		private const string tagInsuranceCompanyStateCode = "insurance_company_state_code";
		private const string tagInsuranceCompanyZip = "insurance_company_zip";
		private const string tagInsuranceCompanyZipExt = "insurance_company_zip_ext";
		private const string tagInsurancePolicyNumber = "insurance_policy_number";

		/// <summary>
		/// Readonly and built with the object, so it is never null here. It holds the company
		/// office's address, fax, two phones and its own Contact, and ReadInsuranceXml fills all of
		/// them in place.
		/// </summary>
		public readonly EstimateLocale Office = new EstimateLocale();
		/// <summary>
		/// A separate contact from Office.Contact. Only its names, phone and fax travel in XML. The
		/// agent's licence number is held in AgentLicenseNumber on this class, not on Agent.
		/// </summary>
		public readonly EstimateContact Agent = new EstimateContact();
		private string _companyName;
		private string _companyCode;
		private string _agentLicenseNumber;
		private string _policyNumber;
		/// <summary>
		/// Null stands for no deductible value. It is the only decimal field in the class: it is
		/// written through the decimal? overload and read back with ReadOptionalElementAsDecimal.
		/// </summary>
		private decimal? _deductible;
		private string _deductibleStatus;
		private string _assignmentNumber;
		/// <summary>
		/// Nullable date. It belongs to the insurance block, not the deductible block, and is read
		/// with ReadOptionalElementAsDateTime.
		/// </summary>
		private DateTime? _assignmentDate;
		private string _assignmentType;
		private string _claimNumber;

		public string CompanyName {
			get { return _companyName; }
			set { _companyName = value; }
		}

		public string CompanyCode {
			get { return _companyCode; }
			set { _companyCode = value; }
		}

		public string AgentLicenseNumber {
			get { return _agentLicenseNumber; }
			set { _agentLicenseNumber = value; }
		}

		public string PolicyNumber {
			get { return _policyNumber; }
			set { _policyNumber = value; }
		}

		public decimal? Deductible {
			get { return _deductible; }
			set { _deductible = value; }
		}

		public string DeductibleStatus {
			get { return _deductibleStatus; }
			set { _deductibleStatus = value; }
		}

		public string AssignmentNumber {
			get { return _assignmentNumber; }
			set { _assignmentNumber = value; }
		}

		public DateTime? AssignmentDate {
			get { return _assignmentDate; }
			set { _assignmentDate = value; }
		}

		public string AssignmentType {
			get { return _assignmentType; }
			set { _assignmentType = value; }
		}

		public string ClaimNumber {
			get { return _claimNumber; }
			set { _claimNumber = value; }
		}


		/// <summary>
		/// Writes only the two deductible elements, amount first and then status. It does not touch
		/// the insurance block, so a caller that wants all fields must call both writers.
		/// </summary>
		internal void WriteDeductibleXml(XmlWriter xmlWriter) {
			XmlUtility.WriteOptionalElement(xmlWriter, tagDeductible, Deductible);
			XmlUtility.WriteOptionalElement(xmlWriter, tagDeductibleStatus, DeductibleStatus);
		}

		/// <summary>
		/// Flattens Agent, Office and the scalar fields into thirty-three sibling elements sorted
		/// by tag name. Agent fields come first because insurance_agent sorts before
		/// insurance_company, and PolicyNumber comes last under insurance_policy_number. Tags do
		/// not follow member names one to one: CompanyCode goes out as insurance_company_id_code,
		/// Office.Contact.Title as insurance_company_contact_job_title, and Office.Address.State as
		/// insurance_company_state_code.
		/// </summary>
		internal void WriteInsuranceXml(XmlWriter xmlWriter) {
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentContactFirstName, Agent.FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentContactLastName, Agent.LastName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentContactPhone, Agent.Phone.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentContactPhoneExt, Agent.Phone.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentFax, Agent.Fax.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentFaxExt, Agent.Fax.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceAgentLicenseNumber, AgentLicenseNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyAddress1, Office.Address.Address1);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyAddress2, Office.Address.Address2);
			// AssignmentDate sits between address2 and assignment_number because the order follows
			// the tag name, not the kind of field.
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyAssignmentDate, AssignmentDate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyAssignmentNumber, AssignmentNumber);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyAssignmentType, AssignmentType);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyCity, Office.Address.City);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyClaimNumber, ClaimNumber);
			// These six elements come from Office.Contact, the company's contact person, not from
			// Agent.
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactEmail, Office.Contact.Email);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactFirstName, Office.Contact.FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactJobTitle, Office.Contact.Title);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactLastName, Office.Contact.LastName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactPhone, Office.Contact.Phone.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyContactPhoneExt, Office.Contact.Phone.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyCountryCode, Office.Address.CountryCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyFax, Office.Fax.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyFaxExt, Office.Fax.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyIdCode, CompanyCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyName, CompanyName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyPhone1, Office.Phone1.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyPhone1_ext, Office.Phone1.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyPhone2, Office.Phone2.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyPhone2Ext, Office.Phone2.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyStateCode, Office.Address.State);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyZip, Office.Address.PostalCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuranceCompanyZipExt, Office.Address.PostalCodeExtension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsurancePolicyNumber, PolicyNumber);
		}

		/// <summary>
		/// Reads the deductible amount as a decimal and the status as a string, in the same order
		/// WriteDeductibleXml writes them. Keep the two methods in step.
		/// </summary>
		internal void ReadDeductibleXml(XmlReader xmlReader) {
			Deductible = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagDeductible);
			DeductibleStatus = XmlUtility.ReadOptionalElement(xmlReader, tagDeductibleStatus);
		}

		/// <summary>
		/// Fills each member from the tag WriteInsuranceXml used for it, in the same sequence.
		/// Adding, removing or moving an element in one method requires the same change in the
		/// other. Nested values are assigned into the existing Agent and Office objects, so their
		/// readonly references never change.
		/// </summary>
		internal void ReadInsuranceXml(XmlReader xmlReader) {
			Agent.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentContactFirstName);
			Agent.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentContactLastName);
			Agent.Phone.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentContactPhone);
			Agent.Phone.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentContactPhoneExt);
			Agent.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentFax);
			Agent.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentFaxExt);
			AgentLicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceAgentLicenseNumber);
			Office.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyAddress1);
			Office.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyAddress2);
			// This is the only field in the insurance block parsed as a date. All the others here
			// are read as strings.
			AssignmentDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagInsuranceCompanyAssignmentDate);
			AssignmentNumber = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyAssignmentNumber);
			AssignmentType = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyAssignmentType);
			Office.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyCity);
			ClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyClaimNumber);
			Office.Contact.Email = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactEmail);
			Office.Contact.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactFirstName);
			Office.Contact.Title = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactJobTitle);
			Office.Contact.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactLastName);
			Office.Contact.Phone.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactPhone);
			Office.Contact.Phone.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyContactPhoneExt);
			Office.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyCountryCode);
			Office.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyFax);
			Office.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyFaxExt);
			CompanyCode = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyIdCode);
			CompanyName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyName);
			Office.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyPhone1);
			Office.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyPhone1_ext);
			Office.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyPhone2);
			Office.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyPhone2Ext);
			Office.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyStateCode);
			Office.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyZip);
			Office.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuranceCompanyZipExt);
			// PolicyNumber is read last, matching its last place in the writer.
			PolicyNumber = XmlUtility.ReadOptionalElement(xmlReader, tagInsurancePolicyNumber);
		}
	}
}
