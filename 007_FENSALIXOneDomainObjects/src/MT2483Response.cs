/*
 * Wraps a single required work-file repair timeline as versioned XML, handing both reading and
 * writing to the timeline's own full-XML methods.
 */
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT2483Response : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mt2483Response";
    }
    public MT2483Response()
    {
    }

    public MT2483Response(WorkFileRepairTimeline workFileRepairTimeline)
    {
      WorkFileRepairTimeline = workFileRepairTimeline;
    }

    /// <summary>
    /// The setter rejects null, but the parameterless constructor never calls it, so this stays
    /// null until ReadXml or the other constructor runs.
    /// </summary>
    private WorkFileRepairTimeline _workFileRepairTimeline;
    public WorkFileRepairTimeline WorkFileRepairTimeline
    {
      get
      {
        return _workFileRepairTimeline;
      }
      private set
      {
        Asserter.AssertIsNotNull("workFileRepairTimeline", value);
        _workFileRepairTimeline = value;
      }
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      WorkFileRepairTimeline = new WorkFileRepairTimeline();
      WorkFileRepairTimeline.ReadFullXml(xmlReader, versionNumber);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      // This check is needed for a default-constructed response, whose field is still null because
      // the asserting setter has not run.
      Asserter.AssertIsNotNull("WorkFileRepairTimeline", WorkFileRepairTimeline);
      WorkFileRepairTimeline.WriteFullXml(xmlWriter, versionNumber);
    }
  }
}
