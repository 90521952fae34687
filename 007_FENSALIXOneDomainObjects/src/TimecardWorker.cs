/*
 * A timecard worker built on AbstractWorker that adds two flags: it may do unassigned work, and it
 * may work on several repair orders. The flags have no setters, so they change only through the
 * four-argument constructor or ReadXml. XML conversion runs the base class first and then the two
 * flags, so the flag elements follow the base worker's elements on both read and write.
 */
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public class TimecardWorker : AbstractWorker
  {
    private bool _isAbleToDoUnassignedWork;
    private bool _isAbleToDoMultipleRepairOrders;

    private static class XmlTag
    {
      public const string IsAbleToDoUnassignedWork = "isAbleToDoUnassignedWork";
      public const string IsAbleToDoMultipleRepairOrders = "isAbleToDoMultipleRepairOrders";
    }

    public TimecardWorker ()
    {
    }

    /// <summary>
    /// Always creates the worker as AbstractWorkerType.Principal with the given ID and name.
    /// </summary>
    public TimecardWorker(int id, string name, bool isAbleToDoUnassignedWork, bool isAbleToDoMultipleRepairOrders)
      : base(id, AbstractWorkerType.Principal, name)
    {
      _isAbleToDoUnassignedWork = isAbleToDoUnassignedWork;
      _isAbleToDoMultipleRepairOrders = isAbleToDoMultipleRepairOrders;
    }

    public bool IsAbleToDoUnassignedWork
    {
      get { return _isAbleToDoUnassignedWork; }
    }


    public bool IsAbleToDoMultipleRepairOrders
    {
      get { return _isAbleToDoMultipleRepairOrders; }
    }

    /// <summary>
    /// The base must read first because WriteXml writes the base elements before the flags;
    /// swapping the order would read the elements in a different order than they were written.
    /// </summary>
    public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
    {
      base.ReadXml(xmlReader, versionNumber);

      _isAbleToDoUnassignedWork = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAbleToDoUnassignedWork);
      _isAbleToDoMultipleRepairOrders = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAbleToDoMultipleRepairOrders);
    }

    /// <summary>
    /// Writes the base worker elements first, then the unassigned-work flag, then the
    /// multiple-repair-order flag, the exact order ReadXml expects.
    /// </summary>
    public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
    {
      base.WriteXml(xmlWriter, versionNumber);

      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAbleToDoUnassignedWork, _isAbleToDoUnassignedWork);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAbleToDoMultipleRepairOrders, _isAbleToDoMultipleRepairOrders);
    }
  }
}
