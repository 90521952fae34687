/*
 * Holds one backordered repair-order item as a search row and maps it to and from XML under the
 * onBackorderSearchResult root. ReadXml pulls child elements in a fixed sequence with two version
 * gates: isLinked is read only at version 13 or higher, and fileStatusID only at 26 or higher.
 * Below those thresholds the properties keep their current values. WriteXml mirrors the sequence
 * and passes the same thresholds, 13 and 26, to the version-aware helpers for those two elements.
 * PartType and FileStatus travel as integer IDs, and the priority is a nested element handled by
 * RepairOrderPriority.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class OnBackorderSearchResult : XmlVersionConvertableBase
  {
    public long RepairOrderID { get; set; }

    public long RepairOrderItemID { get; set; }

    public string RepairOrderNumber { get; set; }

    public bool IsLinked { get; set; }

    /// <summary>
    /// Written as its int value and read back through ReadRequiredElementAsEnumID, so the enum's
    /// numeric values are part of the XML format.
    /// </summary>
    public PartType PartType { get; set; }

    public string PartNumber { get; set; }

    public string ItemDescription { get; set; }

    public decimal ListAmount { get; set; }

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

    public int RepairOrderQuantity { get; set; }

    public int ToBeOrderedQuantity { get; set; }

    public string ServiceWriterDisplayName { get; set; }

    public DateTime? ExpectedDate { get; set; }

    public string Notes { get; set; }

    /// <summary>
    /// Stays at default(FileStatus) on a new instance read from XML below version 26, since the
    /// fileStatusID read is skipped there.
    /// </summary>
    public FileStatus FileStatus { get; set; }

    /// <summary>
    /// Static copy of the root tag, usable without an instance; it returns the same constant as
    /// XmlTagRoot.
    /// </summary>
    public static string XmlRootTag
    {
      get
      {
        return XmlTag.Root;
      }
    }

    public override string XmlTagRoot
    {
      get
      {
        return XmlTag.Root;
      }
    }

    /// <summary>
    /// Each read advances the forward-only reader, so the order must match WriteXml, including the
    /// gated elements. At version 12 neither isLinked nor fileStatusID is read, at 20 only isLinked
    /// is read, and at 26 both are read.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      RepairOrderItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
      // When versionNumber is below 13, IsLinked keeps its prior value, which is false on a new
      // instance.
      if (versionNumber >= 13)
        IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      PartType = XmlUtility.ReadRequiredElementAsEnumID<PartType>(xmlReader, XmlTag.PartType);
      PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
      ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
      ListAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ListAmount);
      // The nested priority element is read by RepairOrderPriority itself; the as cast yields null
      // if the result is some other type.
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
      // Both quantities use required Int32 reads; unlike the optional strings above them, these
      // reads have no fallback in this method.
      RepairOrderQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairOrderQuantity);
      ToBeOrderedQuantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ToBeOrderedQuantity);
      ExpectedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ExpectedDate);
      Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
      // NOTE: This is a version 26 feature
      if (versionNumber >= 26)
        FileStatus = XmlUtility.ReadRequiredElementAsEnumID<FileStatus>(xmlReader, XmlTag.FileStatusID);
    }


    /// <summary>
    /// Emits elements in ReadXml's order. The thresholds 13 and 26 passed below must stay equal to
    /// the &gt;= checks in ReadXml, so both sides agree on which elements exist for a given
    /// version.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemID, RepairOrderItemID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
      // Threshold 13 here pairs with the versionNumber >= 13 check in ReadXml.
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);
      // Cast to int so the value written is the numeric ID that
      // ReadRequiredElementAsEnumID<PartType> reads back.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartType, (int)PartType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartNumber, PartNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, ItemDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ListAmount, ListAmount);
      // Priority must be non-null here; WriteFullXml is called on it directly.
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
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderQuantity, RepairOrderQuantity);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ToBeOrderedQuantity, ToBeOrderedQuantity);
      // ExpectedDate is the only date here written with XmlDateTimeSerializationMode.Unspecified;
      // VehicleIn and VehicleOut use the helper's default mode.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExpectedDate, ExpectedDate,
                                      XmlDateTimeSerializationMode.Unspecified);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Notes, Notes);
      // NOTE: This is a version 26 feature
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.FileStatusID, versionNumber, 26, (int)FileStatus);
    }

    /// <summary>
    /// Element names shared by ReadXml and WriteXml; a changed value changes the XML format in both
    /// directions.
    /// </summary>
    private static class XmlTag
    {
      public const string Root = "onBackorderSearchResult";
      public const string RepairOrderID = "repairOrderID";
      public const string RepairOrderItemID = "repairOrderItemID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string IsLinked = "isLinked";
      public const string PartType = "partType";
      /// <summary>
      /// The property is PartNumber but the element is oemPartNumber; the XML format follows this
      /// string, not the property name.
      /// </summary>
      public const string PartNumber = "oemPartNumber";
      public const string ItemDescription = "itemDescription";
      public const string ListAmount = "listAmount";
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
      public const string RepairOrderQuantity = "repairOrderQuantity";
      public const string ToBeOrderedQuantity = "toBeOrderedQuantity";
      public const string ExpectedDate = "expectedDate";
      public const string Notes = "notes";
      public const string FileStatusID = "fileStatusID";
    }
  }
}
