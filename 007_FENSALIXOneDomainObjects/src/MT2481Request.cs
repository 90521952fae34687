/*
 * Carries a repair order ID and an optional repair facility ID as unversioned XML, using the
 * XmlConvertableBase overloads that take no versionNumber. Values come from the constructor or
 * from ReadXml, since both setters are private.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT2481Request : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mt2481Request";
      public const string RepairFacilityID = "repairFacilityID";
      public const string RepairOrderID = "repairOrderID";
    }

    public MT2481Request()
    {
    }

    /// <summary>
    /// Passing null for repairFacilityID leaves the facility unset, while the order ID is always
    /// given.
    /// </summary>
    public MT2481Request(int? repairFacilityID, long repairOrderID)
    {
      RepairFacilityID = repairFacilityID;
      RepairOrderID = repairOrderID;
    }

    public int? RepairFacilityID { get; private set; }

    public long RepairOrderID { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader)
    {
      // The optional facility is read before the required order ID, matching the order WriteXml
      // writes them.
      RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
      RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
    }
  }
}
