/*
 * Models the account a user acts under as a company, a location or a single location, each
 * reporting a level and a profile type. UserProfile holds the shared identifiers, names and city,
 * set through its protected constructor. Its Is... properties test the value returned by the
 * abstract ProfileType() on every call. Subclasses either map their own CompanyType or
 * LocationType through a switch or return a fixed type, so the answers change whenever those type
 * properties are reassigned.
 */
using FENSALIX.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
  public abstract class UserProfile
  {
    public enum ProfileLevelEnum
    {
      CompanyLevel,
      LocationLevel,
      SingleLocationLevel
    }

    public enum ProfileTypeEnum
    {
      /// <summary>
      /// The descriptions are display texts. MsoRepairFacility and SingleShopRepairFacility share
      /// "Repair Facility", so the text alone cannot tell them apart.
      /// </summary>
      [Description("Insurance Company")]
      InsuranceCompany,
      [Description("Claim Office")]
      ClaimOffice,
      [Description("Independent Appraiser Company")]
      IndependentAppraiser,
      [Description("Independent Appraiser Office")]
      IndependentAppraiserOffice,
      [Description("Repairer")]
      MsoRepairer,
      [Description("Repair Facility")]
      MsoRepairFacility,
      [Description("Repair Facility")]
      SingleShopRepairFacility,
      [Description("Contract Customer")]
      ContractCustomer
    }

    #region Public Properties

    public abstract ProfileLevelEnum ProfileLevel();

    public abstract ProfileTypeEnum ProfileType();

    /// <summary>
    /// ProfileId, ProfileCode, ownerId, ParentCode and ParentName have private setters and are
    /// fixed by the constructor. ProfileName and ProfileCity can be changed afterwards.
    /// </summary>
    public string ProfileId { get; private set; }

    public string ProfileCode { get; private set; }
    public string ownerId { get; private set; }

    public string ProfileName { get; set; }

    public string ProfileCity { get; set; }

    public string ParentCode { get; private set; }

    public string ParentName { get; private set; }

    /// <summary>
    /// Not set by the constructor, so it is null until a caller assigns it.
    /// </summary>
    public ICollection<object> ProfileList { get; set; }

    #endregion


    #region Protected Constructors

    /// <summary>
    /// Stores the values as given, with no null checks or trimming.
    /// </summary>
    protected UserProfile(string profileId, string profileCode, string profileName,
      string parentCode, string parentName, string city, string profileOwnerId)
    {
      ProfileId = profileId;
      ProfileCode = profileCode;
      ProfileName = profileName;
      ParentCode = parentCode;
      ParentName = parentName;
      ProfileCity = city;
      ownerId = profileOwnerId;
    }

    #endregion


    #region Public Methods

    public bool IsInsuranceCompany
    {
      get { return (ProfileType() == ProfileTypeEnum.InsuranceCompany); }
    }

    public bool IsClaimOffice
    {
      get { return (ProfileType() == ProfileTypeEnum.ClaimOffice); }
    }

    public bool IsIndependentAppraiser
    {
      get { return (ProfileType() == ProfileTypeEnum.IndependentAppraiser); }
    }

    public bool IsIndependentAppraiserOffice
    {
      get { return (ProfileType() == ProfileTypeEnum.IndependentAppraiserOffice); }
    }

    public bool IsMsoRepairer
    {
      get { return (ProfileType() == ProfileTypeEnum.MsoRepairer); }
    }

    public bool IsSingleShopRepairFacility
    {
      get { return (ProfileType() == ProfileTypeEnum.SingleShopRepairFacility); }
    }

    /// <summary>
    /// True for both MsoRepairer and SingleShopRepairFacility.
    /// </summary>
    public bool IsRepairer
    {
      get { return (ProfileType() == ProfileTypeEnum.MsoRepairer || ProfileType() == ProfileTypeEnum.SingleShopRepairFacility); }
    }

    public bool IsMsoRepairFacility
    {
      get { return (ProfileType() == ProfileTypeEnum.MsoRepairFacility); }
    }

    public bool IsRepairFacility
    {
      // True for MsoRepairFacility or SingleShopRepairFacility, so a single-shop profile answers
      // true here and in IsRepairer.
      get { return (ProfileType() == ProfileTypeEnum.MsoRepairFacility || ProfileType() == ProfileTypeEnum.SingleShopRepairFacility); }
    }

    public bool IsContractCustomer
    {
      get { return (ProfileType() == ProfileTypeEnum.ContractCustomer); }
    }

    #endregion
  }

  public class CompanyProfile : UserProfile
  {
    public enum CompanyTypeEnum
    {
      InsuranceCompany,
      IndependentAppraiser,
      MsoRepairer
    }

    #region Public Properties
    public CompanyTypeEnum CompanyType { get; set; }
    #endregion

    #region Public Constructors

    /// <summary>
    /// Company profiles have no parent, so the parent code and name are null and the owner ID is
    /// empty.
    /// </summary>
    public CompanyProfile(string profileId, string companyCode, string companyName,
      CompanyTypeEnum companyType, string city)
      : base(profileId, companyCode, companyName, null, null, city, String.Empty)
    {
      this.CompanyType = companyType;
    }

    #endregion

    #region UserProfile implementation
    public override ProfileLevelEnum ProfileLevel()
    {
      return ProfileLevelEnum.CompanyLevel;
    }

    public override ProfileTypeEnum ProfileType()
    {
      // Maps CompanyType onto the shared profile type. A value outside the three named members,
      // such as a cast integer, throws FENSALIXEnumSwitchException.
      switch (this.CompanyType)
      {
        case CompanyTypeEnum.InsuranceCompany:
          return ProfileTypeEnum.InsuranceCompany;
        case CompanyTypeEnum.IndependentAppraiser:
          return ProfileTypeEnum.IndependentAppraiser;
        case CompanyTypeEnum.MsoRepairer:
          return ProfileTypeEnum.MsoRepairer;
        default:
          throw new FENSALIXEnumSwitchException(this.CompanyType);
      }
    }
    #endregion

  }

  // ------------------------------------------------------
  public class LocationProfile : UserProfile
  {
    /// <summary>
    /// MsoRepairerFacility maps to ProfileTypeEnum.MsoRepairFacility; the other three map to the
    /// types of the same name.
    /// </summary>
    public enum LocationTypeEnum
    {
      ClaimOffice,
      IndependentAppraiserOffice,
      MsoRepairerFacility,
      ContractCustomer
    }
    /// <summary>
    /// Not set by the constructor; callers assign it.
    /// </summary>
    public string LocationId { get; set; }
    public LocationTypeEnum LocationType { get; set; }

    public override ProfileLevelEnum ProfileLevel()
    {
      return ProfileLevelEnum.LocationLevel;
    }

    public override ProfileTypeEnum ProfileType()
    {
      // An undefined LocationType value, such as a cast integer, throws
      // FENSALIXEnumSwitchException.
      switch (LocationType)
      {
        case LocationTypeEnum.ClaimOffice:
          return ProfileTypeEnum.ClaimOffice;
        case LocationTypeEnum.IndependentAppraiserOffice:
          return ProfileTypeEnum.IndependentAppraiserOffice;
        case LocationTypeEnum.MsoRepairerFacility:
          return ProfileTypeEnum.MsoRepairFacility;
        case LocationTypeEnum.ContractCustomer:
          return ProfileTypeEnum.ContractCustomer;
        default:
          throw new FENSALIXEnumSwitchException(LocationType);
      }
    }

    public LocationProfile(string profileId, string locationCode, string locationName, string parentCode, string parentName,
      LocationTypeEnum locationType, string city, string profileOwnerId)
      : base(profileId, locationCode, locationName, parentCode, parentName, city, profileOwnerId)
    {
      LocationType = locationType;
    }
  }

  // ------------------------------------------------------
  public class SingleLocationProfile : UserProfile
  {
    public override ProfileLevelEnum ProfileLevel()
    {
      return ProfileLevelEnum.LocationLevel;
    }

    public override ProfileTypeEnum ProfileType()
    {
      // Fixed type, so IsRepairer, IsRepairFacility and IsSingleShopRepairFacility are all true
      // for this profile, and its level is LocationLevel.
      return ProfileTypeEnum.SingleShopRepairFacility;
    }

    /// <summary>
    /// No parent, so the parent code and name are passed as null.
    /// </summary>
    public SingleLocationProfile(string profileId, string locationCode, string locationName, string city, string profileOwnerId)
      : base(profileId, locationCode, locationName, null, null, city, profileOwnerId)
    {
    }
  }

  // ------------------------------------------------------
  public class SingleLocationIAProfile : UserProfile
  {
    public override ProfileLevelEnum ProfileLevel()
    {
      return ProfileLevelEnum.LocationLevel;
    }

    public override ProfileTypeEnum ProfileType()
    {
      // Reports the same IndependentAppraiser type as a company-level appraiser, but at
      // LocationLevel. IsIndependentAppraiser is true for it and IsIndependentAppraiserOffice is
      // false.
      return ProfileTypeEnum.IndependentAppraiser;
    }

    /// <summary>
    /// No parent, so the parent code and name are passed as null.
    /// </summary>
    public SingleLocationIAProfile(string profileId, string locationCode, string locationName, string city, string profileOwnerId)
      : base(profileId, locationCode, locationName, null, null, city, profileOwnerId)
    {
    }
  }
}
