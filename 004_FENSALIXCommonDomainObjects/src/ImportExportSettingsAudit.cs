/*
 * Records which user on which machine changed import or export settings, along with the repair
 * facility, carrier code and directory involved, and converts that record to and from XML through
 * the XmlConvertableBase overrides. All properties are publicly settable, and the parameterised
 * constructor only copies its arguments. ReadXml and WriteXml walk the same six elements in the
 * same order.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public class ImportExportSettingsAudit : XmlConvertableBase 
  {
    /// <summary>
    /// These element names are shared by ReadXml and WriteXml, so renaming one changes the XML that
    /// both methods produce and expect.
    /// </summary>
    private class XmlTag
    {
      public const string Root = "importExportSettingsAudit";
      public const string UserID = "userID";
      public const string MachineName = "machineName";
      public const string ImportExportType = "importExportType";
      public const string RepairFacilityID = "repairFacilityID";
      public const string CarrierCode = "carrierCode";
      public const string DirectoryPath = "directoryPath";
    }

    public ImportExportSettingsAudit() : base()
    {
    }

    public ImportExportSettingsAudit(int userID, string machineName, string importExportType, int? repairFacilityID, string carrierCode, string directoryPath)
    {
      this.UserID = userID;
      this.MachineName = machineName;
      this.ImportExportType = importExportType;
      this.RepairFacilityID = repairFacilityID;
      this.CarrierCode = carrierCode;
      this.DirectoryPath = directoryPath;
    }

    public int UserID { get; set; }

    public string MachineName { get; set; }

    public string ImportExportType { get; set; }

    /// <summary>
    /// Null means no repair facility; both XML methods treat this element as optional.
    /// </summary>
    public int? RepairFacilityID { get; set; }

    public string CarrierCode { get; set; }

    public string DirectoryPath { get; set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads elements in the order WriteXml writes them; XmlReader moves forward only, so
    /// reordering one method without the other can stop elements from being found. UserID,
    /// ImportExportType and DirectoryPath are required, while MachineName, RepairFacilityID and
    /// CarrierCode may be absent.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      this.UserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.UserID);
      this.MachineName = xmlReader.ReadOptionalElement(XmlTag.MachineName);
      this.ImportExportType = xmlReader.ReadRequiredElement(XmlTag.ImportExportType);
      this.RepairFacilityID = xmlReader.ReadOptionalElementAsInt32(XmlTag.RepairFacilityID);
      this.CarrierCode = xmlReader.ReadOptionalElement(XmlTag.CarrierCode);
      this.DirectoryPath = xmlReader.ReadRequiredElement(XmlTag.DirectoryPath);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
     XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserID, this.UserID);
     XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MachineName, this.MachineName);
     XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ImportExportType, this.ImportExportType);
     XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
     XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
     XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DirectoryPath, this.DirectoryPath);
    }
  }
}
