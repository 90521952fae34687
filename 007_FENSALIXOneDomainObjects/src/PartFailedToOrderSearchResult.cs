/*
 * Holds one search row linking a repair order and a purchase order, with customer, vehicle and
 * part details, and maps it to and from XML under the partFailedToOrderSearchResult root. It
 * derives from XmlConvertableBase, and its ReadXml and WriteXml take no version number, so every
 * target gets the same element set. ReadXml consumes elements in the exact order WriteXml writes
 * them. Identifiers, part data, quantity, cost and vendor name use required calls, while customer,
 * vehicle, hat and service-writer fields are optional. The priority is a nested element handled by
 * RepairOrderPriority.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class PartFailedToOrderSearchResult : XmlConvertableBase
  {
    public long RepairOrderID { get; set; }
    public long PurchaseOrderID { get; set; }

    public string RepairOrderNumber { get; set; }

    public bool IsLinked { get; set; }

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

    public string PartNumber { get; set; }

    public string PartDescription { get; set; }

    /// <summary>
    /// A short, read and written through the Int16 path, so quantities above 32767 cannot be held.
    /// </summary>
    public short POQuantity { get; set; }

    /// <summary>
    /// Serialized under the extCost element, not a name matching the property.
    /// </summary>
    public decimal ExtendedCost { get; set; }

    /// <summary>
    /// Read and written with required calls, unlike the customer and vehicle strings.
    /// </summary>
    public string MasterVendorName { get; set; }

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
    /// Each call advances the reader, so reordering a line here without the same move in WriteXml
    /// breaks round-tripping. There is no version check: every element is expected for every
    /// reader.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      PurchaseOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.PurchaseOrderID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
      IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      // The nested priority element is parsed by RepairOrderPriority; the as cast yields null for
      // any other result type.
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
      PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
      PartDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartDescription);
      // Read as Int16 to match the short that WriteXml emits for POQuantity.
      POQuantity = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.POQuantity);
      ExtendedCost = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ExtCost);
      MasterVendorName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.MasterVendorName);
    }

    /// <summary>
    /// Writes the fixed element sequence ReadXml consumes, with no per-version branching.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PurchaseOrderID, PurchaseOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLinked, IsLinked);
      // Priority must be set before writing; calling WriteFullXml on a null Priority throws.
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
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartNumber, PartNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartDescription, PartDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.POQuantity, POQuantity);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExtCost, ExtendedCost);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MasterVendorName, MasterVendorName);
    }

    /// <summary>
    /// Element names shared by both directions; changing one changes the XML format for every
    /// reader and writer of this type.
    /// </summary>
    private static class XmlTag
    {
      public const string Root = "partFailedToOrderSearchResult";
      public const string RepairOrderID = "repairOrderID";
      public const string PurchaseOrderID = "purchaseOrderID";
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
      public const string PartNumber = "partNumber";
      public const string PartDescription = "partDescription";
      /// <summary>
      /// XML names are case-sensitive, so this exact pOQuantity spelling, with lowercase p and
      /// capital O, must be kept for existing data to match.
      /// </summary>
      public const string POQuantity = "pOQuantity";
      public const string ExtCost = "extCost";
      public const string MasterVendorName = "masterVendorName";
    }
  }
}
