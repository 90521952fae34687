/*
 * Search criteria for design layers, holding just the repair facility ID, which is written to and
 * read from one element.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public class VisualWorkflowDesignLayerSearchCriteria : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "visualWorkflowDesignLayerSearchCriteria";
      public const string RepairFacilityID = "repairFacilityID";
    }

    public int RepairFacilityID { get; set; }

    /// <summary>
    /// Reads only the repair facility ID; an instance that was never read keeps the default 0.
    /// </summary>
    public override void ReadXml(XmlReader reader)
    {
      this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(reader, XmlTag.RepairFacilityID);
    }

    public override void WriteXml(XmlWriter writer)
    {
      XmlUtility.WriteRequiredElement(writer, XmlTag.RepairFacilityID, this.RepairFacilityID);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
  }
}
