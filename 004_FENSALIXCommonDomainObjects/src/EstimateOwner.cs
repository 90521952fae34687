/*
 * Maps the owner's name, contact and address values, held in properties inherited from
 * EstimateParty, to and from a flat run of owner_* XML elements. WriteXml emits one optional
 * element per value. ReadXml fills the same properties back from the same tags in the same order.
 * The tag constants and both methods form one mapping, so a change to one of them has to be made
 * in the others. The methods open and close no wrapping element of their own; the caller positions
 * the writer or reader and supplies the surrounding structure.
 */
using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Holds owner information
    /// </summary>
    public sealed class EstimateOwner : EstimateParty
    {
        #region constants

        // XML tags
        private const string tagOwnerAddress1 = "owner_address1";
        /// <summary>
        /// The string values, not the constant names, are the element names that appear in the XML.
        /// </summary>
        private const string tagOwnerAddress2 = "owner_address2";
        private const string tagOwnerCity = "owner_city";
        private const string tagOwnerCompanyName = "owner_company_name";
        private const string tagOwnerCountryCode = "owner_country_code";
        private const string tagOwnerEmail = "owner_email";
        private const string tagOwnerFax = "owner_fax";
        private const string tagOwnerFaxExt = "owner_fax_ext";
        private const string tagOwnerFirstName = "owner_first_name";
        private const string tagOwnerLastName = "owner_last_name";
        private const string tagOwnerPhone1 = "owner_phone1";
        private const string tagOwnerPhone1Ext = "owner_phone1_ext";
        private const string tagOwnerPhone2 = "owner_phone2";
        private const string tagOwnerPhone2Ext = "owner_phone2_ext";
        private const string tagOwnerSocialTitle = "owner_social_title";
        private const string tagOwnerStateCode = "owner_state_code";
        private const string tagOwnerZip = "owner_zip";
        private const string tagOwnerZipExt = "owner_zip_ext";

        #endregion

        #region constructors


        #endregion

        #region internal methods

        /// <summary>
        /// Writes the eighteen owner elements in alphabetical tag order, reading through the
        /// inherited Address, Fax, Phone1 and Phone2 objects for most of the values.
        /// </summary>
        internal void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerAddress1, this.Address.Address1);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerAddress2, this.Address.Address2);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerCity, this.Address.City);
            // The inherited Name property travels as owner_company_name.
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerCompanyName, this.Name);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerCountryCode, this.Address.CountryCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerEmail, this.Email);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerFax, this.Fax.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerFaxExt, this.Fax.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerFirstName, this.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerLastName, this.LastName);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerPhone1, this.Phone1.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerPhone1Ext, this.Phone1.Extension);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerPhone2, this.Phone2.Number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerPhone2Ext, this.Phone2.Extension);
            // Title is written under the social title tag, and Address.State under state_code
            // further down.
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerSocialTitle, this.Title);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerStateCode, this.Address.State);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerZip, this.Address.PostalCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagOwnerZipExt, this.Address.PostalCodeExtension);
        }

        /// <summary>
        /// Reads the elements in the order WriteXml writes them; XmlReader only moves forward, so
        /// the two lists must stay in step. Values are assigned into the existing Address, Fax,
        /// Phone1 and Phone2 objects rather than replacing them, so those objects must exist before
        /// this runs.
        /// </summary>
        internal void ReadXml(XmlReader xmlReader)
        {
            this.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerAddress1);
            this.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerAddress2);
            this.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerCity);
            // owner_company_name fills Name, the reverse of the mapping used when writing.
            this.Name = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerCompanyName);
            this.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerCountryCode);
            this.Email = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerEmail);
            this.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerFax);
            this.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerFaxExt);
            this.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerFirstName);
            this.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerLastName);
            this.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerPhone1);
            this.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerPhone1Ext);
            this.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerPhone2);
            this.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerPhone2Ext);
            this.Title = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerSocialTitle);
            this.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerStateCode);
            this.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerZip);
            this.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagOwnerZipExt);
        }
        #endregion
    }
}
