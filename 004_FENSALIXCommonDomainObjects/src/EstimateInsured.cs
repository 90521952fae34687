/*
 * Maps the insured party's name, company name, social title, email, address, fax and two phones to
 * and from flat XML elements whose tags start with insured_. The data members are inherited
 * through EstimateParty; this class adds only the tag names and the two methods. WriteXml emits
 * eighteen elements in ascending order of tag name, and ReadXml reads the same tags in the same
 * order. Neither method opens or closes an enclosing element.
 */
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class EstimateInsured : EstimateParty {
		private const string tagInsuredAddress1 = "insured_address1";
		private const string tagInsuredAddress2 = "insured_address2";
		private const string tagInsuredCity = "insured_city";
		private const string tagInsuredCompanyName = "insured_company_name";
		private const string tagInsuredCountryCode = "insured_country_code";
		private const string tagInsuredEmail = "insured_email";
		private const string tagInsuredFax = "insured_fax";
		private const string tagInsuredFaxExt = "insured_fax_ext";
		private const string tagInsuredFirstName = "insured_first_name";
		private const string tagInsuredLastName = "insured_last_name";
		private const string tagInsuredPhone1 = "insured_phone1";
		private const string tagInsuredPhone1Ext = "insured_phone1_ext";
		private const string tagInsuredPhone2 = "insured_phone2";
		private const string tagInsuredPhone2Ext = "insured_phone2_ext";
		private const string tagInsuredSocialTitle = "insured_social_title";
		private const string tagInsuredStateCode = "insured_state_code";
		private const string tagInsuredZip = "insured_zip";
		private const string tagInsuredZipExt = "insured_zip_ext";


		/// <summary>
		/// Tags and member names differ in places: Name goes out as insured_company_name, Title as
		/// insured_social_title, Address.State as insured_state_code, and PostalCode as
		/// insured_zip. Sorting by tag puts company_name between city and country_code, which
		/// splits up the address fields.
		/// </summary>
		internal void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredAddress1, Address.Address1);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredAddress2, Address.Address2);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredCity, Address.City);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredCompanyName, Name);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredCountryCode, Address.CountryCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredEmail, Email);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredFax, Fax.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredFaxExt, Fax.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredFirstName, FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredLastName, LastName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredPhone1, Phone1.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredPhone1Ext, Phone1.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredPhone2, Phone2.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredPhone2Ext, Phone2.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredSocialTitle, Title);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredStateCode, Address.State);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredZip, Address.PostalCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInsuredZipExt, Address.PostalCodeExtension);
		}

		/// <summary>
		/// Assigns each inherited member from the tag WriteXml used for it, in the same sequence.
		/// Any element added, removed or moved in WriteXml needs the same change here. Every field
		/// is read as a string; unlike the inspection and insurance blocks, there is no date or
		/// decimal.
		/// </summary>
		internal void ReadXml(XmlReader xmlReader) {
			Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredAddress1);
			Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredAddress2);
			Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredCity);
			// The insured_company_name element fills Name, since the class has no separate company
			// field.
			Name = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredCompanyName);
			Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredCountryCode);
			Email = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredEmail);
			Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredFax);
			Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredFaxExt);
			FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredFirstName);
			LastName = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredLastName);
			Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredPhone1);
			Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredPhone1Ext);
			Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredPhone2);
			Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredPhone2Ext);
			Title = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredSocialTitle);
			Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredStateCode);
			Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredZip);
			Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagInsuredZipExt);
		}
	}
}
