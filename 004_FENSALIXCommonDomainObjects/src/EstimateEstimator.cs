/*
 * Describes the estimator party of an estimate, adding a company code, license number and file
 * number to the party data inherited from EstimateParty, and maps all of it to estimator_ prefixed
 * XML elements. WriteXml emits the values as sibling elements in alphabetical tag order, and
 * ReadXml reads them back in the same order. ReadXml assigns both the new properties and the
 * inherited ones, including the nested address, fax and phone objects. Neither method writes or
 * reads an enclosing element, so the caller owns the parent element and the reader's position.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System.Xml;
  using FENSALIX.Framework.Xml;

  /// <summary>
  /// Contains data related to the estimator portion of the estimate. (Often an auto repair shop)
  /// </summary>
  public sealed class EstimateEstimator : EstimateParty
  {
    #region Fields

    /// <summary>
    /// Three plain fields behind pass-through properties; no format check is applied, so any
    /// string, including null, is stored as given.
    /// </summary>
    private string _companyCode;
    private string _licenseNumber;
    private string _fileNumber;

    #endregion

    #region Properties
/// <summary>
/// Gets or sets the company code, or CompanyIdCode
/// </summary>
    public string CompanyCode
    {
      get
      {
        return _companyCode;
      }
      set
      {
        _companyCode = value;
      }
    }

/// <summary>
/// Gets or sets the license number
/// </summary>
    public string LicenseNumber
    {
      get
      {
        return _licenseNumber;
      }
      set
      {
        _licenseNumber = value;
      }
    }

/// <summary>
/// Gets or sets the file number
/// </summary>
    public string FileNumber
    {
      get
      {
        return _fileNumber;
      }
      set
      {
        _fileNumber = value;
      }
    }
    #endregion

    #region Methods
    #region XML

    /// <summary>
    /// CompanyCode goes out as estimator_company_id_code and Name as estimator_company_name, two
    /// adjacent tags that are easy to confuse. Unlike the claimant mapping, no social-title element
    /// is written, so the inherited Title does not appear in this group. All elements use the
    /// optional helper.
    /// </summary>
    internal void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorAddress1, Address.Address1);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorAddress2, Address.Address2);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorCity, Address.City);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorCompanyIdCode, CompanyCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorCompanyName, Name);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorCountryCode, Address.CountryCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorEmail, Email);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorFax, Fax.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorFaxExt, Fax.Extension);
      // The three estimator-only values sit among the inherited ones by tag name: file number
      // after the fax extension, license number after the last name.
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorFileNumber, FileNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorFirstName, FirstName);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorLastName, LastName);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorLicenseNumber, LicenseNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorPhone1, Phone1.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorPhone1Ext, Phone1.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorPhone2, Phone2.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorPhone2Ext, Phone2.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorStateCode, Address.State);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorZip, Address.PostalCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimatorZipExt, Address.PostalCodeExtension);
    }

    /// <summary>
    /// Same order as WriteXml, tag for tag. Adding an element means inserting it at the matching
    /// position in both methods, since the forward-only XmlReader expects the tags as written.
    /// Title is not read, so it keeps whatever value the instance already had.
    /// </summary>
    internal void ReadXml(XmlReader xmlReader)
    {
      Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorAddress1);
      Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorAddress2);
      Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorCity);
      CompanyCode = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorCompanyIdCode);
      Name = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorCompanyName);
      Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorCountryCode);
      Email = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorEmail);
      Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorFax);
      Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorFaxExt);
      FileNumber = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorFileNumber);
      FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorFirstName);
      LastName = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorLastName);
      LicenseNumber = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorLicenseNumber);
      Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorPhone1);
      Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorPhone1Ext);
      Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorPhone2);
      Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorPhone2Ext);
      Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorStateCode);
      Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorZip);
      Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagEstimatorZipExt);
    }

    #region Xml Tags

    /// <summary>
    /// Tag names shared by both methods; changing one renames the element both in written output
    /// and in what ReadXml looks for.
    /// </summary>
    private const string tagEstimatorAddress1 = "estimator_address1";
    private const string tagEstimatorAddress2 = "estimator_address2";
    private const string tagEstimatorCity = "estimator_city";
    private const string tagEstimatorCompanyIdCode = "estimator_company_id_code";
    private const string tagEstimatorCompanyName = "estimator_company_name";
    private const string tagEstimatorCountryCode = "estimator_country_code";
    private const string tagEstimatorEmail = "estimator_email";
    private const string tagEstimatorFax = "estimator_fax";
    private const string tagEstimatorFaxExt = "estimator_fax_ext";
    private const string tagEstimatorFileNumber = "estimator_file_number";
    private const string tagEstimatorFirstName = "estimator_first_name";
    private const string tagEstimatorLastName = "estimator_last_name";
    private const string tagEstimatorLicenseNumber = "estimator_license_number";
    private const string tagEstimatorPhone1 = "estimator_phone1";
    private const string tagEstimatorPhone1Ext = "estimator_phone1_ext";
    private const string tagEstimatorPhone2 = "estimator_phone2";
    private const string tagEstimatorPhone2Ext = "estimator_phone2_ext";
    private const string tagEstimatorStateCode = "estimator_state_code";
    private const string tagEstimatorZip = "estimator_zip";
    private const string tagEstimatorZipExt = "estimator_zip_ext";

    #endregion

    #endregion

    #endregion
  }
}
