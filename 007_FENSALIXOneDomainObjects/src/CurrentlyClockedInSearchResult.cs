/*
 * Holds one row of a currently-clocked-in search and converts it to and from XML in a
 * version-dependent layout. Much of the content is conditional: the labor account appears only
 * when set, the repair order fields may be missing, and the priority element exists only when a
 * repair order ID is present. ReadXml detects the labor account by checking the current element
 * name, and it decides about the priority from the repair order ID it has just read. Reads and
 * writes must therefore stay aligned step by step. The lengthy-session flag and clock-in time are
 * required, while the clock-out time and clocked hours are optional.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects {

  /// <summary>
  ///   Represents a currently clocked in search result.
  /// </summary>
  public sealed class CurrentlyClockedInSearchResult : XmlVersionConvertableBase {
    #region FIELDS

    /// <summary>
    /// Element names shared by ReadXml and WriteXml; changing one alters the XML format.
    /// </summary>
    private static class XmlTag {
      public const string Root = "currentlyClockedInSearchResult";
      public const string RepairOrderID = "repairOrderID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string IsLinked = "isLinked";
      public const string TeamID = "teamID";
      public const string TeamDisplayName = "teamDisplayName";
      public const string CustomerFirstName = "customerFirstName";
      public const string CustomerLastName = "customerLastName";
      public const string CustomerCompanyName = "customerCompanyName";
      public const string VehicleYear = "vehicleYear";
      public const string VehicleMake = "vehicleMake";
      public const string VehicleModel = "vehicleModel";
      public const string VehicleIn = "vehicleIn";
      public const string VehicleOut = "vehicleOut";
      public const string HatNumber = "hatNumber";
      public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
      public const string IsLengthySession = "isLengthySession";
      public const string ClockInDateTime = "clockInDateTime";
      public const string ClockOutDateTime = "clockOutDateTime";
      public const string ClockedHours = "clockedHours";
    }

    #endregion

    public AbstractWorker AbstractWorker { get; set; }
    /// <summary>
    /// WriteXml omits this element when LaborAccount is null, and ReadXml assigns it only when the
    /// element is present.
    /// </summary>
    public LaborAccount LaborAccount { get; set; }
    public int? TeamID { get; set; }
    public string TeamDisplayName { get; set; }

    /// <summary>
    /// Nullable, so a row may carry no repair order ID; whether it has a value also decides whether
    /// Priority is serialized.
    /// </summary>
    public long? RepairOrderID { get; set; }
    public string RepairOrderNumber { get; set; }
    public bool IsLinked { get; set; }

    /// <summary>
    /// Relevant only when RepairOrderID has a value; in that case WriteXml dereferences it, so it
    /// must then be non-null.
    /// </summary>
    public RepairOrderPriority Priority { get; set; }

    public string CustomerFirstName { get; set; }
    public string CustomerLastName { get; set; }
    public string CustomerCompanyName { get; set; }

    public short? VehicleYear { get; set; }
    public string VehicleMake { get; set; }
    public string VehicleModel { get; set; }

    public DateTime? VehicleIn { get; set; }
    public DateTime? VehicleOut { get; set; }

    public string HatNumber { get; set; }
    public string ServiceWriterDisplayName { get; set; }

    public bool IsLengthySession { get; set; }
    public DateTime ClockInDateTime { get; set; }
    /// <summary>
    /// The nullable clock-out time and hours pair with the optional element calls, unlike
    /// ClockInDateTime, which is required.
    /// </summary>
    public DateTime? ClockOutDateTime { get; set; }
    public decimal? ClockedHours { get; set; }

    

    /// <summary>
    /// Static root element name, usable without an instance.
    /// </summary>
    public static string XmlRootTag {
      get { return XmlTag.Root; }
    }

    public override string XmlTagRoot {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads the children in the order WriteXml writes them. Later steps depend on values read
    /// earlier, so the sequence cannot be rearranged freely.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader, int versionNumber) {
      AbstractWorker = new AbstractWorker().ReadFullXml(xmlReader) as AbstractWorker;

      // The account element is optional, so the reader checks whether the element it is on has the
      // LaborAccount root name. If not, LaborAccount keeps its current value and reading moves on
      // to the team fields.
      if (xmlReader.Name == LaborAccount.XmlRootTag) {
        LaborAccount = new LaborAccount().ReadFullXml(xmlReader, versionNumber) as LaborAccount;
      }

      TeamID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.TeamID);
      TeamDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.TeamDisplayName);

      RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);

      RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);

      // IsLinked is required from version 13 on, matching WriteXml, even when no repair order is
      // present.
      if (versionNumber >= (short)SoftwareComponentVersion.Version13) {
        IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      }

      // Priority is read only when a repair order ID was found just above, mirroring the writer's
      // test. For example, a row with no repair order ID has no priority element, so the next
      // element read is the customer first name.
      if (RepairOrderID.HasValue) {
        Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;
      }

      CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
      CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
      CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);

      VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
      VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
      VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

      VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
      VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);

      HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
      ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);

      // The lengthy-session flag and clock-in time use the required readers; the clock-out time
      // and clocked hours may be absent.
      IsLengthySession = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLengthySession);
      ClockInDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ClockInDateTime);
      ClockOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClockOutDateTime);
      ClockedHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ClockedHours);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber) {
      AbstractWorker.WriteFullXml(xmlWriter);

      // Writing the account only when it is set is what lets the reader's name check skip it.
      if (LaborAccount != null) {
        LaborAccount.WriteFullXml(xmlWriter, versionNumber);
      }

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamID, TeamID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TeamDisplayName, TeamDisplayName);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);

      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);

      // Priority is written exactly when RepairOrderID has a value, the same condition ReadXml
      // tests, so both sides agree on whether the element exists.
      if (RepairOrderID.HasValue) {
        Priority.WriteFullXml(xmlWriter);
      }

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLengthySession, IsLengthySession);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ClockInDateTime, ClockInDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClockOutDateTime, ClockOutDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClockedHours, ClockedHours);
    }

  }

}
