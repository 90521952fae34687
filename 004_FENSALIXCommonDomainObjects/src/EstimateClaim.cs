/*
 * Holds the claim and loss details of an estimate and moves them to and from flat XML elements.
 * Two pairs of internal methods split the data into a claim group and a loss group. The claim
 * group holds the catastrophe number, the customer type and the claim office's address, contact,
 * phone and fax parts. The loss group holds category, code, date, description and the theft flag.
 * Each Read method takes the same tags in the same order as its Write partner, and neither writes
 * nor consumes an enclosing element, so the caller places both groups inside its own parent
 * element and positions the reader before each call.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System;
  using System.Xml;
  using FENSALIX.Framework.Xml;

  /// <summary>
  /// Contains data related to the claim portion of the estimate.
  /// </summary>
  public sealed class EstimateClaim
  {
    #region Fields

    /// <summary>
    /// Readonly, so the reference to the office locale never changes. The reader methods fill its
    /// nested Address, Contact, Fax, Phone1 and Phone2 parts in place rather than replacing it, and
    /// both directions dereference those nested parts directly.
    /// </summary>
    public readonly EstimateLocale Office = new EstimateLocale();
    /// <summary>
    /// Nullable so that an estimate with no known loss date can hold null; ReadLossXml stores
    /// whatever the date helper returns.
    /// </summary>
    private DateTime? _lossDate;
    private string _lossCode;
    private string _lossCategory;
    private string _lossDescription;
    private string _catastropheNumber;
    private string _primaryCustomerType;
    /// <summary>
    /// Plain bool that defaults to false; it is the only value in this class that the XML code
    /// writes and reads through the required-element helpers.
    /// </summary>
    private bool _isLossDueToTheft;

    #endregion

    #region Properties
/// <summary>
/// Gets or sets the Loss Date
/// </summary>
    public DateTime? LossDate
    {
      get
      {
        return _lossDate;
      }
      // Accepts any value, including null, with no check.
      set
      {
        _lossDate = value;
      }
    }

/// <summary>
/// Gets or sets the Loss Code.
/// </summary>
    public string LossCode
    {
      get
      {
        return _lossCode;
      }
      set
      {
        _lossCode = value;
      }
    }
/// <summary>
/// Gets or sets the Loss Category
/// </summary>
    public string LossCategory
    {
      get
      {
        return _lossCategory;
      }
      set
      {
        _lossCategory = value;
      }
    }
/// <summary>
/// Gets or sets the Loss Description
/// </summary>
    public string LossDescription
    {
      get
      {
        return _lossDescription;
      }
      set
      {
        _lossDescription = value;
      }
    }
/// <summary>
/// Gets or sets the Catastrophe Number
/// </summary>
    public string CatastropheNumber
    {
      get
      {
        return _catastropheNumber;
      }
      set
      {
        _catastropheNumber = value;
      }
    }
/// <summary>
/// Gets or sets if Loss is Theft
/// </summary>
    public bool IsLossDueToTheft
    {
      get
      {
        return _isLossDueToTheft;
      }
      set
      {
        _isLossDueToTheft = value;
      }
    }

/// <summary>
/// Gets or sets the Primary Customer Type
/// </summary>
    public string PrimaryCustomerType
    {
      get
      {
        return _primaryCustomerType;
      }
      set
      {
        _primaryCustomerType = value;
      }
    }

    #endregion

    #region Methods

    #region Xml

    /// <summary>
    /// Writes the claim group as sibling elements at the writer's current position: the two
    /// claim-level values first, then the office fields. Element names do not always match property
    /// names: the office State goes out as claim_office_state_code, PostalCode as claim_office_zip
    /// and Contact.Title as claim_office_contact_job_title. Adding or moving a line here needs the
    /// same change in ReadClaimXml.
    /// </summary>
    internal void WriteClaimXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, tagCatastropheNumber, CatastropheNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, tagPrimaryCustomerType, PrimaryCustomerType);

      // From here the office elements run in alphabetical tag order, so values from the separate
      // Address, Contact, Fax and phone objects are interleaved by tag name rather than grouped by
      // object.
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeAddress1, Office.Address.Address1);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeAddress2, Office.Address.Address2);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeCity, Office.Address.City);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactEmail, Office.Contact.Email);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactFirstName, Office.Contact.FirstName);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactJobTitle, Office.Contact.Title);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactLastName, Office.Contact.LastName);
      // The contact's own phone is separate from the office's Phone1 and Phone2 further down.
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactPhone, Office.Contact.Phone.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeContactPhoneExt, Office.Contact.Phone.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeCountryCode, Office.Address.CountryCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeFax, Office.Fax.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeFaxExt, Office.Fax.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeId, Office.Identifier);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeName, Office.Name);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficePhone1, Office.Phone1.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficePhone1Ext, Office.Phone1.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficePhone2, Office.Phone2.Number);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficePhone2Ext, Office.Phone2.Extension);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeStateCode, Office.Address.State);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeZip, Office.Address.PostalCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagClaimOfficeZipExt, Office.Address.PostalCodeExtension);

    }

    /// <summary>
    /// Writes the loss group in alphabetical tag order. Only the theft flag goes through the
    /// required-element helper, so it is passed even when never set, carrying its default of false.
    /// </summary>
    internal void WriteLossXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, tagLossCategory, LossCategory);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLossCode, LossCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLossDate, LossDate);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLossDescription, LossDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLossIsDueToTheft, IsLossDueToTheft);
    }

    /// <summary>
    /// Reads the claim group in exactly the order WriteClaimXml writes it. Because an XmlReader
    /// moves forward only, swapping two lines in just one of the methods can leave the reader past
    /// an element it then looks for. Each value is assigned over the property or nested office
    /// field, so a reused instance has its values replaced, not merged.
    /// </summary>
    internal void ReadClaimXml(XmlReader xmlReader)
    {
      CatastropheNumber = XmlUtility.ReadOptionalElement(xmlReader, tagCatastropheNumber);
      PrimaryCustomerType = XmlUtility.ReadOptionalElement(xmlReader, tagPrimaryCustomerType);
      Office.Address.Address1 = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeAddress1);
      Office.Address.Address2 = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeAddress2);
      Office.Address.City = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeCity);
      Office.Contact.Email = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactEmail);
      Office.Contact.FirstName = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactFirstName);
      Office.Contact.Title = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactJobTitle);
      Office.Contact.LastName = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactLastName);
      Office.Contact.Phone.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactPhone);
      Office.Contact.Phone.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeContactPhoneExt);
      Office.Address.CountryCode = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeCountryCode);
      Office.Fax.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeFax);
      Office.Fax.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeFaxExt);
      Office.Identifier = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeId);
      Office.Name = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeName);
      Office.Phone1.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficePhone1);
      Office.Phone1.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficePhone1Ext);
      Office.Phone2.Number = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficePhone2);
      Office.Phone2.Extension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficePhone2Ext);
      Office.Address.State = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeStateCode);
      Office.Address.PostalCode = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeZip);
      Office.Address.PostalCodeExtension = XmlUtility.ReadOptionalElement(xmlReader, tagClaimOfficeZipExt);
    }

    /// <summary>
    /// Reads the loss group in WriteLossXml's order, with each value going through the helper that
    /// matches how it was written.
    /// </summary>
    internal void ReadLossXml(XmlReader xmlReader)
    {
      LossCategory = XmlUtility.ReadOptionalElement(xmlReader, tagLossCategory);
      LossCode = XmlUtility.ReadOptionalElement(xmlReader, tagLossCode);
      // The date comes back through the DateTime helper, so LossDate receives that helper's result
      // directly, null included.
      LossDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, tagLossDate);
      LossDescription = XmlUtility.ReadOptionalElement(xmlReader, tagLossDescription);
      // The theft flag uses the required Boolean helper; whatever happens when that element is
      // missing is decided inside the helper, not here.
      IsLossDueToTheft = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLossIsDueToTheft);
    }

    #region Xml Tags

    /// <summary>
    /// Element names shared by the write and read methods. Renaming one changes the XML format in
    /// both directions, so documents that use the old name would no longer match.
    /// </summary>
    private const string tagCatastropheNumber = "catastrophe_number";
    private const string tagPrimaryCustomerType = "primary_customer_type";
    private const string tagClaimOfficeAddress1 = "claim_office_address1";
    private const string tagClaimOfficeAddress2 = "claim_office_address2";
    private const string tagClaimOfficeCity = "claim_office_city";
    private const string tagClaimOfficeContactEmail = "claim_office_contact_email";
    private const string tagClaimOfficeContactFirstName = "claim_office_contact_first_name";
    private const string tagClaimOfficeContactJobTitle = "claim_office_contact_job_title";
    private const string tagClaimOfficeContactLastName = "claim_office_contact_last_name";
    private const string tagClaimOfficeContactPhone = "claim_office_contact_phone";
    private const string tagClaimOfficeContactPhoneExt = "claim_office_contact_phone_ext";
    private const string tagClaimOfficeCountryCode = "claim_office_country_code";
    private const string tagClaimOfficeFax = "claim_office_fax";
    private const string tagClaimOfficeFaxExt = "claim_office_fax_ext";
    private const string tagClaimOfficeId = "claim_office_id";
    private const string tagClaimOfficeName = "claim_office_name";
    private const string tagClaimOfficePhone1 = "claim_office_phone1";
    private const string tagClaimOfficePhone1Ext = "claim_office_phone1_ext";
    private const string tagClaimOfficePhone2 = "claim_office_phone2";
    private const string tagClaimOfficePhone2Ext = "claim_office_phone2_ext";
    private const string tagClaimOfficeStateCode = "claim_office_state_code";
    private const string tagClaimOfficeZip = "claim_office_zip";
    private const string tagClaimOfficeZipExt = "claim_office_zip_ext";
    /// <summary>
    /// The loss_ tags belong to WriteLossXml and ReadLossXml; everything above belongs to the claim
    /// group.
    /// </summary>
    private const string tagLossCategory = "loss_category";
    private const string tagLossCode = "loss_code";
    private const string tagLossDate = "loss_date";
    private const string tagLossDescription = "loss_description";
    private const string tagLossIsDueToTheft = "loss_is_due_to_theft";

    #endregion

    #endregion
    #endregion
  }
}
