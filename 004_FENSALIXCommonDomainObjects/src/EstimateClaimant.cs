/*
 * Adds XML mapping for the claimant party of an estimate on top of the party data inherited from
 * EstimateParty. WriteXml flattens the address, name, email, fax and two phones into claimant_
 * prefixed sibling elements in alphabetical tag order. ReadXml takes them back in that same order
 * into the inherited properties and their nested objects. No enclosing element is written or
 * consumed, so the caller supplies the parent element and positions the reader.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System.Xml;
  using FENSALIX.Framework.Xml;

  /// <summary>
  /// Contains data related to the claimant portion of the estimate.
  /// </summary>
  /// <remarks>
  /// The claimant is not the same as the Insured.
  /// </remarks>
  public sealed class EstimateClaimant : EstimateParty
  {
    #region Methods

    #region Xml

    /// <summary>
    /// The party's Name is written as claimant_company_name and Title as claimant_social_title.
    /// Every element goes through the optional helper, so this class marks none of the claimant's
    /// values as required.
    /// </summary>
    internal void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantAddress1, Address.Address1);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantAddress2, Address.Address2);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantCity, Address.City);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantCompanyName, Name);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantCountryCode, Address.CountryCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantEmail, Email);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantFax, Fax.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantFaxExt, Fax.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantFirstName, FirstName);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantLastName, LastName);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantPhone1, Phone1.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantPhone1Ext, Phone1.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantPhone2, Phone2.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantPhone2Ext, Phone2.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantSocialTitle, Title);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantStateCode, Address.State);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantZip, Address.PostalCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimantZipExt, Address.PostalCodeExtension);
    }

    /// <summary>
    /// Mirrors WriteXml line for line. A new field must be added at the same position in both
    /// methods so the forward-only XmlReader meets the tags in the order they were written.
    /// Assignments overwrite the inherited values, and the nested Address, Fax, Phone1 and Phone2
    /// objects are filled in place.
    /// </summary>
    internal void ReadXml(XmlReader xmlReader)
    {
      Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantAddress1);
      Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantAddress2);
      Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantCity);
      Name = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantCompanyName);
      Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantCountryCode);
      Email = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantEmail);
      Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantFax);
      Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantFaxExt);
      FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantFirstName);
      LastName = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantLastName);
      Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantPhone1);
      Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantPhone1Ext);
      Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantPhone2);
      Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantPhone2Ext);
      Title = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantSocialTitle);
      Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantStateCode);
      Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantZip);
      Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimantZipExt);
    }

    #region Xml Tags

    /// <summary>
    /// The claimant_ prefix keeps these names distinct from the estimator and claim office tags
    /// that carry the same kinds of values.
    /// </summary>
    private const string tagClaimantAddress1 = "claimant_address1";
    private const string tagClaimantAddress2 = "claimant_address2";
    private const string tagClaimantCity = "claimant_city";
    private const string tagClaimantCompanyName = "claimant_company_name";
    private const string tagClaimantCountryCode = "claimant_country_code";
    private const string tagClaimantEmail = "claimant_email";
    private const string tagClaimantFax = "claimant_fax";
    private const string tagClaimantFaxExt = "claimant_fax_ext";
    private const string tagClaimantFirstName = "claimant_first_name";
    private const string tagClaimantLastName = "claimant_last_name";
    private const string tagClaimantPhone1 = "claimant_phone1";
    private const string tagClaimantPhone1Ext = "claimant_phone1_ext";
    private const string tagClaimantPhone2 = "claimant_phone2";
    private const string tagClaimantPhone2Ext = "claimant_phone2_ext";
    private const string tagClaimantSocialTitle = "claimant_social_title";
    private const string tagClaimantStateCode = "claimant_state_code";
    private const string tagClaimantZip = "claimant_zip";
    private const string tagClaimantZipExt = "claimant_zip_ext";

    #endregion

    #endregion

    #endregion
  }
}
