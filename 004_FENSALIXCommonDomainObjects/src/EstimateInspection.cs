/*
 * Holds where and when an estimate's inspection takes place and moves those values to and from
 * flat XML elements. An instance owns one EstimateLocale for the address, fax and phones and one
 * EstimateContact for the person on site, plus a location code, its description and an optional
 * date. WriteXml emits nineteen sibling elements in ascending order of tag name. ReadXml fills the
 * same members from the same tags in the same sequence. Neither method opens or closes an
 * enclosing element, so the caller supplies it.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class EstimateInspection {
		/// <summary>
		/// Element names for the inspection block. Each is used once in WriteXml and once in
		/// ReadXml, so renaming a constant changes both directions at once and stops matching
		/// documents that use the old name.
		/// </summary>
		private const string tagInspectionDatetime = "inspection_datetime";
		private const string tagInspectionLocationAddress1 = "inspection_location_address1";
		private const string tagInspectionLocationAddress2 = "inspection_location_address2";
		private const string tagInspectionLocationCity = "inspection_location_city";
		private const string tagInspectionLocationCode = "inspection_location_code";
		private const string tagInspectionLocationCodeDescription = "inspection_location_code_description";
		private const string tagInspectionLocationContactEmail = "inspection_location_contact_email";
		private const string tagInspectionLocationContactFirstName = "inspection_location_contact_first_name";
		private const string tagInspectionLocationContactLastName = "inspection_location_contact_last_name";
		private const string tagInspectionLocationCountryCode = "inspection_location_country_code";
		private const string tagInspectionLocationFax = "inspection_location_fax";
		private const string tagInspectionLocationFaxExt = "inspection_location_fax_ext";
		private const string tagInspectionLocationPhone1 = "inspection_location_phone1";
		private const string tagInspectionlocationPhone1Ext = "inspection_location_phone1_ext";
		private const string tagInspectionLocationPhone2 = "inspection_location_phone2";
		private const string tagInspectionLocationPhone2Ext = "inspection_location_phone2_ext";
		private const string tagInspectionLocationStateCode = "inspection_location_state_code";
		private const string tagInspectionLocationZip = "inspection_location_zip";
		private const string tagInspectionLocationZipExt = "inspection_location_zip_ext";

		/// <summary>
		/// Created with the object and readonly, so Location is never null here. ReadXml assigns
		/// into its Address, Fax, Phone1 and Phone2 members rather than replacing the instance, so
		/// references held by callers stay valid.
		/// </summary>
		public readonly EstimateLocale Location = new EstimateLocale();
		/// <summary>
		/// The inspection contact is this separate object, not a contact inside Location. Only its
		/// Email, FirstName and LastName are serialized.
		/// </summary>
		public readonly EstimateContact Contact = new EstimateContact();
		private string _locationCode;
		private string _locationCodeDescription;
		/// <summary>
		/// Null means no inspection date is set. The nullable type leaves room for an absent date
		/// on both the write and the read side.
		/// </summary>
		private DateTime? _inspectionDate;

		public string LocationCode {
			get { return _locationCode; }
			set { _locationCode = value; }
		}

		public string LocationCodeDescription {
			get { return _locationCodeDescription; }
			set { _locationCodeDescription = value; }
		}

		public DateTime? InspectionDate {
			get { return _inspectionDate; }
			set { _inspectionDate = value; }
		}


		/// <summary>
		/// Emits the elements in ascending order of tag name, not in the order the constants are
		/// declared. Nested values are flattened: for example, Location.Address.State goes out
		/// under inspection_location_state_code and PostalCode under inspection_location_zip. Each
		/// call resolves its overload by argument type, so InspectionDate goes through the
		/// DateTime? overload and every other field through the string one.
		/// </summary>
		internal void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionDatetime, InspectionDate);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationAddress1, Location.Address.Address1);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationAddress2, Location.Address.Address2);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationCity, Location.Address.City);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationCode, LocationCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationCodeDescription, LocationCodeDescription);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationContactEmail, Contact.Email);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationContactFirstName, Contact.FirstName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationContactLastName, Contact.LastName);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationCountryCode, Location.Address.CountryCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationFax, Location.Fax.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationFaxExt, Location.Fax.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationPhone1, Location.Phone1.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionlocationPhone1Ext, Location.Phone1.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationPhone2, Location.Phone2.Number);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationPhone2Ext, Location.Phone2.Extension);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationStateCode, Location.Address.State);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationZip, Location.Address.PostalCode);
			XmlUtility.WriteOptionalElement(xmlWriter, tagInspectionLocationZipExt, Location.Address.PostalCodeExtension);
		}

		/// <summary>
		/// Mirrors WriteXml tag for tag and in the same order, so an element added, removed or
		/// moved in one method needs the matching change in the other. Values are assigned onto the
		/// existing Location and Contact objects. The date is read through the DateTime reader and
		/// every other field as a string.
		/// </summary>
		internal void ReadXml(XmlReader xmlReader) {
			InspectionDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagInspectionDatetime);
			Location.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationAddress1);
			Location.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationAddress2);
			Location.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationCity);
			LocationCode = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationCode);
			LocationCodeDescription = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationCodeDescription);
			Contact.Email = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationContactEmail);
			Contact.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationContactFirstName);
			Contact.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationContactLastName);
			Location.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationCountryCode);
			Location.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationFax);
			Location.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationFaxExt);
			Location.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationPhone1);
			Location.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionlocationPhone1Ext);
			Location.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationPhone2);
			Location.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationPhone2Ext);
			// The state_code element lands in Address.State and zip in PostalCode. Tag words and
			// member names differ here, so match fields by the constant, not by the name.
			Location.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationStateCode);
			Location.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationZip);
			Location.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagInspectionLocationZipExt);
		}
	}
}
