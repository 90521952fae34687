/*
 * Holds one row of an inefficient-labor search and converts it to and from XML, with a layout that
 * depends on the version number. ReadXml and WriteXml walk the same element sequence: the repair
 * order identifiers, the version-gated linked flag, the nested worker, labor account and priority
 * elements, optional customer, vehicle and staff details, and finally three required hour totals.
 * The XmlReader is consumed forward only, so the two methods must change together. Unlike the
 * clocked-in result, every element here except the optional details is always present.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects {

  /// <summary>
  ///   Represents an inefficient labor search result.
  /// </summary>
  public sealed class InefficientLaborSearchResult : XmlVersionConvertableBase {
    #region FIELDS

    /// <summary>
    /// Element names used in both directions of conversion; changing one alters the XML format.
    /// </summary>
    private static class XmlTag {
      public const string Root = "inefficientLaborSearchResult";
      public const string RepairOrderID = "repairOrderID";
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
      public const string TotalRepairOrderHours = "totalRepairOrderHours";
      public const string TotalClockedHours = "totalClockedHours";
      public const string WorkerClockedHours = "workerClockedHours";
    }

    #endregion

    /// <summary>
    /// RepairOrderID is non-nullable here, so unlike the clocked-in result every row carries a
    /// repair order number and a priority.
    /// </summary>
    public long RepairOrderID { get; set; }
    public string RepairOrderNumber { get; set; }

    public bool IsLinked { get; set; }

    /// <summary>
    /// These three nested objects are written unconditionally, so they must be set before WriteXml
    /// is called.
    /// </summary>
    public AbstractWorker AbstractWorker { get; set; }
    public LaborAccount LaborAccount { get; set; }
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

    /// <summary>
    /// Three required decimal totals, read and written last and in this order.
    /// </summary>
    public decimal TotalRepairOrderHours { get; set; }
    public decimal TotalClockedHours { get; set; }
    public decimal WorkerClockedHours { get; set; }



    /// <summary>
    /// Static root element name for callers that need it before creating an instance.
    /// </summary>
    public static string XmlRootTag {
      get { return XmlTag.Root; }
    }

    public override string XmlTagRoot {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads each child in the order WriteXml writes it. versionNumber gates the linked flag and is
    /// passed on only to LaborAccount.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader, int versionNumber) {
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);

      // IsLinked is only present from version 13 on, matching the version-aware writer in WriteXml.
      if (versionNumber >= (short)SoftwareComponentVersion.Version13) {
        IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      }


      // Worker, account and priority are read as whole nested elements. Each as cast yields null
      // if ReadFullXml returns another type.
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

      // These totals differ from the assigned-incomplete result: total clocked hours and worker
      // clocked hours take the place of the creation time and the assigned and paid hours.
      TotalRepairOrderHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalRepairOrderHours);
      TotalClockedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalClockedHours);
      WorkerClockedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.WorkerClockedHours);
    }

    /// <summary>
    /// Writes the elements in ReadXml's order, passing versionNumber to the linked-flag writer and
    /// to LaborAccount.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber) {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);

      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, (short)SoftwareComponentVersion.Version13, IsLinked);

      // Worker, account and priority are written in the order ReadXml reads them, each as its own
      // full element.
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

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalRepairOrderHours, TotalRepairOrderHours);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalClockedHours, TotalClockedHours);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerClockedHours, WorkerClockedHours);

    }

  }

}
