/*
 * Holds one row of an assigned-incomplete labor search and converts it to and from XML, with a
 * layout that depends on the version number passed in. ReadXml and WriteXml walk the same fixed
 * sequence of elements: two identifiers and the repair order number, the version-gated linked
 * flag, three nested objects each written as a complete element, optional customer, vehicle and
 * staff details, then the creation time and three hour totals. An XmlReader moves forward only, so
 * the two methods must stay in step, and moving a line in one without the other breaks
 * round-tripping. The XmlTag constants are the element names both sides share.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects {

  /// <summary>
  ///   Represents an assigned but incomplete labor search result.
  /// </summary>
  public sealed class AssignedIncompleteLaborSearchResult : XmlVersionConvertableBase {
    #region FIELDS

    /// <summary>
    /// Element names used by both ReadXml and WriteXml; renaming one changes the XML format for
    /// everything that reads or writes this type.
    /// </summary>
    private static class XmlTag {
      public const string Root = "assignedIncompleteLaborSearchResult";
      public const string RepairOrderID = "repairOrderID";
      public const string LaborAssignmentID = "laborAssignmentID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string IsLinked = "isLinked";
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
      public const string AssignmentCreateDateTime = "assignmentCreateDateTime";
      public const string TotalRepairOrderHours = "totalRepairOrderHours";
      public const string WorkerAssignedHours = "workerAssignedHours";
      public const string WorkerPaidHours = "workerPaidHours";
    }

    #endregion

    public long RepairOrderID { get; set; }
    public long LaborAssignmentID { get; set; }

    public string RepairOrderNumber { get; set; }
    public bool IsLinked { get; set; }

    /// <summary>
    /// WriteXml uses LaborAccount, Priority and AbstractWorker without null checks, so all three
    /// must be set before writing.
    /// </summary>
    public LaborAccount LaborAccount { get; set; }
    public RepairOrderPriority Priority { get; set; }
    public AbstractWorker AbstractWorker { get; set; }

    public string CustomerFirstName { get; set; }
    public string CustomerLastName { get; set; }
    public string CustomerCompanyName { get; set; }

    /// <summary>
    /// These nullable value types pair with the optional read and write calls, whereas the
    /// non-nullable creation time and hour totals use the required ones.
    /// </summary>
    public short? VehicleYear { get; set; }
    public string VehicleMake { get; set; }
    public string VehicleModel { get; set; }

    public DateTime? VehicleIn { get; set; }
    public DateTime? VehicleOut { get; set; }

    public string HatNumber { get; set; }
    public string ServiceWriterDisplayName { get; set; }

    public DateTime AssignmentCreateDateTime { get; set; }

    public decimal TotalRepairOrderHours { get; set; }
    public decimal WorkerAssignedHours { get; set; }
    public decimal WorkerPaidHours { get; set; }

    

    /// <summary>
    /// Static copy of the root element name, so callers can match this element without an instance,
    /// the same way CurrentlyClockedInSearchResult checks LaborAccount.XmlRootTag.
    /// </summary>
    public static string XmlRootTag {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Returns the same constant as XmlRootTag, so the instance and static lookups always agree.
    /// </summary>
    public override string XmlTagRoot {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Fills the properties from the child elements in exactly the order WriteXml emits them.
    /// versionNumber decides whether the linked flag is expected and is also passed on to
    /// LaborAccount.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader, int versionNumber) {
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      LaborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);

      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);

      // Read only from version 13 on, matching the version-aware writer with 13 as the version
      // argument.
      if (versionNumber >= (short)SoftwareComponentVersion.Version13) {
        IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      }


      // The nested objects are read as whole elements in the order worker, labor account,
      // priority, which differs from the order in which the properties are declared. Only
      // LaborAccount receives the version number. Each as cast gives null if ReadFullXml returns
      // some other type.
      AbstractWorker = new AbstractWorker().ReadFullXml(xmlReader) as AbstractWorker;
      LaborAccount = new LaborAccount().ReadFullXml(xmlReader, versionNumber) as LaborAccount;
      Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;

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

      // The creation time and the hour totals use the required readers, unlike the optional
      // customer and vehicle fields above, and they close the element sequence.
      AssignmentCreateDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.AssignmentCreateDateTime);

      TotalRepairOrderHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalRepairOrderHours);
      WorkerAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.WorkerAssignedHours);
      WorkerPaidHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.WorkerPaidHours);
    }

    /// <summary>
    /// Emits the elements in the order ReadXml consumes them. versionNumber goes to the same two
    /// places the reader uses it: the linked-flag writer and LaborAccount.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber) {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, LaborAssignmentID);

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);

      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);

      // The nested elements must stay in the order worker, account, priority to match ReadXml.
      AbstractWorker.WriteFullXml(xmlWriter);
      LaborAccount.WriteFullXml(xmlWriter, versionNumber);
      Priority.WriteFullXml(xmlWriter);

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

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentCreateDateTime, AssignmentCreateDateTime);

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalRepairOrderHours, TotalRepairOrderHours);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerAssignedHours, WorkerAssignedHours);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerPaidHours, WorkerPaidHours);
    }

  }

}
