using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Used to fill a collection of <see cref="FENSALIX.One.DomainObjects.AccountingSession"/>
  /// </summary>
  public class AccountingSessionSearchCriteria : FENSALIX.Framework.XmlConvertableBase
  {
    #region Xml Constants

    // Do not change: used to define message schema
    private class XmlTag
    {
      public const string Root = "accountingSessionSearchCriteria";
      public const string RepairFacilityID = "repairFacilityID";
      public const string AccountingPackageType = "accountingPackageType";
      public const string GroupName = "groupName";
      public const string RunDate = "runDate";
    }

    #endregion
    #region Class Data
    // Do not change: used to define message schema

    private Nullable<Int32> _repairFacilityID;
    /// <summary>
    /// Every field is nullable, and null means the criterion is not applied and the element is left
    /// out of the message.
    /// </summary>
    private Nullable<AccountingPackageType> _accountingPackageType;
    private String _groupName;
    private Nullable<DateTime> _runDate;

    #endregion

    #region Public Interface

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Nullable<Int32> RepairFacilityID
    {
      get { return _repairFacilityID;}
      set { _repairFacilityID = value;}
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Nullable<AccountingPackageType> AccountingPackageType
    {
      get { return _accountingPackageType; }
      set { _accountingPackageType = value; ; }
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public String GroupName
    {
      get { return _groupName; }
      set { _groupName = value; }
    }

    /// <summary>
    /// Do not change: used to define public schema
    /// </summary>
    public Nullable<DateTime> RunDate
    {
      get { return _runDate; }
      set { _runDate = value; }
    }

    #region FENSALIX.Framework.XmlConvertableBase Implementation

    /// <summary>
    /// The root XML tag
    /// </summary>
    public override string XmlTagRoot
    {
      get
      {
        return XmlTag.Root;
      }
    }

    /// <summary>
    /// Provides the functionality for importing the data from an XML element.
    /// </summary>
    /// <param name="xmlReader">The <see cref="System.Xml.XmlReader"/>.</param>
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      // All four elements are optional. A missing element reads back as null, and order must still
      // match WriteXml.
      RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
      // The package type travels as its integer ID, which is why WriteXml casts it to int?.
      AccountingPackageType = XmlUtility.ReadOptionalElementAsEnumID<AccountingPackageType>(xmlReader, XmlTag.AccountingPackageType);
      GroupName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.GroupName);
      RunDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RunDate);
    }

    /// <summary>
    /// Provides the functionality for exporting the data to an existing XML element.
    /// </summary>
    /// <param name="xmlWriter">The <see cref="System.Xml.XmlWriter"/>.</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
      // The cast writes the enum's numeric value rather than its name, matching the ID read in
      // ReadXml.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingPackageType, (int?) AccountingPackageType);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.GroupName, GroupName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RunDate, RunDate);
    }

    #endregion
    #endregion
  }
}
