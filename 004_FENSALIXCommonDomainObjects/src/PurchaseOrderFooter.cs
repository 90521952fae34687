/*
 * Holds one purchase order footer text with its ID and default flag, and converts it to and from
 * XML under a purchaseOrderFooter root through XmlUtility helpers.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public sealed class PurchaseOrderFooter
    : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "purchaseOrderFooter";
      public const string ID = "id";
      public const string IsDefault = "isDefault";
      public const string Footer = "footer";
    }

    public int ID { get; set; }
    public bool IsDefault { get; set; }
    public string Footer { get; set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Reads id, isDefault and footer in the same order that WriteXml writes them; a new field must
    /// be added to both methods at the same position.
    /// </summary>
    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
      this.IsDefault = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsDefault);
      this.Footer = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Footer);
    }

    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDefault, this.IsDefault);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Footer, this.Footer);
    }
  }
}
