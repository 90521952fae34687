/*
 * Holds one draft-invoice search row and converts it to and from XML under the
 * draftInvoiceSearchResult root element. ReadXml consumes child elements in a fixed sequence. It
 * uses required reads for identifiers, the invoice number and creation time, and optional reads
 * for customer, vehicle and vendor details. The priority is a nested element handled by
 * RepairOrderPriority. WriteXml emits the same sequence but branches on the target version: below
 * 37 it also writes the creator's name under a source element, and from receivedItems onward it
 * passes threshold 37 to version-aware helpers. The private XmlTag class holds every element name
 * both directions share.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class DraftInvoiceSearchResult : XmlVersionConvertableBase
  {
    public long InvoiceID { get; set; }

    public long RepairOrderID { get; set; }

    public string RepairOrderNumber { get; set; }

    public bool IsLinked { get; set; }

    public RepairOrderPriority Priority { get; set; }

    public string CustomerFirstName { get; set; }

    public string CustomerLastName { get; set; }

    public string CustomerCompanyName { get; set; }

    public short? VehicleYear { get; set; }

    public string VehicleMakeName { get; set; }

    public string VehicleModelName { get; set; }

    public string ServiceWriterDisplayName { get; set; }

    public string HatNumber { get; set; }

    public DateTime? VehicleIn { get; set; }

    public DateTime? VehicleOut { get; set; }

    public string InvoiceNumber { get; set; }

    public DateTime CreatedDateTime { get; set; }

    public int ReceivedItems { get; set; }

    public decimal InvoiceTotal { get; set; }

    public DateTime InvoiceDate { get; set; }

    public string MasterVendorName { get; set; }

    /// <summary>
    /// The source of the invoice. This will be set to null if
    /// provenance hasn't been stored (i.e. for an invoice created
    /// prior to the introduction of this feature).
    /// </summary>
    public InvoiceSource? SourceType { get; set; }

    public string CreatedByUserName { get; set; }

    public string VendorName { get; set; }

    /// <summary>
    /// Static copy of the root tag, so callers can find or start this element without an instance;
    /// it returns the same constant as XmlTagRoot.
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
    /// Each call consumes from the forward-only reader, so the calls must keep the order WriteXml
    /// uses. versionNumber is never consulted here; the elements gated at 37 are read with optional
    /// calls and fall back to defaults when no value comes back.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      InvoiceID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.InvoiceID);
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
      IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
      // The priority is a nested element with its own full-XML reader; the as cast leaves Priority
      // null if the returned object is not a RepairOrderPriority.
      Priority = new RepairOrderPriority().ReadFullXml(xmlReader) as RepairOrderPriority;
      CustomerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerFirstName);
      CustomerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerLastName);
      CustomerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CustomerCompanyName);
      VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
      VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
      VehicleModelName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModelName);
      ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
      HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
      VehicleIn = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleIn);
      VehicleOut = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOut);
      InvoiceNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InvoiceNumber);
      CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
      // The ?? fallbacks on this and the next two lines turn a missing value into 0, 0m and new
      // DateTime() (DateTime.MinValue). These non-nullable properties are therefore always
      // assigned, and an absent element cannot be told apart from a stored zero or MinValue.
      ReceivedItems = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ReceivedItems) ?? 0;
      InvoiceTotal = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.InvoiceTotal) ?? 0;
      InvoiceDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.InvoiceDate) ?? new DateTime();
      MasterVendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.MasterVendorName);
      // The source type travels as a byte and is cast to the enum: a read of 3 becomes
      // (InvoiceSource)3, and a null read stays null.
      var sourceType = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.SourceType);
      SourceType = sourceType == null ? null : (InvoiceSource?)sourceType.Value;
      CreatedByUserName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CreatedByUserName);
      VendorName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VendorName);
    }


    /// <summary>
    /// Writes elements in the order ReadXml expects them. Adding, removing or moving a call here
    /// needs the same change in ReadXml.
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceID, InvoiceID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLinked, IsLinked);
      // Priority must be set before writing, because WriteFullXml is called on it directly and a
      // null Priority throws NullReferenceException.
      Priority.WriteFullXml(xmlWriter);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerFirstName, CustomerFirstName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerLastName, CustomerLastName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerCompanyName, CustomerCompanyName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, VehicleMakeName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModelName, VehicleModelName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleIn, VehicleIn);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOut, VehicleOut);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceNumber, InvoiceNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
      // For target versions below 37, CreatedByUserName also goes out under the source tag. For
      // example, versionNumber 36 takes this branch and 37 does not. ReadXml never reads the
      // source tag back.
      if (versionNumber < 37)
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Source, CreatedByUserName);
      // From here on each helper gets versionNumber and the threshold 37 along with the value, so
      // the per-version decision for these elements is left to XmlUtility rather than an if here.
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ReceivedItems, versionNumber, 37, ReceivedItems);
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.InvoiceTotal, versionNumber, 37, InvoiceTotal);
      // InvoiceDate is the one date written with XmlDateTimeSerializationMode.Unspecified;
      // CreatedDateTime and the vehicle dates use the helper's default mode.
      XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.InvoiceDate, versionNumber, 37, InvoiceDate,
                                                XmlDateTimeSerializationMode.Unspecified);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.MasterVendorName, versionNumber, 37, MasterVendorName);
      // The enum is narrowed to byte to match the byte read in ReadXml; a null SourceType is
      // passed on as a null byte?.
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.SourceType, versionNumber, 37, SourceType == null ? null : (byte?)SourceType.Value);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CreatedByUserName, versionNumber, 37, CreatedByUserName);
      XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.VendorName, versionNumber, 37, VendorName);
    }

    /// <summary>
    /// Element names shared by ReadXml and WriteXml; changing a value changes the XML format in
    /// both directions.
    /// </summary>
    private static class XmlTag
    {
      public const string Root = "draftInvoiceSearchResult";
      public const string InvoiceID = "invoiceID";
      public const string RepairOrderID = "repairOrderID";
      public const string RepairOrderNumber = "repairOrderNumber";
      public const string IsLinked = "isLinked";
      public const string CustomerFirstName = "customerFirstName";
      public const string CustomerLastName = "customerLastName";
      public const string CustomerCompanyName = "customerCompanyName";
      public const string VehicleYear = "vehicleYear";
      public const string VehicleMakeName = "vehicleMakeName";
      public const string VehicleModelName = "vehicleModelName";
      public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
      public const string HatNumber = "hatNumber";
      public const string VehicleIn = "vehicleIn";
      public const string VehicleOut = "vehicleOut";
      public const string InvoiceNumber = "invoiceNumber";
      public const string CreatedDateTime = "createdDateTime";
      /// <summary>
      /// Used only by WriteXml for targets below version 37; ReadXml has no read for this tag.
      /// </summary>
      public const string Source = "source";
      public const string ReceivedItems = "receivedItems";
      public const string InvoiceTotal = "invoiceTotal";
      public const string InvoiceDate = "invoiceDate";
      public const string MasterVendorName = "masterVendorName";
      public const string SourceType = "sourceType";
      public const string CreatedByUserName = "createdByUserName";
      public const string VendorName = "vendorName";
    }
  }
}
