/*
 * Carries a repair-progress update for one customer visit as versioned XML. The customer visit ID
 * is the only required value. Phase, vehicle-in, repair-started, repair-completed and vehicle-out
 * groups may each be left null, along with a reason type and notes for changing the completed
 * time. It holds the same elements as MT2470Request, in the same order, followed by a repairPhases
 * collection. WriteXml emits each property under its XmlTag name and ReadXml reads them back in
 * that same sequence, so the two methods have to change together. The versionNumber argument only
 * reaches the repair-phase collection converter, so the scalar elements are handled the same way
 * for every version.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Each group of ID, date-time and flag properties maps to three consecutive elements. The
  /// nullable types let an unset value be told apart from false, zero or DateTime.MinValue, and
  /// WriteOptionalElement is handed the nullable value as it is.
  /// </summary>
  public sealed class MT2471Request : XmlVersionConvertableBase
  {
    /// <summary>
    /// Element names shared by ReadXml and WriteXml; renaming a constant changes the wire format on
    /// both sides, so sender and receiver must agree on it.
    /// </summary>
    private static class XmlTag
    {
      public const string Root = "mt2471Request";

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

      // can be included optionally
      public const string RepairPhases = "repairPhases";
    }

    /// <summary>
    /// Not nullable, so it is always written; a default-constructed request sends 0 unless this is
    /// set.
    /// </summary>
    public long CustomerVisitID
    {
      get;
      set;
    }

    /// <summary>
    /// Readonly field, so the list instance itself is fixed and starts empty. Callers add phases to
    /// it, and ReadXml hands this same list to the collection converter instead of replacing it.
    /// </summary>
    public readonly List<CustomerVisitRepairPhase> RepairPhases =
      new List<CustomerVisitRepairPhase>();

    /// <summary>
    /// Phase to which repair phases apply
    /// </summary>
    public long? PhaseID
    {
      get;
      set;
    }

    public long? VehicleInID
    {
      get;
      set;
    }

    public decimal? PhaseDuration
    {
      get;
      set;
    }

    public bool? IsPhaseComplete
    {
      get;
      set;
    }

    public DateTime? VehicleInDateTime
    {
      get;
      set;
    }

    public bool? IsVehicleIn
    {
      get;
      set;
    }

    public long? RepairStartedID
    {
      get;
      set;
    }

    public DateTime? RepairStartedDateTime
    {
      get;
      set;
    }

    public bool? IsRepairStarted
    {
      get;
      set;
    }

    public long? RepairCompletedID
    {
      get;
      set;
    }

    public DateTime? RepairCompletedDateTime
    {
      get;
      set;
    }

    public bool? IsRepairCompleted
    {
      get;
      set;
    }

    public long? VehicleOutID
    {
      get;
      set;
    }

    public DateTime? VehicleOutDateTime
    {
      get;
      set;
    }

    public bool? IsVehicleOut
    {
      get;
      set;
    }

    /// <summary>
    /// Nullable enum read through the optional enum-name helper, so null stands for no reason type
    /// given.
    /// </summary>
    public RepairsCompletedChangeReasonType? RepairsCompletedChangeReasonType
    {
      get;
      set;
    }

    /// <summary>
    /// Plain string, so null and an empty string are different values handed to
    /// WriteOptionalElement.
    /// </summary>
    public string RepairsCompletedChangeReasonNotes
    {
      get;
      set;
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
    /// <summary>
    ///   Populates this object with data from the passed in xml.
    /// </summary>
    /// <param name="xmlReader">the xml that was sent</param>
    /// <param name="versionNumber">the version number to get the data from.</param>
    public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
    {
      // The required element is read first, and every read below follows WriteXml's order exactly,
      // so moving a read means moving the matching write.
      CustomerVisitID =
        XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);

      PhaseID =
        XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PhaseID);
      PhaseDuration =
        XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.PhaseDuration);
      IsPhaseComplete =
        XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsPhaseComplete);

      VehicleInID =
        XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.VehicleInID);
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

      // Read by member name through the generic helper, so the element text has to name a
      // RepairsCompletedChangeReasonType member.
      RepairsCompletedChangeReasonType =
        XmlUtility.ReadOptionalElementAsEnumName<RepairsCompletedChangeReasonType>(
          xmlReader, XmlTag.RepairsCompletedChangeReasonType);
      RepairsCompletedChangeReasonNotes =
        XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairsCompletedChangeReasonNotes);

      // Repair phases come last, after every scalar element. They are read with versionNumber, so
      // each CustomerVisitRepairPhase uses that version's format, and they are filled into the
      // readonly RepairPhases list.
      CollectionXmlConverter.ReadFullVersionXml(
        xmlReader, versionNumber, RepairPhases, XmlTag.RepairPhases);
    }

    /// <summary>
    ///   Writes this object to XML.
    /// </summary>
    /// <param name="xmlWriter">the xmlWriter to write to</param>
    /// <param name="versionNumber">the version of the xml to write out</param>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      // CustomerVisitID is always written, even when it is 0, because it is the one required
      // element.
      XmlUtility.WriteRequiredElement(
        xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);

      // Null optional values are passed straight through; what a null produces in the XML is
      // decided by WriteOptionalElement.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PhaseID, PhaseID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PhaseDuration, PhaseDuration);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsPhaseComplete, IsPhaseComplete);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInID, VehicleInID);
      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, IsVehicleIn);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairStartedID, RepairStartedID);
      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.RepairStartedDateTime, RepairStartedDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairStarted, IsRepairStarted);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairCompletedID, RepairCompletedID);
      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.RepairCompletedDateTime, RepairCompletedDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsRepairCompleted, IsRepairCompleted);

      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutID, VehicleOutID);
      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, IsVehicleOut);

      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.RepairsCompletedChangeReasonType, RepairsCompletedChangeReasonType);
      XmlUtility.WriteOptionalElement(
        xmlWriter, XmlTag.RepairsCompletedChangeReasonNotes, RepairsCompletedChangeReasonNotes);

      // Written last to mirror the read in ReadXml; an empty RepairPhases list is still passed to
      // the converter.
      CollectionXmlConverter.WriteFullVersionXml(
        xmlWriter, versionNumber, RepairPhases, XmlTag.RepairPhases);
    }
  }
}
