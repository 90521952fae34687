using System;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Request message for sending data to update a customer visit's
  /// summary information about repairs (e.g. repairs started date and time)
  /// </summary>
  /// <remarks>Because there are some properties that can be null to represent
  /// the case where no value is being requested for update, these
  /// must be "custom" elements on this message, as CustomerVisitRepairSummary 
  /// doesn't allow nulls</remarks>
  public sealed class MT2470Request : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mt2470Request";

      public const string CustomerVisitID = "customerVisitID";

      public const string PhaseID = "phaseID";
      public const string PhaseDuration = "phaseDuration";
      public const string IsPhaseComplete = "isPhaseComplete";

      public const string VehicleInID = "vehicleInID";
      public const string VehicleInDateTime = "vehicleInDateTime";
      public const string IsVehicleIn = "isVehicleIn";

      public const string RepairStartedID = "repairStartedID";
      public const string RepairStartedDateTime = "repairStartedDateTime";
      public const string IsRepairStarted = "isRepairStarted";

      public const string RepairCompletedID = "repairCompletedID";
      public const string RepairCompletedDateTime = "repairCompletedDateTime";
      public const string IsRepairCompleted = "isRepairCompleted";

      public const string VehicleOutID = "vehicleOutID";
      public const string VehicleOutDateTime = "vehicleOutDateTime";
      public const string IsVehicleOut = "isVehicleOut";    
  
      public const string RepairsCompletedChangeReasonType =
        "repairsCompletedChangeReasonType";
      public const string RepairsCompletedChangeReasonNotes =
        "repairsCompletedChangeReasonNotes";
    }

    /// <summary>
    /// Gets or sets Customer Visit Id
    /// </summary>
    public long CustomerVisitID
    {
      get;
      set;
    }

    /// <summary>
    /// Null means no phase change is requested; the same rule holds for every nullable milestone
    /// property below, which is why these are kept here and not on CustomerVisitRepairSummary.
    /// </summary>
    public long? PhaseID { get; set; }

    public decimal? PhaseDuration
    {
      get; set;
    }

    public bool? IsPhaseComplete
    {
      get; set;
    }

    public long? VehicleInID { get; set; }


    public DateTime? VehicleInDateTime
    {
      get; set;
    }

    /// <summary>
    /// Each milestone has an ID, a date and time, and an Is flag; the three are read and written as
    /// separate optional elements, so any of them may arrive without the others.
    /// </summary>
    public bool? IsVehicleIn
    {
      get;  set;
    }

    /// <summary>Gets or sets the Repair Started Id</summary>
    public long? RepairStartedID
    {
      get;
      set;
    }

    /// <summary>Gets or sets the Repair Started DateTime</summary>
    public DateTime? RepairStartedDateTime
    {
      get;
      set;
    }

    /// <summary>Gets or sets whether Repair started will be sent</summary>
    public bool? IsRepairStarted
    {
      get;
      set;
    }

    /// <summary>Gets or sets the Repair Completed Id</summary>
    public long? RepairCompletedID
    {
      get;
      set;
    }

    /// <summary>Gets or sets the Repair Completed DateTime</summary>
    public DateTime? RepairCompletedDateTime
    {
      get;
      set;
    }

    /// <summary>Gets or sets whether Repair Completed will be sent</summary>
    public bool? IsRepairCompleted
    {
      get;
      set;
    }

    /// <summary>Gets or sets the Vehicle Out Id</summary>
    public long? VehicleOutID
    {
      get;
      set;
    }

    /// <summary>Gets or sets the Vehicle Out DateTime</summary>
    public DateTime? VehicleOutDateTime
    {
      get;
      set;
    }

    /// <summary>Gets or sets whether Vehicle Out will be sent</summary>
    public bool? IsVehicleOut
    {
      get;
      set;
    }

    /// <summary> Gets or sets repair type in which operator requests to change repairs completed time.</summary>
    public RepairsCompletedChangeReasonType? RepairsCompletedChangeReasonType { get; set; }

    /// <summary> Gets or sets notes on why the operator requests to change repairs completed time.</summary>
    public string RepairsCompletedChangeReasonNotes { get; set; }    

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
    /// <summary>
    /// Populates this object with data from the passed in xml.
    /// </summary>
    /// <param name="xmlReader">The xml that was sent</param>
    /// <param name="versionNumber">The version number to get the data from.</param>
    public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
    {
      // Read in the same fixed order that WriteXml writes, since each element is read in sequence;
      // reordering either method alone breaks round trips with existing senders.
      CustomerVisitID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);

      PhaseID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PhaseID);
      PhaseDuration = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.PhaseDuration);
      IsPhaseComplete = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsPhaseComplete);

      VehicleInID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VehicleInID);
      VehicleInDateTime =
        XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
      IsVehicleIn =
        XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleIn);

      RepairStartedID =
        XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairStartedID);
      RepairStartedDateTime =
        XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairStartedDateTime);
      IsRepairStarted =
        XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairStarted);

      RepairCompletedID =
        XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairCompletedID);
      RepairCompletedDateTime =
        XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.RepairCompletedDateTime);
      IsRepairCompleted =
        XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairCompleted);

      VehicleOutID =
        XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VehicleOutID);
      VehicleOutDateTime =
        XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);
      IsVehicleOut =
        XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleOut);

      // The enum is carried by its name, not its number, so renaming a
      // RepairsCompletedChangeReasonType member changes what existing messages can be read as.
      RepairsCompletedChangeReasonType =
        XmlUtility.ReadOptionalElementAsEnumName<RepairsCompletedChangeReasonType>(xmlReader, XmlTag.RepairsCompletedChangeReasonType);
      // Notes stay null when the element is absent, so an absent element and an empty string can
      // reach the handler as different values.
      RepairsCompletedChangeReasonNotes =
        XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairsCompletedChangeReasonNotes);
    }

    /// <summary>
    /// Writes out the specified data object to the xml writer.
    /// </summary>
    /// <param name="xmlWriter">The xmlWriter to write to</param>
    /// <param name="versionNumber">The version of the xml to write out</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      // CustomerVisitID is the only required element; every other element is written only when its
      // value is set.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);

      // Phase fields come first, then vehicle in, repair started, repair completed, vehicle out
      // and the change reason, matching the order ReadXml expects.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PhaseID, PhaseID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PhaseDuration, PhaseDuration);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsPhaseComplete, IsPhaseComplete);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInID, VehicleInID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, IsVehicleIn);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedID, RepairStartedID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedDateTime, RepairStartedDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairStarted, IsRepairStarted);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedID, RepairCompletedID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedDateTime, RepairCompletedDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairCompleted, IsRepairCompleted);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutID, VehicleOutID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, IsVehicleOut);

      // Written as the enum name so the receiving side can parse it with
      // ReadOptionalElementAsEnumName.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonType, RepairsCompletedChangeReasonType);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairsCompletedChangeReasonNotes, RepairsCompletedChangeReasonNotes);
    }
  }
}
