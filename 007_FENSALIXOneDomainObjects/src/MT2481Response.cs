/*
 * Returns a repair order together with its repair-facility repair plans as versioned XML. The
 * order is optional and the plan list is required.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT2481Response : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mt2481Response";
    }

    public MT2481Response()
    {
    }

    public MT2481Response(RepairOrder repairOrder, List<RepairFacilityRepairPlan> repairPlans)
    {
      RepairOrder = repairOrder;
      RepairPlans = repairPlans;
    }

    public RepairOrder RepairOrder { get; private set; }

    public List<RepairFacilityRepairPlan> RepairPlans { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      // RepairOrder is read only when the reader sits on the repair order's root element.
      // Otherwise it stays null on a fresh instance and reading moves on to the plans.
      if (xmlReader.Name == RepairOrder.XmlRootTag)
      {
        RepairOrder = new RepairOrder();
        RepairOrder.ReadFullXml(xmlReader, versionNumber);
      }

      // A new list is always created here, so RepairPlans is never null after ReadXml, which meets
      // the assertion in WriteXml.
      RepairPlans = new List<RepairFacilityRepairPlan>();
      CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, RepairPlans);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      Asserter.AssertIsNotNull("RepairPlans", RepairPlans);

      // A null order writes nothing, which is the case the name check in ReadXml expects.
      if (RepairOrder != null)
      {
        RepairOrder.WriteFullXml(xmlWriter, versionNumber);
      }
      CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, RepairPlans);
    }
  }
}
