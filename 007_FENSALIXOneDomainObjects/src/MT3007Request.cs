/*
 * Identifies a customer visit and a repair order by two required 64-bit IDs, sent as versioned
 * XML; neither method uses versionNumber.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT3007Request : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      /// <summary>
      /// The root tag starts with "mT", unlike "mt2481Request". XML names are case-sensitive, so
      /// this exact spelling must be kept.
      /// </summary>
      public const string Root = "mT3007Request";
      public const string CustomerVisitID = "customerVisitID";
      public const string RepairOrderID = "repairOrderID";
    }

    public MT3007Request()
    {
    }

    public MT3007Request(long customerVisitID, long repairOrderID)
    {
      CustomerVisitID = customerVisitID;
      RepairOrderID = repairOrderID;
    }

    public long CustomerVisitID { get; private set; }

    public long RepairOrderID { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      // Both IDs are required and are read in the order WriteXml writes them.
      CustomerVisitID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
    }
  }
}
