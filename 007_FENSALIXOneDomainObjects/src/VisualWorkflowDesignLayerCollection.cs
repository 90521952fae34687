/*
 * Holds the list of visual workflow items for a design layer and converts it as one XML element.
 * Both ReadXml and WriteXml pass the WorkflowItems collection to CollectionXmlConverter, so each
 * item is converted through VisualWorkflowItem's own XML code.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
  public class VisualWorkflowDesignLayerCollection : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "visualWorkflowDesignLayerCollection";
    }

    public VisualWorkflowDesignLayerCollection()
    {
      this.WorkflowItems = new List<VisualWorkflowItem>();
    }

    public ICollection<VisualWorkflowItem> WorkflowItems { get; set; }

    /// <summary>
    /// Hands the existing WorkflowItems collection, an empty List from the constructor unless it
    /// has been replaced, to the converter.
    /// </summary>
    public override void ReadXml(XmlReader reader)
    {
      CollectionXmlConverter.ReadFullXml<VisualWorkflowItem>(reader, this.WorkflowItems);
    }

    public override void WriteXml(XmlWriter writer)
    {
      CollectionXmlConverter.WriteFullXml<VisualWorkflowItem>(writer, this.WorkflowItems);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
  }
}
