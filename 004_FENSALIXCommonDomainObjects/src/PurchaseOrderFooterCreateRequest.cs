/*
 * Carries a repair facility ID and footer text for creating a purchase order footer, with XML
 * conversion through XmlUtility. Its root tag is the same purchaseOrderFooter that
 * PurchaseOrderFooter uses, but its child elements differ.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public sealed class PurchaseOrderFooterCreateRequest
    : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "purchaseOrderFooter";
      public const string RepairFacilityID = "repairFacilityID";
      public const string FooterString = "footerString";
    }

    public PurchaseOrderFooterCreateRequest()
    {
    }

    public PurchaseOrderFooterCreateRequest(int repairFacilityID, string footerString)
    {
      this.RepairFacilityID = repairFacilityID;
      this.FooterString = footerString;
    }

    /// <summary>
    /// Setters are private, so values come only from the constructor or ReadXml. The parameterless
    /// constructor leaves 0 and null until ReadXml runs.
    /// </summary>
    public int RepairFacilityID { get; private set; }

    public string FooterString { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads repairFacilityID and then footerString, matching the order that WriteXml uses.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
      this.FooterString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FooterString);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FooterString, this.FooterString);
    }
  }
}
