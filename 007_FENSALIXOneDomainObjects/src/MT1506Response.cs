/*
 * Holds a versioned reply made of an optional repair order, the credit memo's vendor and a mixed
 * list of assignable workers, and converts it to and from XML. WriteXml writes the repair order if
 * present, then the vendor, then the workers split into an employees list and a teams list.
 * ReadXml reads the same sequence and merges the two lists back into one. Any worker type other
 * than the two known kinds causes an exception during writing.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using System.Collections.Generic;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1506Response : Framework.XmlVersionConvertableBase
    {
        public MT1506Response() { }

        /// <summary>
        /// Leaves RepairOrder null, so WriteXml writes no repair order element for this instance.
        /// </summary>
        public MT1506Response(Vendor creditMemoVendor, List<ILaborAssignable> assignableWorkers)
        {
            Asserter.AssertIsNotNull("creditMemoVendor", creditMemoVendor);
            Asserter.AssertIsNotNull("assignableWorkers", assignableWorkers);
            CreditMemoVendor = creditMemoVendor;
            AssignableWorkers = assignableWorkers;
        }

        public MT1506Response(RepairOrder repairOrder, Vendor creditMemoVendor,
                              List<ILaborAssignable> assignableWorkers)
        {
            Asserter.AssertIsNotNull("RepairOrder", repairOrder);
            Asserter.AssertIsNotNull("creditMemoVendor", creditMemoVendor);
            Asserter.AssertIsNotNull("assignableWorkers", assignableWorkers);
            RepairOrder = repairOrder;
            CreditMemoVendor = creditMemoVendor;
            AssignableWorkers = assignableWorkers;
        }

        public RepairOrder RepairOrder { get; private set; }

        public Vendor CreditMemoVendor { get; private set; }

        public List<ILaborAssignable> AssignableWorkers { get; private set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The repair order is optional and comes first. It is read only when the reader stands
            // on its root tag; otherwise parsing goes straight to the vendor.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                RepairOrder = new RepairOrder();
                RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            // The vendor is read unconditionally, so its element must follow the optional repair
            // order.
            CreditMemoVendor = new Vendor();
            CreditMemoVendor.ReadFullXml(xmlReader, versionNumber);

            var assignableEmployees = new List<EmployeeLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, assignableEmployees,
                                                      XmlTag.AssignableEmployees);

            var assignableTeams = new List<TeamLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, assignableTeams,
                                                      XmlTag.AssignableTeams);

            // Merges the lists with employees first and then teams. Example: writing [team T,
            // employee E] yields employees [E] and teams [T], which reads back as [E, T], so the
            // original interleaving is not kept.
            AssignableWorkers = new List<ILaborAssignable>();
            AssignableWorkers.AddRange(assignableEmployees.ToArray());
            AssignableWorkers.AddRange(assignableTeams.ToArray());
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            Asserter.AssertIsNotNull("CreditMemoVendor", CreditMemoVendor);
            CreditMemoVendor.WriteFullXml(xmlWriter, versionNumber);

            var assignableEmployees = new List<EmployeeLaborResource>();
            var assignableTeams = new List<TeamLaborResource>();
            // AssignableWorkers must be set before writing. The default constructor leaves it
            // null, so a prior ReadXml or one of the other constructors is needed.
            foreach (var worker in AssignableWorkers)
            {
                if (worker is EmployeeLaborResource)
                {
                    assignableEmployees.Add((EmployeeLaborResource)worker);
                }
                else if (worker is TeamLaborResource)
                {
                    assignableTeams.Add((TeamLaborResource)worker);
                }
                else
                {
                    // Supporting another ILaborAssignable type would need its own element list
                    // here and a matching read in ReadXml.
                    throw new FENSALIXException("PROGRAMMING ERROR: Unhandled ILaborAssignable type detected.");
                }
            }

            Asserter.AssertIsNotNull("AssignableEmployees", assignableEmployees);
            // Employees are written before teams, the order ReadXml expects; an empty list is
            // still passed to the converter.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, assignableEmployees,
                                                       XmlTag.AssignableEmployees);

            Asserter.AssertIsNotNull("AssignableTeams", assignableTeams);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, assignableTeams,
                                                       XmlTag.AssignableTeams);
        }

        private static class XmlTag
        {
            public const string Root = "mt1502Response";
            public const string AssignableEmployees = "assignableEmployees";
            public const string AssignableTeams = "assignableTeams";
        }
    }
}
