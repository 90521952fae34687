/*
 * Request to save a design layer: it carries the repair facility ID, the user ID and the workflow
 * items, and converts them to and from XML. ReadXml and WriteXml both use the order facility ID,
 * user ID, then items, which differs from the order in which the properties are declared. The
 * items collection is converted through CollectionXmlConverter, so each item uses
 * VisualWorkflowItem's XML code.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
  public class VisualWorkflowDesignerLayerSaveRequest : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "visualWorkflowDesignerLayerSaveRequest";
      public const string RepairFacilityID = "repairFacilityID";
      public const string UserID = "userID";
    }

    /// <summary>
    /// Starts with an empty List so ReadXml has a collection to pass on and WriteXml has one to
    /// write.
    /// </summary>
    public VisualWorkflowDesignerLayerSaveRequest()
    {
      this.WorkflowItems = new List<VisualWorkflowItem>();
    }

    public int UserID { get; set; }

    public int RepairFacilityID { get; set; }

    public ICollection<VisualWorkflowItem> WorkflowItems { get; set; }

    /// <summary>
    /// The facility ID is read before the user ID, matching WriteXml, and the items are read last
    /// because they are written last.
    /// </summary>
    public override void ReadXml(XmlReader reader)
    {
      this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(reader, XmlTag.RepairFacilityID);
      this.UserID = XmlUtility.ReadRequiredElementAsInt32(reader, XmlTag.UserID);

      CollectionXmlConverter.ReadFullXml<VisualWorkflowItem>(reader, this.WorkflowItems);
    }

    public override void WriteXml(XmlWriter writer)
    {
      XmlUtility.WriteRequiredElement(writer, XmlTag.RepairFacilityID, this.RepairFacilityID);
      XmlUtility.WriteRequiredElement(writer, XmlTag.UserID, this.UserID);

      CollectionXmlConverter.WriteFullXml<VisualWorkflowItem>(writer, this.WorkflowItems);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
  }
}
