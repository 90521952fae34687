/*
 * Carries the MT1600 request and response: the request holds a repair order ID and an optional
 * repair facility ID, and the response returns an optional repair order with the assignable
 * workers split into an employee list and a team list. Each ReadXml reads the elements in the same
 * order its WriteXml writes them, so both methods must change together.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1600Request : XmlConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1600Request";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairFacilityID = "repairFacilityID";
        }

        public MT1600Request()
        {
        }

        /// <summary>
        /// A null repairFacilityID is allowed and goes through the optional element read and write
        /// calls below.
        /// </summary>
        public MT1600Request(long repairOrderID, int? repairFacilityID)
        {
            RepairOrderID = repairOrderID;
            RepairFacilityID = repairFacilityID;
        }

        public long RepairOrderID { get; set; }
        public int? RepairFacilityID { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The repair order ID must be read before the facility ID, since that is the order
            // WriteXml emits them.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }
    }

    public sealed class MT1600Response : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "mt1600Response";
            public const string AssignableEmployees = "assignableEmployees";
            public const string AssignableTeams = "assignableTeams";
        }

        public MT1600Response()
        {
        }

        /// <summary>
        /// Sorts each worker into the employee or team list by its concrete type, so [employee,
        /// team, employee] gives two employees and one team, and the mixed order between types is
        /// not kept. Any other ILaborAssignable throws, and a null list throws when the foreach
        /// starts.
        /// </summary>
        public MT1600Response(RepairOrder repairOrder, List<Common.DomainObjects.ILaborAssignable> assignableWorkers)
        {
            RepairOrder = repairOrder;

            _assignableEmployees = new List<EmployeeLaborResource>();
            _assignableTeams = new List<TeamLaborResource>();

            foreach (Common.DomainObjects.ILaborAssignable assignableWorker in assignableWorkers)
            {
                if (assignableWorker is EmployeeLaborResource)
                {
                    _assignableEmployees.Add((EmployeeLaborResource)assignableWorker);
                }
                else if (assignableWorker is TeamLaborResource)
                {
                    _assignableTeams.Add((TeamLaborResource)assignableWorker);
                }
                else
                {
                    throw new Framework.FENSALIXException("PROGRAMMING ERROR: Unhandled ILaborAssignable type detected.");
                }
            }
        }

        public RepairOrder RepairOrder { get; private set; }

        /// <summary>
        /// Gets the datahub assignable employees and crews.
        /// </summary>
        public List<Common.DomainObjects.ILaborAssignable> AssignableWorkers
        {
            // Builds a new list on each call, employees first and then teams, so adding to it
            // leaves the response unchanged. Both backing lists must already be set by the
            // constructor, ReadXml or the setters, or the ToArray calls throw.
            get
            {
                List<Common.DomainObjects.ILaborAssignable> laborAssignable = new List<Common.DomainObjects.ILaborAssignable>();
                laborAssignable.AddRange(_assignableEmployees.ToArray());
                laborAssignable.AddRange(_assignableTeams.ToArray());
                return laborAssignable;
            }
        }

        private List<EmployeeLaborResource> _assignableEmployees;

        public List<EmployeeLaborResource> AssignableEmployees
        {
            get { return _assignableEmployees; }
            set { _assignableEmployees = value; }
        }

        private List<TeamLaborResource> _assignableTeams;

        public List<TeamLaborResource> AssignableTeams
        {
            get { return _assignableTeams; }
            set { _assignableTeams = value; }
        }

        public override string XmlTagRoot
        {
            get { return "mt1600Response"; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The repair order is optional and is read only when the current element carries its
            // root tag, matching WriteXml, which skips it when null.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                RepairOrder = new RepairOrder();
                RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            // Fresh lists are created before each collection read so the converter fills empty
            // lists; employees are read before teams, as they are written.
            AssignableEmployees = new List<EmployeeLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _assignableEmployees, XmlTag.AssignableEmployees);

            AssignableTeams = new List<TeamLaborResource>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, AssignableTeams, XmlTag.AssignableTeams);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            // The converter receives the lists directly, so a response made with the default
            // constructor needs both lists set before it is written.
            Framework.Asserter.AssertIsNotNull("AssignableEmployees", AssignableEmployees);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableEmployees, XmlTag.AssignableEmployees);

            Framework.Asserter.AssertIsNotNull("AssignableTeams", AssignableTeams);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, AssignableTeams, XmlTag.AssignableTeams);
        }
    }
}
